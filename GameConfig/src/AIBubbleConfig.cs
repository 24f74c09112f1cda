/*
 * Loads the "aiBubble" config as a map from string keys to text lists on first access of Instance,
 * and registers Reload with ConfigTool so a later reload replaces the shared instance.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using RestSharp.Deserializers;
using System.Linq;
using RestSharp.Serializers;

public class AIBubbleConfig : Dictionary<string, List<string>>
{
    private static AIBubbleConfig _instance;

    public static AIBubbleConfig Instance {
        get {
            if (_instance == null) {
                Reload();
                ConfigTool.AddReloadFun("aiBubble", Reload);
            }
            
            return _instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("aiBubble");
        // Logs the raw file text after passing it through JsonSerializer, so it appears as an
        // escaped JSON string.
        Debug.Log(new JsonSerializer().Serialize(content));
        _instance = json.Deserialize<AIBubbleConfig>(content);
    }

    /// <summary>
    /// Reads the first value list of the static instance, in enumeration order. An index at or past
    /// its count gives an empty string, and an empty map makes First throw
    /// InvalidOperationException.
    /// </summary>
    public string GetText(int index)
    {
        if (_instance.Values.First().Count <= index)
            return string.Empty;
        return _instance.Values.First()[index];
    }
}
