/*
 * Maps account level strings to experience values from the "accountLv" config, loaded on first
 * access and replaced on reload. Level and experience questions are answered by walking those
 * entries.
 */
using RestSharp.Deserializers;
using System.Collections.Generic;
using UnityEngine;

namespace URunWebAPI.GameConfig
{
    public class AccountLevelConfig: Dictionary<string, int>
    {
        private static AccountLevelConfig instance;

        public static AccountLevelConfig Instance {
            get {
                if (instance == null) {
                    Reload();
                    ConfigTool.AddReloadFun("accountLv", Reload);
                }

                return instance;
            }
        }

        private static void Reload()
        {
            JsonDeserializer json = new JsonDeserializer();
            string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("accountLv");
            instance = json.Deserialize<AccountLevelConfig>(content);
        }

        public int GetExp(int level)
        {
            // Unknown levels give 0 instead of throwing.
            if (ContainsKey(level.ToString()))
            {
                return this[level.ToString()];
            }

            return 0;
        }

        /// <summary>
        /// Treats each value as a running total, so a level's cost is its value minus the previous
        /// level's. For example, "1"=100 and "2"=250 give 150 for level 2. Level 0 returns its own
        /// value, and a missing level or predecessor throws KeyNotFoundException.
        /// </summary>
        public int GetLevelUpExp(int level)
        {
            if (level == 0)
            {
                return this[level.ToString()];
            }
            else
            {
                return this[level.ToString()] - this[(level - 1).ToString()];
            }
        }

        /// <summary>
        /// Returns the first key, in enumeration order, whose value is strictly below totalExp.
        /// With keys "3"=300, "2"=200, "1"=100 in that order and totalExp 250, "3" fails and "2"
        /// matches. If nothing matches, the last key seen is returned. An empty config leaves
        /// lastLevel null, so int.Parse throws ArgumentNullException.
        /// </summary>
        public int getLevel(int totalExp)
        {
            string lastLevel = null;
            foreach (var level in this.Keys)
            {
                lastLevel = level;
                if (totalExp > this[level])
                {
                    return int.Parse(level);
                }
            }

            return int.Parse(lastLevel);
        }
    }
}
