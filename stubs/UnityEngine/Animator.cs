// Stand-in for Unity's Animator: remembers the state it plays and the parameters it is given.
using System.Collections.Generic;

namespace UnityEngine
{
    public struct AnimatorStateInfo
    {
        internal string stateName;

        public int shortNameHash { get; internal set; }
        public int fullPathHash { get; internal set; }
        public float normalizedTime { get; internal set; }
        public float length { get; internal set; }

        public bool IsName(string name)
        {
            return name == stateName || name == "Base Layer." + stateName;
        }
    }

    public struct AnimatorClipInfo
    {
        public AnimationClip clip { get; internal set; }
        public float weight { get; internal set; }
    }

    public class Animator : Behaviour
    {
        readonly Dictionary<int, string> states = new Dictionary<int, string>();
        readonly Dictionary<int, float> startTimes = new Dictionary<int, float>();
        readonly Dictionary<string, object> parameters = new Dictionary<string, object>();

        public float speed { get; set; } = 1f;

        public static int StringToHash(string name)
        {
            uint crc = 0xFFFFFFFF;
            foreach (char ch in name)
            {
                crc ^= (byte)ch;
                for (int k = 0; k < 8; k++)
                    crc = (crc & 1) != 0 ? (crc >> 1) ^ 0xEDB88320 : crc >> 1;
            }
            return (int)~crc;
        }

        public void Play(string stateName)
        {
            Play(stateName, -1, 0f);
        }

        public void Play(string stateName, int layer)
        {
            Play(stateName, layer, 0f);
        }

        // normalizedTime in [0,1] of a one-second clip.
        public void Play(string stateName, int layer, float normalizedTime)
        {
            layer = layer < 0 ? 0 : layer;
            states[layer] = stateName;
            // Time is counted from this call, so playing the same state again restarts it. Unity's
            // Animator only plays states that exist in its controller; any name is accepted here.
            startTimes[layer] = Time.time - normalizedTime;
        }

        public void Play(int stateNameHash, int layer = -1, float normalizedTime = 0f)
        {
            // The hash becomes a state named by its digits, so IsName matches the number's text
            // and not the state the hash came from, unlike Unity.
            Play(stateNameHash.ToString(), layer, normalizedTime);
        }

        public string GetCurrentStateName(int layerIndex)
        {
            string s;
            return states.TryGetValue(layerIndex, out s) ? s : "";
        }

        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layerIndex)
        {
            string s = GetCurrentStateName(layerIndex);
            float start;
            startTimes.TryGetValue(layerIndex, out start);
            // Every state reports one second of length, so normalizedTime is seconds since Play
            // times speed, for example 2.5 after 2.5 s at speed 1; Unity takes length from the
            // state's clip.
            return new AnimatorStateInfo
            {
                stateName = s,
                shortNameHash = StringToHash(s),
                fullPathHash = StringToHash("Base Layer." + s),
                normalizedTime = (Time.time - start) * speed,
                length = 1f
            };
        }

        public AnimatorClipInfo[] GetCurrentAnimatorClipInfo(int layerIndex)
        {
            string s = GetCurrentStateName(layerIndex);
            if (s == "")
                return new AnimatorClipInfo[0];
            return new[] { new AnimatorClipInfo { clip = new AnimationClip { name = s }, weight = 1f } };
        }

        T Get<T>(string name)
        {
            object v;
            return parameters.TryGetValue(name, out v) && v is T t ? t : default(T);
        }

        public void SetBool(string name, bool value) => parameters[name] = value;
        public bool GetBool(string name) => Get<bool>(name);
        public void SetFloat(string name, float value) => parameters[name] = value;
        public float GetFloat(string name) => Get<float>(name);
        public void SetInteger(string name, int value) => parameters[name] = value;
        public int GetInteger(string name) => Get<int>(name);
        /// <summary>
        /// A trigger stays set until ResetTrigger; in Unity a transition that uses the trigger also
        /// clears it.
        /// </summary>
        public void SetTrigger(string name) => parameters[name] = true;
        public void ResetTrigger(string name) => parameters.Remove(name);
    }
}
