using System;
using System.Collections.Generic;
using System.Reflection;
using Samples.SCall;

namespace Samples
{
    /// <summary>
    /// Запуск команды программы: класса пространства имен по умолчанию со статическим Main(string[])
    /// </summary>
    public static class Starter
    {
        /// <summary>
        /// Without arguments prints the title, the commands and the footer; otherwise runs the
        /// command named by args[0] with the remaining arguments.
        /// </summary>
        /// <param name="messages">Сообщения программы (см. класс <see cref="Messages"/> для индексов в массиве)</param>
        /// <param name="methods">Методы, которые не являются командами (Main самой программы)</param>
        public static int Start(string programName, string defaultNamespace, string[] messages, string[] args, MethodInfo[] methods)
        {
            Assembly assembly = methods[0].DeclaringType.Assembly;

            if (args.Length == 0)
            {
                Console.WriteLine(messages[(int)Messages.HelpTitle]);
                List<string> commands = new List<string>();
                foreach (Type t in assembly.GetTypes())
                {
                    if (t.FullName.StartsWith(defaultNamespace, StringComparison.Ordinal) && FindMain(t, methods) != null)
                        commands.Add(t.FullName.Substring(defaultNamespace.Length));
                }
                commands.Sort(StringComparer.Ordinal);
                foreach (string command in commands)
                    Console.WriteLine("  {0} {1}", programName, command);
                Console.WriteLine(messages[(int)Messages.HelpFooter]);
                return (int)RetCodes.Success;
            }

            Type type = assembly.GetType(defaultNamespace + args[0]);
            MethodInfo main = type == null ? null : FindMain(type, methods);
            if (main == null)
            {
                Console.WriteLine(messages[(int)Messages.InvalidArg]);
                return (int)RetCodes.InvalidArg;
            }

            string[] rest = new string[args.Length - 1];
            Array.Copy(args, 1, rest, 0, rest.Length);
            try
            {
                main.Invoke(null, new object[] { rest });
            }
            catch (TargetInvocationException e)
            {
                Console.WriteLine(e.InnerException.Message);
                return (int)RetCodes.TargetInvocationException;
            }
            catch (Exception e)
            {
                Console.WriteLine(e.Message);
                return (int)RetCodes.Exception;
            }
            return (int)RetCodes.Success;
        }

        /// <summary>
        /// Static Main(string[]) of the class, unless it is one of the given methods.
        /// </summary>
        private static MethodInfo FindMain(Type type, MethodInfo[] methods)
        {
            MethodInfo main = type.GetMethod("Main", BindingFlags.NonPublic | BindingFlags.Static,
                null, new Type[] { typeof(string[]) }, null);
            if (main == null || Array.IndexOf(methods, main) >= 0)
                return null;
            return main;
        }
    }
}
