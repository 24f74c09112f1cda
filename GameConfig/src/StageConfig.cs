/*
 * On first access, reads the "stage" config text through PlayerPrefsManager and deserializes it
 * into a dictionary from level to OneStageConfig. Reload is registered with ConfigTool under
 * "stage", so a later reload replaces the instance.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

// Stage table, keyed by level.
public class StageConfig : Dictionary<int, OneStageConfig>
{
    private static StageConfig instance;

    public static StageConfig Instance
    {
        get
        {
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("stage", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("stage");
        instance = json.Deserialize<StageConfig>(content);
    }

    /// <summary>
    /// Returns null for a level absent from the table, where the indexer would throw.
    /// </summary>
    public OneStageConfig getConfig(int level)
    {
        if (ContainsKey(level))
        {
            return this[level];
        }

        return null;
    }
}
