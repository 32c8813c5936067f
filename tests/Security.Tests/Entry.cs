using System;
using System.IO;
using System.Reflection;
using Xunit;

// The programs write to Console, which the tests capture one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Security.Tests
{
    /// <summary>
    /// Runs a built program through its own entry point, as mono does, with the console captured.
    /// </summary>
    static class Entry
    {
        public static string Run(string assembly, out int exitCode, params string[] args)
        {
            TextWriter console = Console.Out;
            StringWriter output = new StringWriter();
            Console.SetOut(output);
            try
            {
                exitCode = (int)Assembly.Load(assembly).EntryPoint.Invoke(null, new object[] { args });
            }
            finally
            {
                Console.SetOut(console);
            }
            return output.ToString();
        }

        public static string Run(string assembly, params string[] args)
        {
            int exitCode;
            string output = Run(assembly, out exitCode, args);
            Assert.Equal(0, exitCode);
            return output;
        }
    }
}
