/*
 * Runs the library test runner on a commands folder and an init assembly name, repeating with a
 * new runner each pass and waiting for Enter between passes.
 */
using System;
using MultiAssemblyTestRunnerLib;

namespace MultiAssemblyTestRunner
{
    public class TestRunner
    { 
        public static void Main(String[] args)
        {
            String commandsFolderPath = args[0];
            String testRunnerInitAssemblyName = args[1];
            int _numOfTimes = 1;

            // A third argument sets the repeat count, which otherwise stays 1.
            if(args.Length == 3)
                _numOfTimes = int.Parse(args[2]);

            for (int i = 0; i < _numOfTimes; ++i)
            {
                MultiAssemblyTestRunnerLib.MultiAssemblyTestRunner _testRunner = new MultiAssemblyTestRunnerLib.MultiAssemblyTestRunner();
                _testRunner.Run(commandsFolderPath, testRunnerInitAssemblyName);

                // With a count of 3, the prompt appears twice, never after the last pass.
                if (i < _numOfTimes - 1)
                {
                    Console.Write("Continue...");
                    Console.ReadLine();
                }
            }
        }
    }
}
