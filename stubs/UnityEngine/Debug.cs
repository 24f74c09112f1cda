// Stand-in for Unity's Debug: writes to the console.
using System;

namespace UnityEngine
{
    public static class Debug
    {
        static void Write(string level, object message, Object context)
        {
            string text = (level == null ? "" : level + ": ") + (message ?? "Null");
            // The context only adds its name in brackets; Unity uses it to link the message to
            // that object in the Editor.
            Console.WriteLine(ReferenceEquals(context, null) ? text : text + " [" + context.name + "]");
        }

        static string Format(string format, object[] args) => args == null ? format : string.Format(format, args);

        public static void Log(object message) => Write(null, message, null);
        public static void Log(object message, Object context) => Write(null, message, context);
        public static void LogFormat(string format, params object[] args) => Write(null, Format(format, args), null);
        public static void LogFormat(Object context, string format, params object[] args) => Write(null, Format(format, args), context);
        public static void LogWarning(object message) => Write("Warning", message, null);
        public static void LogWarning(object message, Object context) => Write("Warning", message, context);
        public static void LogWarningFormat(string format, params object[] args) => Write("Warning", Format(format, args), null);
        public static void LogWarningFormat(Object context, string format, params object[] args) => Write("Warning", Format(format, args), context);
        public static void LogError(object message) => Write("Error", message, null);
        public static void LogError(object message, Object context) => Write("Error", message, context);
        public static void LogErrorFormat(string format, params object[] args) => Write("Error", Format(format, args), null);
        public static void LogErrorFormat(Object context, string format, params object[] args) => Write("Error", Format(format, args), context);
        public static void LogException(Exception exception) => Write("Exception", exception, null);
        public static void LogException(Exception exception, Object context) => Write("Exception", exception, context);
    }
}
