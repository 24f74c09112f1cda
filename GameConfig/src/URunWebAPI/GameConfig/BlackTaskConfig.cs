/*
 * Loads the "rftTask" config into a map from task order strings to task entries, on first access
 * and on each reload through ConfigTool. After deserializing, Reload copies each key into the
 * entry's taskOder field, so every entry carries its own order. Lookups return null for missing
 * orders, and getAllTasks returns a fresh list on each call.
 */
using System.Collections.Generic;
using RestSharp.Deserializers;
using System.Linq;

namespace URunWebAPI.GameConfig
{
    public class BlackTaskConfig : Dictionary<string, BlackTaskConfig.OneBlackTaskConfig>
    {
        private static BlackTaskConfig instance;

        public static BlackTaskConfig Instance
        {
            get
            {
                if (instance == null)
                {
                    Reload();
                    ConfigTool.AddReloadFun("rftTask", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("rftTask");
            instance = json.Deserialize<BlackTaskConfig>(content);
            foreach (var kv in instance)
            {
                // A non-numeric key throws FormatException here.
                kv.Value.taskOder = int.Parse(kv.Key);
            }
        }

        public OneBlackTaskConfig getConfig(int taskOrder)
        {
            string taskId = taskOrder.ToString();
            if (this.ContainsKey(taskId))
            {
                return this[taskOrder.ToString()];
            }

            return null;
        }

        public List<OneBlackTaskConfig> getAllTasks()
        {
            // Builds a new list on each call, in the dictionary's enumeration order; the entries
            // in it are the same objects the config holds.
            return this.Values.ToList();
        } 

        public class OneBlackTaskConfig
        {
            /// <summary>
            /// Filled from the dictionary key by Reload, not from the entry's own JSON.
            /// </summary>
            public int taskOder;

            public int type { get; set; }

            public string name { get; set; }

            public string icon { get; set; }

            public int keyValue { get; set; }

            public int param { get; set; }

            public string desc { get; set; }

            public int reward { get; set; }
        }
    }
}
