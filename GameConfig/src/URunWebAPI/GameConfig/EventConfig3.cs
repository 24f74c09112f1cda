/*
 * Loads the "event3" config on first access in the same way. It registers Reload with ConfigTool
 * under "event3" and keeps EventConfig1.OneTask as the task item type.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

namespace URunWebAPI.GameConfig
{
    // Event 3 of the activity centre: its title, text and tasks.
    public class EventConfig3
    {
        private static EventConfig3 instance;

        public string name { get; set; }

        public string desc { get; set; }

        public List<EventConfig1.OneTask> task { get; set; }

        public static EventConfig3 Instance
        {
            get
            {
                if (instance == null)
                {
                    Reload();
                    ConfigTool.AddReloadFun("event3", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("event3");
            // Reload swaps in a new object instead of updating the current one.
            instance = json.Deserialize<EventConfig3>(content);
        }
    }
}
