/*
 * Maps AI level strings to integer lists, reading the "aiEquip" config on first access and on each
 * registered reload. GetAIEquips caps the requested level with a value from HeroUpgradeConfig
 * before looking it up.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;
using UnityEngine;

namespace URunWebAPI.GameConfig
{
    public class AIEquipConfig: Dictionary<string, List<int>>
    {
        private static AIEquipConfig instance;

        public static AIEquipConfig Instance {
            get {
                if (instance == null) {
                    Reload();
                    ConfigTool.AddReloadFun("aiEquip", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content;
            // SparkNetwork.isServer picks the source: the server reads the bundled resource and a
            // client reads the stored config file.
            if (SparkNetwork.isServer)
            {
                content = ConfigTool.GetConfigText("aiEquip");
            }
            else
            {
                content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("aiEquip");
            }
            instance = json.Deserialize<AIEquipConfig>(content);
        }

        public List<int> GetAIEquips(int aiLevel)
        {
            int _aiLevel = aiLevel;
            OneUpgradeData addHpCfg = HeroUpgradeConfig.Instance.GetOneUpgradeData(199);
            // Levels above the maxLevel of upgrade entry 199 are capped; with maxLevel 30, level
            // 45 looks up "30". If that entry is missing, no cap applies.
            if (addHpCfg != null && _aiLevel > addHpCfg.maxLevel)
                _aiLevel = addHpCfg.maxLevel;
            if (ContainsKey(_aiLevel.ToString()))
                return this[_aiLevel.ToString()];
            // Null when the level has no entry.
            return null;
        }
    }
}
