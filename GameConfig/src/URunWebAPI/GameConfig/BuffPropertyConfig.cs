/*
 * Loads buff property entries keyed by id strings from the "buffsProperty" config, reading the
 * bundled resource on a server and the stored config file on a client. Each BuffProperty uses its
 * limit field to decide which heroes it applies to and how that restriction is described.
 * HeroConfigData supplies the gender test and hero names.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;

namespace URunWebAPI.GameConfig
{
    public class BuffPropertyConfig : Dictionary<string, BuffProperty>
    {
        private static BuffPropertyConfig instance;
        public static int REST_ATTR_KEY = 20001;
        public static int EVO_EQUIP_KEY = 20000;

        public static BuffPropertyConfig Instance {
            get {
                if (instance == null) {
                    Reload();
                    ConfigTool.AddReloadFun("buffsProperty", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content;
            // The server reads the bundled resource and a client reads the stored file, so the two
            // can load different copies.
            if (SparkNetwork.isServer)
            {
                content = ConfigTool.GetConfigText("buffsProperty");
            }
            else
            {
                content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("buffsProperty");
            }
            instance = json.Deserialize<BuffPropertyConfig>(content);
        }

        public BuffProperty get(int id)
        {
            // Returns null for unknown ids.
            if (ContainsKey(id.ToString()))
            {
                return this[id.ToString()];
            }

            return null;
        }
    }

    public class BuffProperty
    {
        public int id { get; set; }
        public string icon { get; set; }
        public int lv { get; set; }
        public int effect { get; set; }
        public float val { get; set; }
        public int limit { get; set; }
        public int upType { get; set; }
        public List<float> upVal { get; set; }
        public string desc { get; set; }

        /// <summary>
        /// limit 0 applies to every hero, 1 to heroes that IsGirl rejects, and 2 to heroes it
        /// accepts. Limits 100, 101, 102, 103 and 106 apply only to the hero whose config id
        /// matches; limit 102 with heroCfgId 101 gives false. Any other value counts as active for
        /// all heroes.
        /// </summary>
        public bool IsBuffActive(int heroCfgId)
        {
            switch (limit)
            {
                case 0:
                    return true;
                case 1:
                    return !HeroConfigData.IsGirl(heroCfgId);
                case 2:
                    return HeroConfigData.IsGirl(heroCfgId);
                case 100:
                    return heroCfgId == 100;
                case 101:
                    return heroCfgId == 101;
                case 102:
                    return heroCfgId == 102;
                case 103:
                    return heroCfgId == 103;
                case 106:
                    return heroCfgId == 106;
                default:
                    return true;
            }
        }


        /// <summary>
        /// Lists the same hero-specific limits as IsBuffActive, so a new one needs adding to both.
        /// Limits 1 and 2 return fixed labels for male and female characters. A hero id returns
        /// that hero's name, and a hero with no spec data makes data.name throw
        /// NullReferenceException. Limit 0 and unknown limits give an empty string.
        /// </summary>
        public string GetLimitDes()
        {
            switch (limit)
            {
                case 0:
                    return "";
                case 1:
                    return "男性角色";
                case 2:
                    return "女性角色";
                case 100:
                case 101:
                case 102:
                case 103:
                case 106:
                    HeroSpecData data = HeroConfigData.Instance.GetOneHeroSpecData(limit);
                    return data.name;
                    
                default:
                    return "";
            }
        }
    }
}
