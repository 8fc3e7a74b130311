/*
 * While the enabled flag is on, each tick ragdolls every ped within radius 5000 of the player that
 * the player is targeting while firing a stun gun or vintage pistol. The L key flips the flag, and
 * the ragdoll duration is read once from the ini file at construction.
 */
using GTA;
using System;
using System.Windows.Forms;
using GTA.Native;

public class Tranquilizer : Script {
	Ped pd;
	ScriptSettings config;
	int duration;
	Ped player => Game.Player.Character;
	Player pl = Game.Player;
	bool enabled = false;

	public Tranquilizer()
	{
		config = ScriptSettings.Load("scripts\\Tranquilizer.ini");
		Tick += OnTick;
		KeyUp += OnKeyUp;
		Interval = 10;
		// If the key is missing this is 10000, and it is passed as both ragdoll time arguments
		// below.
		duration = config.GetValue<int>("Settings", "Tranquilizer_Duration", 10000);
	}

	void OnTick(object sender, EventArgs e)
	{
		Ped[] NearbyPeds = GTA.World.GetNearbyPeds(player, 5000);

		if (enabled == true)
		{
			if (player.Weapons.Current.Hash.Equals(WeaponHash.StunGun) || player.Weapons.Current.Hash.Equals(WeaponHash.VintagePistol))
			{
				if (player.IsShooting)
				{
					for (int i = 0; i < NearbyPeds.Length; i++)
					{
						if (pl.IsTargetting(NearbyPeds[i]))
						{
							Function.Call(Hash.SET_PED_TO_RAGDOLL, NearbyPeds[i], duration, duration, 1, 1, 1, 1);
						}
					}
					CleanMem(NearbyPeds);
				}
			}
		}
	}

	void OnKeyUp(object sender, KeyEventArgs e)
	{
		if (e.KeyCode == Keys.L)
		{
			enabled = !enabled;
			if (enabled == true)
			{
				GTA.UI.ShowSubtitle("Tranquilizer Darts enabled");
			}
			else
			{
				GTA.UI.ShowSubtitle("Tranquilizer Darts disabled");
			}
		}
	}

	void CleanMem(Ped[] ped)
	{
		// Sets each slot of the passed array to null.
		for (int i = 0; i < ped.Length; i++)
		{
			ped[i] = null;
		}
		ped = null;
	}
}
