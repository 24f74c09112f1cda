// Stand-in for Unity's PlayerPrefs: kept in Engine.DataPath/PlayerPrefs.json, written on every change.
using System.Collections.Generic;
using System.IO;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace UnityEngine
{
    public static class PlayerPrefs
    {
        static Dictionary<string, JToken> prefs;

        static string FilePath => Path.Combine(Engine.DataPath, "PlayerPrefs.json");

        static Dictionary<string, JToken> Prefs
        {
            get
            {
                if (prefs == null)
                    prefs = File.Exists(FilePath)
                        ? JsonConvert.DeserializeObject<Dictionary<string, JToken>>(File.ReadAllText(FilePath)) ?? new Dictionary<string, JToken>()
                        : new Dictionary<string, JToken>();
                return prefs;
            }
        }

        // Drops the in-memory copy so the next access reads the file again.
        internal static void Reload()
        {
            prefs = null;
        }

        static void Set(string key, JToken value)
        {
            Prefs[key] = value;
            // Every Set writes the whole file at once, where Unity keeps changes in memory until
            // Save is called or the application quits.
            Save();
        }

        static T Get<T>(string key, T defaultValue)
        {
            JToken v;
            if (!Prefs.TryGetValue(key, out v))
                return defaultValue;
            try
            {
                return v.ToObject<T>();
            }
            catch (System.Exception)
            {
                return defaultValue;
            }
        }

        public static void SetString(string key, string value) => Set(key, value);
        public static void SetInt(string key, int value) => Set(key, value);
        public static void SetFloat(string key, float value) => Set(key, value);
        public static string GetString(string key) => Get(key, "");
        public static string GetString(string key, string defaultValue) => Get(key, defaultValue);
        public static int GetInt(string key) => Get(key, 0);
        public static int GetInt(string key, int defaultValue) => Get(key, defaultValue);
        public static float GetFloat(string key) => Get(key, 0f);
        public static float GetFloat(string key, float defaultValue) => Get(key, defaultValue);
        public static bool HasKey(string key) => Prefs.ContainsKey(key);

        public static void DeleteKey(string key)
        {
            if (Prefs.Remove(key))
                Save();
        }

        public static void DeleteAll()
        {
            Prefs.Clear();
            Save();
        }

        public static void Save()
        {
            File.WriteAllText(FilePath, JsonConvert.SerializeObject(Prefs, Formatting.Indented));
        }
    }
}
