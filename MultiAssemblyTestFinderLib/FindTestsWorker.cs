/*
 * Collects "Type.Method" names of public methods carrying an attribute whose class is named
 * TestAttribute, from DLLs under root whose path contains /bin/<buildType>/. The DLLs are loaded
 * in a temporary AppDomain. GetTestList returns null until RunInOtherAppDomain has finished.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Reflection;

namespace MultiAssemblyTestFinderLib {
	[Serializable]
	public class FindTestsWorker {
		string root, buildType;
		string[] tests;

		public FindTestsWorker (string root, string buildType)
		{
			this.root = root;
			this.buildType = buildType;
		}

		public void RunInOtherAppDomain ()
		{
			AppDomain domain = AppDomain.CreateDomain (buildType);
			// The worker is serializable, so the callback runs on a copy inside the new domain.
			// Results therefore return through domain data, not through this object's fields.
			domain.DoCallBack (FindTests);
			tests = (string[]) domain.GetData ("tests");
			AppDomain.Unload (domain);
		}

		void FindTests ()
		{
			List<string> found = new List<string> ();
			foreach (string dll in Directory.GetFiles (root, "*.dll", SearchOption.AllDirectories)) {
				if (!dll.Contains ("/bin/" + buildType + "/"))
					continue;
				foreach (Type type in Assembly.LoadFrom (dll).GetTypes ())
					foreach (MethodInfo method in type.GetMethods ())
						foreach (object attribute in method.GetCustomAttributes (true))
							if (attribute.GetType ().Name == "TestAttribute")
								found.Add (type.FullName + "." + method.Name);
			}
			AppDomain.CurrentDomain.SetData ("tests", found.ToArray ());
		}

		public string[] GetTestList ()
		{
			return tests;
		}
	}
}
