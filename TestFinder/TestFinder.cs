/*
 * Searches for tests under a root directory once for each build type given on the command line,
 * printing a header and then each test found.
 */
using System;
using MultiAssemblyTestFinderLib;

namespace TestFinder {
	internal class TestFinder {
		[STAThread]
		private static void Main (string[] args)
		{
			if (args.Length < 2) {
				Console.WriteLine ("usage: testfinder <root directory> [BuildType]");
				return;
			}
			string root = args [0];

			// Index 0 is the root, so each later argument is a build type.
			for (int i = 1; i < args.Length; i ++) {
				Console.WriteLine ();
				Console.WriteLine ("Finding tests for build type " + args [i]);
				FindTestsWorker worker = new FindTestsWorker (root, args [i]);
				worker.RunInOtherAppDomain ();
				foreach (string test in worker.GetTestList ())
					Console.WriteLine (test);
			}
		}
	}
}
