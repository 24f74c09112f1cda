// Stand-in for Unity's Android JNI bridge: a device that records every call and answers what a host set.
using System.Collections.Generic;

namespace UnityEngine
{
    public class AndroidJavaObject
    {
        public class RecordedCall
        {
            public string ClassName;
            public string Method;
            public object[] Args;
        }

        // Every Call/CallStatic/GetStatic, in order.
        public static readonly List<RecordedCall> Calls = new List<RecordedCall>();

        // Values for typed calls and static fields, by method/field name; unset names answer default(T).
        public static readonly Dictionary<string, object> Answers = new Dictionary<string, object>();

        public string ClassName { get; }

        public AndroidJavaObject(string className, params object[] args)
        {
            ClassName = className;
        }

        object Record(string method, object[] args)
        {
            Calls.Add(new RecordedCall { ClassName = ClassName, Method = method, Args = args ?? new object[0] });
            object v;
            return Answers.TryGetValue(method, out v) ? v : null;
        }

        static T As<T>(object v)
        {
            return v is T t ? t : default(T);
        }

        public void Call(string methodName, params object[] args) => Record(methodName, args);
        public ReturnType Call<ReturnType>(string methodName, params object[] args) => As<ReturnType>(Record(methodName, args));
        public void CallStatic(string methodName, params object[] args) => Record(methodName, args);
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => As<ReturnType>(Record(methodName, args));

        // A static field; an AndroidJavaObject field (e.g. "current") is an object of this class.
        public FieldType GetStatic<FieldType>(string fieldName)
        {
            object v = Record(fieldName, null);
            if (v == null && typeof(FieldType) == typeof(AndroidJavaObject))
                v = new AndroidJavaObject(ClassName);
            return As<FieldType>(v);
        }

        public void Dispose()
        {
        }
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className)
        {
        }
    }
}
