// Stand-in for uLink's message and RPC dispatch: finds the uLink_On... and [RPC] methods by reflection and runs them.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using UnityEngine;

namespace uLink
{
    internal static class Dispatch
    {
        // the side (server or client) a message or RPC is running on; null outside them
        internal static bool? side;

        // a uLink_On... message to every behaviour of the scene, as the given side; returns the receivers
        internal static int Message(string name, bool asServer, params object[] args)
        {
            IEnumerable<UnityEngine.MonoBehaviour> all = UnityEngine.Object.FindObjectsOfType<UnityEngine.MonoBehaviour>()
                .Where(b => b != null && b.gameObject.activeInHierarchy);
            return Send(all.ToArray(), name, asServer, args);
        }

        // a message to the behaviours of one object
        internal static int Call(GameObject go, string name, params object[] args)
        {
            return Send(Behaviours(go), name, null, args);
        }

        // an RPC to the [RPC] methods of the given behaviours; mismatched arguments are logged and not delivered
        internal static void RPC(IEnumerable<UnityEngine.MonoBehaviour> targets, string name, object[] args, NetworkMessageInfo? info, bool? asServer)
        {
            var calls = new List<KeyValuePair<UnityEngine.MonoBehaviour, MethodInfo>>();
            foreach (UnityEngine.MonoBehaviour b in targets)
            {
                MethodInfo m = Find(b, name, true);
                if (m != null)
                {
                    calls.Add(new KeyValuePair<UnityEngine.MonoBehaviour, MethodInfo>(b, m));
                }
            }
            if (calls.Count == 0)
            {
                UnityEngine.Debug.LogError("RPC " + name + " has no [RPC] receiver");
                return;
            }
            foreach (var c in calls)
            {
                object[] callArgs = Fit(c.Value, args, info);
                if (callArgs != null)
                {
                    Run(c.Key, c.Value, callArgs, asServer);
                }
            }
        }

        internal static void RPC(GameObject go, string name, object[] args, NetworkMessageInfo info, bool asServer)
        {
            RPC(Behaviours(go), name, args, info, asServer);
        }

        private static UnityEngine.MonoBehaviour[] Behaviours(GameObject go)
        {
            return go.GetComponentsInChildren<UnityEngine.MonoBehaviour>(true).Where(b => b.gameObject == go).ToArray();
        }

        private static int Send(UnityEngine.MonoBehaviour[] targets, string name, bool? asServer, object[] args)
        {
            int count = 0;
            foreach (UnityEngine.MonoBehaviour b in targets)
            {
                MethodInfo m = b == null ? null : Find(b, name, false);
                if (m == null)
                {
                    continue;
                }
                ParameterInfo[] ps = m.GetParameters();
                if (ps.Length == 0)
                {
                    Run(b, m, new object[0], asServer);
                }
                else if (ps.Length == args.Length && ps.Select((p, i) => Fits(p.ParameterType, args[i])).All(x => x))
                {
                    Run(b, m, args, asServer);
                }
                else
                {
                    continue;
                }
                count++;
            }
            return count;
        }

        private static MethodInfo Find(UnityEngine.MonoBehaviour b, string name, bool rpcOnly)
        {
            for (Type t = b.GetType(); t != null && t != typeof(UnityEngine.MonoBehaviour); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name == name && (!rpcOnly || m.IsDefined(typeof(global::RPC), true)))
                    {
                        return m;
                    }
                }
            }
            return null;
        }

        private static bool Fits(Type t, object v)
        {
            return v == null ? !t.IsValueType || Nullable.GetUnderlyingType(t) != null : t.IsInstanceOfType(v);
        }

        private static object[] Fit(MethodInfo m, object[] args, NetworkMessageInfo? info)
        {
            ParameterInfo[] ps = m.GetParameters();
            bool withInfo = ps.Length > 0 && ps[ps.Length - 1].ParameterType == typeof(NetworkMessageInfo);
            int n = withInfo ? ps.Length - 1 : ps.Length;
            if (args.Length != n)
            {
                UnityEngine.Debug.LogError("RPC " + m.Name + " takes " + n + " arguments, got " + args.Length);
                return null;
            }
            for (int i = 0; i < n; i++)
            {
                if (!Fits(ps[i].ParameterType, args[i]))
                {
                    UnityEngine.Debug.LogError("RPC " + m.Name + ": argument " + i + " (" + (args[i] == null ? "null" : args[i].GetType().Name)
                        + ") does not match parameter " + ps[i].Name + " (" + ps[i].ParameterType.Name + ")");
                    return null;
                }
            }
            return withInfo ? args.Concat(new object[] { info ?? default(NetworkMessageInfo) }).ToArray() : args;
        }

        // runs the method as the given side; an IEnumerator result runs on as a coroutine, each step as that side
        private static void Run(UnityEngine.MonoBehaviour b, MethodInfo m, object[] args, bool? asServer)
        {
            bool? old = side;
            side = asServer ?? side;
            object result;
            try
            {
                result = m.Invoke(b, args);
            }
            catch (TargetInvocationException e)
            {
                UnityEngine.Debug.LogError(e.InnerException);
                return;
            }
            finally
            {
                side = old;
            }
            IEnumerator routine = result as IEnumerator;
            if (routine != null && Step(routine, asServer))
            {
                b.StartCoroutine(Rest(routine, asServer));
            }
        }

        private static bool Step(IEnumerator routine, bool? asServer)
        {
            bool? old = side;
            side = asServer ?? side;
            try
            {
                return routine.MoveNext();
            }
            finally
            {
                side = old;
            }
        }

        private static IEnumerator Rest(IEnumerator routine, bool? asServer)
        {
            do
            {
                yield return routine.Current;
            }
            while (Step(routine, asServer));
        }
    }
}
