// Stand-in for Unity's MonoBehaviour: coroutines and Invoke.
using System;
using System.Collections;
using System.Linq;

namespace UnityEngine
{
    public class MonoBehaviour : Behaviour
    {
        public bool useGUILayout = true;

        public static void print(object message)
        {
            Debug.Log(message);
        }

        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
                throw new ArgumentNullException(nameof(routine));
            if (!gameObject.activeInHierarchy || !gameObject.IsLive)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + name + "' is inactive!");
                return null;
            }
            return Coroutine.Begin(this, routine, null);
        }

        public Coroutine StartCoroutine(string methodName)
        {
            return StartCoroutine(methodName, null);
        }

        public Coroutine StartCoroutine(string methodName, object value)
        {
            // A missing method logs Engine.Invoke's "couldn't be called" error here, unlike Unity,
            // which logs that the coroutine couldn't be started.
            var routine = Engine.Invoke(this, methodName, value) as IEnumerator;
            if (routine == null)
                return null;
            var co = StartCoroutine(routine);
            if (co != null)
                co.methodName = methodName;
            return co;
        }

        public void StopCoroutine(IEnumerator routine)
        {
            foreach (var co in Engine.coroutines.Where(c => c.owner == this && c.routine == routine).ToArray())
                co.Stop();
        }

        public void StopCoroutine(string methodName)
        {
            foreach (var co in Engine.coroutines.Where(c => c.owner == this && c.methodName == methodName).ToArray())
                co.Stop();
        }

        public void StopCoroutine(Coroutine routine)
        {
            if (routine != null)
                routine.Stop();
        }

        public void StopAllCoroutines()
        {
            foreach (var co in Engine.coroutines.Where(c => c.owner == this).ToArray())
                co.Stop();
        }

        public void Invoke(string methodName, float time)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, at = Engine.time + time, rate = -1 });
        }

        public void InvokeRepeating(string methodName, float time, float repeatRate)
        {
            Engine.invokes.Add(new Engine.Pending { owner = this, method = methodName, at = Engine.time + time, rate = repeatRate });
        }

        public void CancelInvoke()
        {
            Engine.invokes.RemoveAll(p => p.owner == this);
        }

        public void CancelInvoke(string methodName)
        {
            Engine.invokes.RemoveAll(p => p.owner == this && p.method == methodName);
        }

        public bool IsInvoking()
        {
            return Engine.invokes.Any(p => p.owner == this);
        }

        public bool IsInvoking(string methodName)
        {
            return Engine.invokes.Any(p => p.owner == this && p.method == methodName);
        }
    }
}
