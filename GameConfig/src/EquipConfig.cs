/*
 * The first Instance access loads the "equip" config text through PlayerPrefsManager and
 * JSON-deserializes it into this dictionary. Reload is handed to ConfigTool.AddReloadFun, so a
 * reload swaps in a whole new static instance.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

// Equipment table, keyed by equipment id.
public class EquipConfig : Dictionary<string, OneEquipConfig>
{
    private static EquipConfig instance;

    public static EquipConfig Instance
    {
        get
        {
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("equip", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("equip");
        instance = json.Deserialize<EquipConfig>(content);
    }

    public OneEquipConfig get(int equipId)
    {
        // Keys are the JSON object's string keys, so the id is turned into its decimal text: 3001
        // looks up "3001".
        string key = equipId.ToString();
        if (ContainsKey(key))
        {
            return this[key];
        }

        // Unknown ids give null, so callers must check before reading the row.
        return null;
    }
}
