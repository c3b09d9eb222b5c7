// Stand-in for the UnityEngine host, which is not rebuilt: only the members the library calls.
// Log calls are written to the console, errors to stderr; persistentDataPath is a setting.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        public static void LogFormat(string format, params object[] args)
        {
            Console.Out.WriteLine(format, args);
        }

        public static void LogWarning(object message)
        {
            Console.Out.WriteLine(message);
        }

        public static void LogErrorFormat(string format, params object[] args)
        {
            Console.Error.WriteLine(format, args);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine(message);
        }

        public static void LogException(Exception exception)
        {
            Console.Error.WriteLine(exception);
        }
    }

    public static class Application
    {
        /// <summary>
        /// The folder that holds the player's files. Callers point it at a folder of their own.
        /// </summary>
        public static string persistentDataPath { get; set; } = Environment.CurrentDirectory;
    }
}
