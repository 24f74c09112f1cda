using RestSharp.Deserializers;
using System.Collections;
using System.Collections.Generic;
using URunWebAPI.Models;

// Login rewards, keyed by day.
public class LoginRewardConfig : Dictionary<string, BagItem>
{
    private static LoginRewardConfig instance;

    // Builds the table once (run as a coroutine by the activity menu).
    public static IEnumerator buildInstance()
    {
        // The load runs at once, in the coroutine's first step. yield break then ends it.
        if (instance == null)
        {
            Reload();
            ConfigTool.AddReloadFun("loginReward", Reload);
        }

        yield break;
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("loginReward");
        instance = json.Deserialize<LoginRewardConfig>(content);
    }
}
