/*
 * The first Instance access builds the table from the "heroUpgrade" config text returned by
 * PlayerPrefsManager, deserialized as JSON into this dictionary. Reload is passed to
 * ConfigTool.AddReloadFun so the static instance can be rebuilt later.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

// Hero upgrade table, keyed by hero config id.
public class HeroUpgradeConfig : Dictionary<string, OneUpgradeData>
{
    private static HeroUpgradeConfig instance;

    public static HeroUpgradeConfig Instance
    {
        get
        {
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("heroUpgrade", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("heroUpgrade");
        instance = json.Deserialize<HeroUpgradeConfig>(content);
    }

    public OneUpgradeData GetOneUpgradeData(int heroCfgId)
    {
        // The hero config id becomes its string form because the table is keyed by the JSON
        // object's string keys.
        string key = heroCfgId.ToString();
        if (ContainsKey(key))
        {
            return this[key];
        }

        // A hero without an upgrade row gives null.
        return null;
    }
}
