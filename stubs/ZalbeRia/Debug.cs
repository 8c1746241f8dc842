// Stands in for the engine's managed API: log output, written to the console.
using System;

namespace ZalbeRia
{
    public static class Debug
    {
        public static void Log(object message, bool force = false, bool printStack = false)
        {
            Write("Log", message, printStack);
        }

        public static void LogWarning(object message, bool force = false, bool printStack = false)
        {
            Write("Warning", message, printStack);
        }

        public static void LogError(object message, bool force = false, bool printStack = false)
        {
            Write("Error", message, printStack);
        }

        public static void LogException(Exception exception)
        {
            Write("Exception", exception, false);
        }

        private static void Write(string level, object message, bool printStack)
        {
            Console.WriteLine("[{0}] {1}", level, message);
            if (printStack)
                Console.WriteLine(Environment.StackTrace);
        }
    }
}
