/*
 * Loads the "DailyTask" config into a map from task id strings to task entries, on first access of
 * Instance and on each reload through ConfigTool. Reload then runs Init, which writes each key
 * into the entry's type, so type always equals the parsed key whatever the JSON held.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

namespace URunWebAPI.GameConfig
{
    public class DailyTaskConfig : Dictionary<string, OneDailyTaskConfig>
    {
        private static DailyTaskConfig instance;

        public static DailyTaskConfig Instance {
            get {
                if (instance == null) {
                    Reload();
                    ConfigTool.AddReloadFun("DailyTask", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("DailyTask");
            instance = json.Deserialize<DailyTaskConfig>(content);
            // Must come after the assignment, because Init walks the new instance.
            Init();
        }

        private static void Init()
        {
            foreach (var item in instance)
            {
                // A non-numeric key throws FormatException.
                item.Value.type = int.Parse(item.Key);
            }
        }

        public OneDailyTaskConfig get(int taskId)
        {
            string strTaskId = taskId.ToString();
            // Unknown ids give null.
            if (ContainsKey(strTaskId))
            {
                return this[strTaskId];
            }

            return null;
        }

        /// <summary>
        /// Copies the values into a new array in enumeration order. Changing the array leaves the
        /// config untouched, but the entries are the same objects.
        /// </summary>
        public OneDailyTaskConfig[] GetAll()
        {
            List<OneDailyTaskConfig> list = new List<OneDailyTaskConfig>();

            foreach (OneDailyTaskConfig data in this.Values)
            {
                list.Add(data);
            }

            return list.ToArray();
        }
    }

    public class OneDailyTaskConfig
    {
        public int type { get; set; }
        public string icon { get; set; }
        public string title { get; set; }
        public int level { get; set; }
        public string name { get; set; }
        public int param { get; set; }
        public int loot { get; set; }
    }
}
