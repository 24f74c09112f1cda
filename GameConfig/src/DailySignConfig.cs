/*
 * Loads the "loginReward_new" file on first access of Instance and lets ConfigTool reload it. The
 * file is one JSON object with daily rewards, bonus rewards and a start time string. Unlike the
 * dictionary-based configs, this class's top-level properties are filled by name from the JSON
 * keys.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;
public class DailySignConfig
{
    static DailySignConfig instance;

    public List<DailyReward> loginReward { get; set; }

    public List<BonusReward> extraReward { get; set; }

    public string startTime { get; set; }

    public static DailySignConfig Instance {
        get {
            if (instance == null) {
                Reload();
                ConfigTool.AddReloadFun("loginReward_new", Reload);
            }
            
            return instance;
        }
    }
    
    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("loginReward_new");
        instance = json.Deserialize<DailySignConfig>(content);
    }

    public class DailyReward
    {
        public int day { get; set; }

        public int item { get; set; }

        public int quantity { get; set; }
    }

    /// <summary>
    /// A bonus entry: a total plus two integer lists, read as given; nothing here checks that the
    /// two lists have equal length.
    /// </summary>
    public class BonusReward
    {
        public int total { get; set; }

        public List<int> extraItem { get; set; }

        public List<int> extraQuantity { get; set; }
    }
}
