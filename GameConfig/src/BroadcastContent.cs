/*
 * Holds the "broadcastContent" file as a map from string keys to entries that each have a priority
 * and a text. It is loaded on first access of Instance and replaced by the Reload registered with
 * ConfigTool.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

public class BroadcastContent : Dictionary<string, BroadcastContent.OneItem>
{
    private static BroadcastContent _instance;
    public static BroadcastContent Instance
    {
        get {
            if (_instance == null) {
                Reload();
                ConfigTool.AddReloadFun("broadcastContent", Reload);
            }
            
            return _instance;
        }
    }
    
    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("broadcastContent");
        _instance = json.Deserialize<BroadcastContent>(content);
    }

    /// <summary>
    /// One entry; the deserializer fills these properties from JSON keys of the same names.
    /// </summary>
    public class OneItem
    {
        public int priority
        {
            get;
            set; }
        
        public string content
        {
            get;
            set; }
    }
}
