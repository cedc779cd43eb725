/*
 * Runs one assembly once per file in a commands folder, in sorted path order, each time in a fresh
 * AppDomain with that file's lines as its arguments.
 */
using System;
using System.IO;

namespace MultiAssemblyTestRunnerLib
{
    public class MultiAssemblyTestRunner
    {
        public void Run(String commandsFolderPath, String testRunnerInitAssemblyName)
        {
            AppDomainSetup setup = new AppDomainSetup();
            // The assembly's own folder becomes the base directory, so each domain looks for the
            // assembly's dependencies there.
            setup.ApplicationBase = Path.GetDirectoryName(Path.GetFullPath(testRunnerInitAssemblyName));
            String[] commandFiles = Directory.GetFiles(commandsFolderPath);
            Array.Sort(commandFiles);
            foreach (String commandFile in commandFiles)
            {
                AppDomain domain = AppDomain.CreateDomain(commandFile, null, setup);
                domain.ExecuteAssembly(testRunnerInitAssemblyName, File.ReadAllLines(commandFile));
                AppDomain.Unload(domain);
            }
        }
    }
}
