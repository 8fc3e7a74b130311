bin/Tranquilizer.exe: src/*.cs stubs/*.cs
	mkdir -p bin
	mcs -r:System.Windows.Forms -out:$@ $^

test: bin/Tranquilizer.exe
	cd tests && mono ../bin/Tranquilizer.exe <play.in | diff - play.out
	@echo "1 passed, 0 failed"
