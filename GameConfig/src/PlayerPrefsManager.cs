using UnityEngine;

// Local settings and config texts kept in PlayerPrefs.
public class PlayerPrefsManager : SparkSingleton<PlayerPrefsManager>
{
    // Config text for a key: the downloaded copy kept in prefs under "config_<key>", else the shipped file.
    public string GetCfgFile(string name)
    {
        // PlayerPrefs.GetString gives "" for a missing key, so missing and empty both fall back to
        // the shipped file.
        string text = PlayerPrefs.GetString("config_" + name);
        if (string.IsNullOrEmpty(text))
        {
            text = ConfigTool.GetConfigText(name);
        }
        return text;
    }

    public string GetString(string key)
    {
        return PlayerPrefs.GetString(key);
    }

    public void SetString(string key, string value)
    {
        // Saved at once instead of waiting for the app to quit.
        PlayerPrefs.SetString(key, value);
        PlayerPrefs.Save();
    }

    public int GetInt(string key)
    {
        // A missing key gives 0.
        return PlayerPrefs.GetInt(key);
    }
}
