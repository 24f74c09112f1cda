// Stand-in for the game's UI manager: pops menus from their views under the UI root (message popups: URExtensions).
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class UIManager : SparkSingleton<UIManager>
{
    const string MENU_PATH = "Client/UI720/";

    readonly List<MenuBase> menus = new List<MenuBase>();

    Transform Root
    {
        get
        {
            UIRoot.list.RemoveAll(r => r == null);
            if (UIRoot.list.Count == 0)
            {
                var root = new GameObject("UIRoot").AddComponent<UIRoot>();
                if (!UIRoot.list.Contains(root))
                    UIRoot.list.Add(root);
            }
            return UIRoot.list[0].transform;
        }
    }

    // builds the view Client/UI720/<menuName> under the UI root; a menu on it is remembered and started
    public GameObject popMenu(string menuName, bool isPopup)
    {
        var prefab = Resources.Load<GameObject>(MENU_PATH + menuName);
        if (prefab == null)
        {
            Debug.LogError("UIManager: no view " + MENU_PATH + menuName);
            return null;
        }
        var go = Instantiate(prefab);
        go.name = menuName;
        go.transform.parent = Root;
        go.transform.localScale = Vector3.one;
        var menu = go.GetComponent<MenuBase>();
        if (menu != null)
        {
            menus.Add(menu);
            menu.onStart();
        }
        return go;
    }

    public T popMenu<T>(string menuName, bool isPopup = false) where T : MenuBase
    {
        var go = popMenu(menuName, isPopup);
        return go == null ? null : go.GetComponent<T>();
    }

    public T getMenu<T>() where T : MenuBase
    {
        menus.RemoveAll(m => m == null || m.isFadeOut);
        return menus.OfType<T>().LastOrDefault();
    }

    public void unpopMenu<T>() where T : MenuBase
    {
        var menu = getMenu<T>();
        if (menu != null)
        {
            menus.Remove(menu);
            menu.unpopMe();
        }
    }

    // closes the main-menu screens before a race
    public void UnloadMainMenuUI()
    {
        unpopMenu<MainMenuLogic3>();
        unpopMenu<LevelSelectMenu>();
        unpopMenu<UltimateGameLogic>();
        unpopMenu<PVPPrepareMenu>();
    }
}
