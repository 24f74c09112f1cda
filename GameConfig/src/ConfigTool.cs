/*
 * Supplies config text from two sources: bundled resources under Client/Config/ and plain files on
 * disk. It also keeps a static registry from config names to reload actions, which the config
 * classes fill the first time they load.
 */
using System;
using System.IO;
using System.Collections.Generic;
using UnityEngine;
using Spark;

public class ConfigTool
{
    private const string configDataPath = "Client/Config/";

    public ConfigTool()
    {
    }

    /// <summary>
    /// Holds one action per name. AddReloadFun uses Add, so registering the same name twice throws
    /// ArgumentException.
    /// </summary>
    private static Dictionary<string, Action> reload = new Dictionary<string, Action>();
    #region common property & method

    public static string GetConfigText(string fileName)
    {
        var config = Resources.Load(configDataPath + fileName, typeof(TextAsset)) as TextAsset;
        // A missing asset, or one that is not a TextAsset, is logged and then raised as
        // ArgumentNullException.
        if (config == null)
        {
            SparkLog.Log("Config file:" + fileName + " is not exist or is not text file");
            throw new ArgumentNullException("fileName");
        }
        return config.text;
    }

    public static string GetFileText(string filePath)
    {
        // Reads the whole file at once; File.OpenText throws if the path does not exist.
        StreamReader sr = File.OpenText(filePath);
        string ret = sr.ReadToEnd();
        sr.Close();
        return ret;
    }

    public static void AddReloadFun(string fileName, Action reloadFun )
    {
        reload.Add(fileName, reloadFun);
    }

    public static Action GetReloadFun(string fileName)
    {
        // Unknown names return null instead of throwing.
        if (reload.ContainsKey(fileName))
        {
            return reload[fileName];
        }

        return null;
    }
    #endregion
}
