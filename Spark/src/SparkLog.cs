/*
 * Wraps Unity's Debug logging behind one static switch and adds a timestamp prefix. Every overload
 * that writes checks EnableLog, puts the current local long time in brackets followed by a colon
 * ahead of the message, and hands the message, any format arguments and the optional context
 * object to the matching Debug call. The overloads without a context forward to their context
 * overload with null.
 */
using System;
using UnityEngine;

namespace Spark
{
    public class SparkLog
    {
        /// <summary>
        /// 是否开启SparkLog系统
        /// </summary>
        public static bool EnableLog = true;

        public static void Log(System.Object message)
        {
            Log(message, null);
        }

        public static void LogFormat(string message, params System.Object[] args)
        {
            if (EnableLog)
            {
                // The prefix is joined into the format string, so only placeholders in the message
                // are filled. For example, "hp {0}" with argument 5 logs "[time]:hp 5".
                Debug.LogFormat("[" + DateTime.Now.ToLongTimeString() + "]:" + message, args);
            }
        }

        public static void LogFormat(UnityEngine.Object context, string message, params System.Object[] args)
        {
            if (EnableLog)
            {
                Debug.LogFormat(context, "[" + DateTime.Now.ToLongTimeString() + "]:" + message, args);
            }
        }

        public static void Log(System.Object message, UnityEngine.Object context)
        {
            if (EnableLog)
            {
                // String concatenation calls ToString on the message, and a null message leaves
                // only the prefix.
                Debug.Log("[" + DateTime.Now.ToLongTimeString() + "]:" + message, context);
            }
        }

        public static void LogError(System.Object message)
        {
            LogError(message, null);
        }

        public static void LogErrorForamt(string message, params System.Object[] args)
        {
            if (EnableLog)
            {
                Debug.LogErrorFormat("[" + DateTime.Now.ToLongTimeString() + "]:" + message, args);
            }
        }

        public static void LogErrorForamt(UnityEngine.Object context, string message, params System.Object[] args)
        {
            if (EnableLog)
            {
                // The context is passed through, so the editor can link the entry to that object.
                Debug.LogErrorFormat(context, "[" + DateTime.Now.ToLongTimeString() + "]:" + message, args);
            }
        }

        public static void LogError(System.Object message, UnityEngine.Object context)
        {
            if (EnableLog)
            {

                    Debug.LogError("[" + DateTime.Now.ToLongTimeString() + "]:" + message, context);
                 
            }
        }

        public static void LogWarning(System.Object message)
        {
            LogWarning(message, null);
        }

        public static void LogWarning(System.Object message, UnityEngine.Object context)
        {
            if (EnableLog)
            {
                Debug.LogWarning("[" + DateTime.Now.ToLongTimeString() + "]:" + message, context);
            }
        }

        public static void LogWarningFormat(UnityEngine.Object context, string message, params System.Object[] args)
        {
            if (EnableLog)
            {
                Debug.LogWarningFormat(context, "[" + DateTime.Now.ToLongTimeString() + "]:" + message, args);
            }
        }

        public static void LogWarningFormat(string message, params System.Object[] args)
        {
            if (EnableLog)
            {
                Debug.LogWarningFormat("[" + DateTime.Now.ToLongTimeString() + "]:" + message, args);
            }
        }
    }
}
