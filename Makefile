all: TestFinder.exe MultiAssemblyTestRunner.exe
TestFinder.exe: 001_TestFinder/src/*.cs
	mcs -out:$@ $^
MultiAssemblyTestRunner.exe: 002_MultiAssemblyTestRunner/src/*.cs
	mcs -out:$@ $^
test: all
	bash tests/run.sh
