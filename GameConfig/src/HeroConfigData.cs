using RestSharp.Deserializers;
using System.Collections.Generic;

// Hero table, keyed by hero config id.
public class HeroConfigData : Dictionary<string, OneHeroSpecData>
{
    private static HeroConfigData instance;

    public static HeroConfigData Instance
    {
        get
        {
            // Loaded on first use. Reload is registered under "heroSpec" for later config reloads.
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("heroSpec", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("heroSpec");
        instance = json.Deserialize<HeroConfigData>(content);
    }

    public OneHeroSpecData GetOneHeroSpecData(int heroCfgId)
    {
        string key = heroCfgId.ToString();
        if (ContainsKey(key))
        {
            return this[key];
        }

        // An unknown hero config id gives null.
        return null;
    }

    // The female heroes (101 fire, 103 wind).
    public static bool IsGirl(int heroCfgId)
    {
        // Compared against the HeroView values, so the enum must keep ids 101 and 103.
        return heroCfgId == (int)HeroView.HeroFire || heroCfgId == (int)HeroView.HeroWind;
    }

    // View prefab name under Client/Character/View/.
    public static string GetHeroView(HeroView view)
    {
        return view.ToString();
    }

    // Name of one of the hero's pictures (type 1 = run progress icon): "<view>_<type>".
    public string GetHeroViewName(int heroCfgId, int type)
    {
        // For example, 101 with type 1 gives "HeroFire_1". An id with no HeroView name casts to
        // its number, so 104 gives "104_1".
        return GetHeroView((HeroView)heroCfgId) + "_" + type;
    }
}
