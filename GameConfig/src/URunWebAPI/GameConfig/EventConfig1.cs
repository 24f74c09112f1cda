/*
 * On first access, reads the "event1" config text from PlayerPrefsManager. RestSharp's
 * JsonDeserializer fills name, desc and task from it by property name. Reload is registered with
 * ConfigTool under "event1", so a later reload swaps in a freshly deserialized object.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

namespace URunWebAPI.GameConfig
{
    // Event 1 of the activity centre: its title, text and tasks.
    public class EventConfig1
    {
        private static EventConfig1 instance;

        public string name { get; set; }

        public string desc { get; set; }

        public List<OneTask> task { get; set; }

        public static EventConfig1 Instance
        {
            get
            {
                if (instance == null)
                {
                    // Reload runs before registration, so the returned instance already holds the
                    // file's content.
                    Reload();
                    ConfigTool.AddReloadFun("event1", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("event1");
            instance = json.Deserialize<EventConfig1>(content);
        }

        // One task of an event (EventConfig2/3 share it).
        public class OneTask
        {
            /// <summary>
            /// The task's identifier; it is the only field read for a task.
            /// </summary>
            public int id { get; set; }
        }
    }
}
