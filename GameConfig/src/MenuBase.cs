using UnityEngine;

// Base of the game's menus: UIManager pops them and calls onStart; clicks on their buttons arrive in OnClick.
public class MenuBase : SparkBehaviour
{
    public GameObject BackButton;
    public bool isFadeOut;
    public bool OnClickEnable = true;

    // Hooks every descendant button (UIButton or collider) to OnClick / OnKeyDown.
    private void Awake()
    {
        // Passing true includes inactive children, so buttons shown later are hooked as well.
        foreach (Transform t in GetComponentsInChildren<Transform>(true))
        {
            // The menu's own object is skipped. So is any child with neither a button nor a
            // collider.
            if (t == cachedTransform || (t.GetComponent<UIButton>() == null && t.GetComponent<Collider>() == null))
            {
                continue;
            }
            UIEventListener listener = UIEventListener.Get(t.gameObject);
            // Added with +=, so listeners set elsewhere stay.
            listener.onClick += OnClick;
            listener.onPress += OnKeyDown;
        }
    }

    public virtual void onStart()
    {
    }

    public virtual void OnClick(GameObject btn)
    {
        if (BackButton != null && btn == BackButton)
        {
            OnClickReturnBtn(btn);
        }
    }

    public virtual void OnKeyDown(GameObject btn, bool state)
    {
    }

    protected virtual void OnClickReturnBtn(GameObject btn)
    {
        unpopMe();
    }

    // Closes the menu: no more clicks, destroyed at the end of the frame.
    public virtual void unpopMe()
    {
        // The flags are set before Destroy because the object lives until the frame ends.
        isFadeOut = true;
        OnClickEnable = false;
        Destroy(cachedGameObject);
    }

    // Replaces this menu with another one.
    public void popNextMenu(string menuName)
    {
        // The next menu is popped before this one is taken down.
        SparkSingleton<UIManager>.Instance.popMenu<MenuBase>(menuName);
        unpopMe();
    }

    // Clicks are taken only while the menu has the focus.
    public virtual void OnMenuFocusChange(bool isCurrentFocus)
    {
        // A menu that is fading out never takes clicks again.
        OnClickEnable = isCurrentFocus && !isFadeOut;
    }

    public virtual int getMenuState(int param)
    {
        return 0;
    }
}
