/*
 * The first Instance access builds the table by JSON-deserializing the "dress" config text from
 * PlayerPrefsManager into this dictionary. It also hands Reload to ConfigTool.AddReloadFun, so the
 * static instance can later be replaced wholesale.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

// Timed tail offers, keyed by the tail's item id.
public class DressConfig : Dictionary<string, List<OneDress>>
{
    private static DressConfig instance;

    public static DressConfig Instance
    {
        get
        {
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("dress", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("dress");
        instance = json.Deserialize<DressConfig>(content);
    }

    public List<OneDress> GetDressDataByItemId(int itemId)
    {
        string key = itemId.ToString();
        if (ContainsKey(key))
        {
            return this[key];
        }

        // An unknown item id yields a new empty list, not null, so callers can loop over the
        // result without a check.
        return new List<OneDress>();
    }
}
