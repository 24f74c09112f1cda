/*
 * Keeps battle tip texts and counts in a writable copy under Application.persistentDataPath,
 * seeded from the bundled "battleTips" resource the first time. Instance loads that copy once and
 * falls back to the resource if the copy cannot be read. LocalSave writes the current entries
 * back, so changes last between runs. Nothing registers this config with ConfigTool, so it has no
 * reload action.
 */
using System;
using System.Collections.Generic;
using System.Text;
using RestSharp.Deserializers;
using System.IO;
using UnityEngine;
using RestSharp.Serializers;
using URunWebAPI.Models;

namespace URunWebAPI.GameConfig
{
    public class BattleTipConfig : Dictionary<string, BattleTip>
    {
        public enum TipId
        {
            missile = 1010,
            morph = 1020,
            octopus = 1030,
            magnet = 1040,
            robot = 1050,
            speed = 1060,
            shield = 1070,
            energyAdd = 5000,
            energyFull = 5001,
            staReduce = 5050,
            staZero = 5051,
        }

        private static BattleTipConfig instance;
        public BattleTipConfig(){}
        /// <summary>
        /// Evaluated once, when the type is initialized.
        /// </summary>
        static string filePath = Application.persistentDataPath + "/battleTips";

        public static BattleTipConfig Instance {
            get {
                if (instance == null)
                {
                    JsonDeserializer json = new JsonDeserializer();
                    // On first run, the bundled text is copied to disk so later loads and saves
                    // use the same file.
                    if (!File.Exists(filePath))
                    {
                        string localContent = ConfigTool.GetConfigText("battleTips");
                        File.WriteAllText(filePath, localContent, Encoding.UTF8);
                    }

                    try
                    {
                        instance = json.Deserialize<BattleTipConfig>(ConfigTool.GetFileText(filePath));
                    }
                    catch (Exception)
                    {
                        File.Delete(filePath);
                        string localContent = ConfigTool.GetConfigText("battleTips");
                        File.WriteAllText(filePath, localContent, Encoding.UTF8);
                        instance = json.Deserialize<BattleTipConfig>(localContent);
                    }
                }

                return instance;
            }
        }

        /// <summary>
        /// Serializes the entries of the static instance through a plain Dictionary&lt;string,
        /// object&gt; and overwrites the whole file.
        /// </summary>
        public void LocalSave()
        {
            JsonSerializer json = new JsonSerializer();
            Dictionary<string, object> tips = new Dictionary<string, object>();

            foreach (var tip in instance)
            {
                tips.Add(tip.Key, tip.Value);
            }

            File.WriteAllText(filePath, json.Serialize(tips), Encoding.UTF8);
        }
    }

    /// <summary>
    /// One tip: its text and a count, both written back by LocalSave.
    /// </summary>
    public class BattleTip
    {
        public string text { get; set; }

        public int count { get; set; }
    }
}
