// Stand-in for GTA V and ScriptHookVDotNet; its Main plays the game's part.
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;

namespace GTA {
public class Script {
	public event EventHandler Tick;
	public event KeyEventHandler KeyUp;
	public int Interval;

	public static void Main()
	{
		Script script = new Tranquilizer();
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			string[] words = line.Split(' ');
			if (words[0] == "switch") Game.Player.Character = new Ped();
			if (words[0] == "aim") World.Peds.Add(Game.Player.Target = new Ped { Name = words[1] });
			if (words[0] == "weapon") Game.Player.Character.Weapons.Current.Hash = (WeaponHash)Enum.Parse(typeof(WeaponHash), words[1]);
			if (words[0] == "key") script.KeyUp(script, new KeyEventArgs((Keys)Enum.Parse(typeof(Keys), words[1])));
			Game.Player.Character.IsShooting = words[0] == "shoot";
			script.Tick(script, EventArgs.Empty);
		}
	}
}

public enum WeaponHash { Pistol, StunGun, VintagePistol }

public class Weapon { public WeaponHash Hash; }
public class WeaponCollection { public Weapon Current = new Weapon(); }

public class Ped {
	public string Name;
	public bool IsShooting;
	public WeaponCollection Weapons = new WeaponCollection();
	public override string ToString() { return Name; }
}

public class Player {
	public Ped Character = new Ped();
	public Ped Target;
	public bool IsTargetting(Ped ped) { return ped == Target; }
}

public static class Game { public static Player Player = new Player(); }

public static class World {
	public static List<Ped> Peds = new List<Ped>();
	/// <summary>
	/// Ignores both arguments and returns every ped in Peds, unlike the game, which returns only
	/// peds within the radius around the given ped.
	/// </summary>
	public static Ped[] GetNearbyPeds(Ped ped, float radius) { return Peds.ToArray(); }
}

public static class UI {
	public static void ShowSubtitle(string text) { Console.WriteLine(text); }
}

public class ScriptSettings {
	string[] lines;

	public static ScriptSettings Load(string path)
	{
		path = path.Replace('\\', '/');
		return new ScriptSettings { lines = File.Exists(path) ? File.ReadAllLines(path) : new string[0] };
	}

	public T GetValue<T>(string section, string name, T defaultvalue)
	{
		string current = null;
		foreach (string line in lines)
		{
			string[] pair = line.Split('=');
			if (pair[0].StartsWith("[")) current = pair[0];
			else if (current == "[" + section + "]" && pair[0].Trim() == name) return (T)Convert.ChangeType(pair[1].Trim(), typeof(T));
		}
		return defaultvalue;
	}
}
}

namespace GTA.Native {
public enum Hash { SET_PED_TO_RAGDOLL }

public static class Function {
	/// <summary>
	/// Prints the hash and arguments instead of running the native function in the game.
	/// </summary>
	public static void Call(Hash hash, params object[] args) { Console.WriteLine(hash + " " + string.Join(" ", args)); }
}
}
