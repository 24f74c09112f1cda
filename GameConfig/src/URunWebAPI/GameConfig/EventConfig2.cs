/*
 * Same pattern as EventConfig1, for the "event2" file. The instance is built on first access, and
 * ConfigTool can rebuild it through Reload. Its tasks reuse the EventConfig1.OneTask type.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

namespace URunWebAPI.GameConfig
{
    // Event 2 of the activity centre: its title, text and tasks.
    public class EventConfig2
    {
        private static EventConfig2 instance;

        public string name { get; set; }

        public string desc { get; set; }

        public List<EventConfig1.OneTask> task { get; set; }

        public static EventConfig2 Instance
        {
            get
            {
                if (instance == null)
                {
                    Reload();
                    ConfigTool.AddReloadFun("event2", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("event2");
            // Replaces the whole instance, so callers holding the old object keep stale data.
            instance = json.Deserialize<EventConfig2>(content);
        }
    }
}
