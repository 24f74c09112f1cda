/*
 * Loads the "loot" config text through PlayerPrefsManager on first Instance access,
 * JSON-deserialized into this dictionary. Reload goes to ConfigTool.AddReloadFun so the static
 * table can be replaced later.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;
using URunWebAPI.Models;

// Loot table: the items each loot id gives.
public class LootConfig : Dictionary<string, List<BagItem>>
{
    private static LootConfig instance;

    public static LootConfig Instance
    {
        get
        {
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("loot", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("loot");
        instance = json.Deserialize<LootConfig>(content);
    }

    public List<BagItem> GetLootItem(int lootId)
    {
        // The id is looked up as its decimal string, matching the JSON keys.
        string key = lootId.ToString();
        if (ContainsKey(key))
        {
            return this[key];
        }

        // An unknown loot id gives null, not an empty list, so callers must check before
        // iterating.
        return null;
    }
}
