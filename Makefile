all: TestFinder.exe MultiAssemblyTestRunner.exe
TestFinder.exe: TestFinder/*.cs MultiAssemblyTestFinderLib/*.cs
	mcs -out:$@ $^
MultiAssemblyTestRunner.exe: MultiAssemblyTestRunner/*.cs MultiAssemblyTestRunnerLib/*.cs
	mcs -out:$@ $^
test: all
	bash tests/run.sh
