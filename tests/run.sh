#!/bin/bash
t=$(mktemp -d); trap 'rm -rf $t' EXIT
p=0 f=0
check() { if [ "$2" = "$3" ]; then p=$((p+1)); else f=$((f+1)); echo "FAIL: $1: $2"; fi; }
for b in Debug Release; do
	mkdir -p $t/r/P/bin/$b/net48 $t/r/P/obj/Debug $t/c
	echo "class TestAttribute : System.Attribute {}
namespace $b { public class C { static int n;
	[Test] public void A () {} [Test] public void B () {} public void Plain () {}
	static void Main (string[] a) { System.Console.WriteLine (++n + System.AppDomain.CurrentDomain.BaseDirectory + \" \" + string.Join (\" \", a)); } } }" > $t/s.cs
	mcs -out:$t/r/P/bin/$b/net48/s.dll $t/s.cs
done
cp $t/r/P/bin/Release/net48/s.dll $t/r/P/obj/Debug/
check finder "$(mono TestFinder.exe $t/r Debug Release)" "
Finding tests for build type Debug
Debug.C.A
Debug.C.B

Finding tests for build type Release
Release.C.A
Release.C.B"
check usage "$(mono TestFinder.exe $t/r)" "usage: testfinder <root directory> [BuildType]"
printf 'a\nb\n' > $t/c/1; echo c > $t/c/2; d=$t/r/P/bin/Release/net48
check runner "$(echo | mono MultiAssemblyTestRunner.exe $t/c $d/s.dll 2)" "1$d a b
1$d c
Continue...1$d a b
1$d c"
echo "$p passed, $f failed"
[ $f = 0 ]
