using RestSharp.Deserializers;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

// Item table, keyed by item id.
public class ItemConfig : Dictionary<string, OneItem>
{
    private static ItemConfig instance;

    public static ItemConfig Instance
    {
        get
        {
            // Loaded on first use. Reload is registered under "item" so a config reload replaces
            // this table.
            if (instance == null)
            {
                Reload();
                ConfigTool.AddReloadFun("item", Reload);
            }

            return instance;
        }
    }

    private static void Reload()
    {
        JsonDeserializer json = new JsonDeserializer();
        string content = SparkSingleton<PlayerPrefsManager>.Instance.GetCfgFile("item");
        instance = json.Deserialize<ItemConfig>(content);
        // Rows get their itemId from the key. int.Parse throws on a key that is not a number.
        foreach (var kv in instance)
        {
            kv.Value.itemId = int.Parse(kv.Key);
        }
    }

    public OneItem GetItemData(int itemId)
    {
        string key = itemId.ToString();
        if (ContainsKey(key))
        {
            return this[key];
        }

        return null;
    }

    public List<OneItem> GetItemByType(int type)
    {
        // A new list on each call, empty when no item has the type.
        return Values.Where(s => s.type == type).ToList();
    }

    // Currencies (type 1) and materials (type 2) are common; every other item is a core item.
    public bool determinIsCoreItem(string itemId)
    {
        // An id not in the table counts as not core.
        OneItem item = ContainsKey(itemId) ? this[itemId] : null;
        return item != null && item.type != 1 && item.type != 2;
    }

    public Sprite GetItemIcon(int itemId)
    {
        return Resources.Load<Sprite>("Client/Icon/" + itemId);
    }

    // A new icon object: the item's icon view when there is one, else an object showing its sprite.
    public GameObject GetItemIconPrefab(string itemId)
    {
        // Resources.Load gives null when nothing is at the path.
        GameObject prefab = Resources.Load<GameObject>("Client/Icon/View/" + itemId);
        if (prefab != null)
        {
            return Object.Instantiate(prefab);
        }

        GameObject icon = new GameObject(itemId);
        // The fallback needs a numeric itemId, or int.Parse throws.
        icon.AddComponent<UI2DSprite>().sprite2D = GetItemIcon(int.Parse(itemId));
        return icon;
    }
}
