/*
 * Entry point that hands its own Main, its name, namespace and help texts to Starter.Start and
 * returns its result.
 */
using System;
using System.Security.Cryptography.X509Certificates;
using Microsoft.Win32;
using Samples.SCall;
using CryptoPro.Sharpei;
using CryptoPro.Sharpei.Performance.Properties;
using Samples;
using System.Reflection;

namespace CryptoPro.Sharpei.Performance
{
    class Program
    {
        private const string DefaultNamespace = "CryptoPro.Sharpei.Performance.";
        private const string ProgramName = "Performance";

        /// <summary>
        /// Точка входа.
        /// </summary>
        /// <param name="args"> Аргументы командной строки.</param>
        [STAThread]
        static int Main(string[] args)
        {
            // Looks up this non-public static Main by reflection so it can be passed on as a
            // MethodInfo.
            MethodInfo mainMethod = typeof(Program).GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static);
            return Starter.Start(ProgramName, DefaultNamespace,
                new string[]
                {
                    Resources.HelpProgramTitle, 
                    Resources.HelpProgramFooter,
                    Resources.ProgramInvalidCommand
                },
                args,
                new MethodInfo[] { mainMethod }
                );
        }
    }
}
