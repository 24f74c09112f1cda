/*
 * Holds the "broadcastConfig" file as a map from string keys to integer lists. It is loaded on
 * first access of Instance and replaced whenever the Reload registered with ConfigTool runs.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

public class BroadcastConfig : Dictionary<string, List<int>>
{
    private static BroadcastConfig _instance;
    public static BroadcastConfig Instance
    {
        get {
            if (_instance == null) {
                Reload();
                ConfigTool.AddReloadFun("broadcastConfig", Reload);
            }
            
            return _instance;
        }
    }
    
    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("broadcastConfig");
        _instance = json.Deserialize<BroadcastConfig>(content);
    }
}
