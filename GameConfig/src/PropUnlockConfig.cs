/*
 * The first Instance access builds the table from the "propUnlock" config text supplied by
 * PlayerPrefsManager, JSON-deserialized into this dictionary. Reload is handed to
 * ConfigTool.AddReloadFun so the static instance can be rebuilt. Rows are read through the
 * dictionary indexer with the prop id as a string.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

// Prop unlock offers, keyed by prop id.
public class PropUnlockConfig : Dictionary<string, OnePropUnlockConfig>
{
    private static PropUnlockConfig instance;

    public static PropUnlockConfig Instance
    {
        get
        {
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("propUnlock", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("propUnlock");
        instance = json.Deserialize<PropUnlockConfig>(content);
    }
}
