/*
 * Loads the "bountyStore" config on first access and keeps it as a shared instance that ConfigTool
 * can reload. Items are served by position from a list copied out of the dictionary values.
 */
using RestSharp.Deserializers;
using System;
using System.Collections.Generic;
using System.Linq;

public class BountyStoreConfig : Dictionary<string, BountyStoreConfig.OneItemConfig>
{
    private static BountyStoreConfig _instance;
    private List<OneItemConfig> _items;
    public static BountyStoreConfig Instance
    {
        get {
            if (_instance == null) {
                Reload();
                ConfigTool.AddReloadFun("bountyStore", Reload);
            }
            
            return _instance;
        }
    }
    
    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("bountyStore");
        _instance = json.Deserialize<BountyStoreConfig>(content);
        // Rebuilt on every reload, so Get positions follow the value enumeration order at load
        // time.
        _instance._items = _instance.Values.ToList();
    }

    public OneItemConfig Get(int Index)
    {
        // An index at or past the end gives null; a negative index throws
        // ArgumentOutOfRangeException.
        if (Index >= _items.Count)
            return null;
        return _items[Index]; }

    public class OneItemConfig
    {
        public int item
        {
            get;
            set; }
        
        public int quantity
        {
            get;
            set; }
        
        public int price
        {
            get;
            set; }
    }
}
