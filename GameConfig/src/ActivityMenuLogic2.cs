/*
 * Shows a tabbed activity menu covering sign-in, login package, notice, three task lists, code
 * redemption and another layer. InitTabState pairs each tab button with a layer by position, hides
 * tabs whose offer has expired, and loads the notice once. OnTabClicked then shows the chosen
 * layer and sets menuState, which getMenuState reports. The task tabs build pooled item rows from
 * the active task manager and rebuild them after a reward is collected or a charge result arrives.
 * A typed code is checked locally before it is sent to the server.
 */
using Spark;
using System;
using System.Collections.Generic;
using System.Linq;
using URunWebAPI.GameConfig;
using URunWebAPI.Models;
using URProtoData;

using UnityEngine;

public class ActivityMenuLogic2 : URMenuBase, IPopupMenu, IWaitEvent
{
    // Layer 1

    public GameObject LoginPackage;

    public UIGrid BtnGrid;

    public GameObject[] BtnTabs;

    public GameObject LayerSign;
    public GameObject LayerLoginPackage;
    public GameObject LayerNotice;
    public GameObject LayerTask;
    public GameObject LayerCDK;
    public GameObject LayerWeChat;

    public GameObject[] RedHots;

    // Menu state
    [HideInInspector]
    public bool IsPopup { get; set; }

    // Task Layer
    private GameObject _currentTab;
    public UILabel[] TaskTitles;
    public TaskMenuItemLogic TaskItemPref;
    public UIScrollView TaskScrollViewSmall;
    public UIGrid TaskGridSmall;
    public List<GameObject> _layers;
    /// <summary>
    /// Maps each tab button to its layer and is filled by InitTabState, so OnTabClicked fails if
    /// called before it.
    /// </summary>
    private Dictionary<GameObject, GameObject> _layerMenus;

    //button style
    public UnityEngine.Sprite NormalSprite;
    public UnityEngine.Sprite PressSprite;

    /// <summary>
    /// Item rows cloned so far, reused by position each time a task list is rebuilt.
    /// </summary>
    private List<GameObject> _taskItems = new List<GameObject>();

    /// <summary>
    /// Keyed by activity type 2, 3 and 4; each value stays null until its tab is first opened.
    /// </summary>
    private Dictionary<int, List<DailyTaskStatus>> _activeTasks;

    // CDK
    public UILabel TxtCDK;
    public BoxCollider BtnCDK;

    // Menu state
    private int menuState = 0;
    private bool closed = false;

    /// <summary>
    /// Returns 1 when param equals menuState (1 for the sign layer, 2 for the login package layer,
    /// 0 for the rest), else 0.
    /// </summary>
    public override int getMenuState(int param)
    {
        if (param == menuState)
            return 1;

        return 0;
    }
    
    /// <summary>
    /// Static index of the tab selected when the menu opens, shared by every instance.
    /// </summary>
    public static int menindex = 0;
    public override void OnMenuFocusChange(bool _isCurrentFocus)
    {
        base.OnMenuFocusChange(_isCurrentFocus);

        if (_isCurrentFocus)
        {
            // On regaining focus, guide 2104 starts only after guide 2103 has finished.
            if (SparkSingleton<GuideManager2>.Instance.isGuideFinished(2103))
            {
                SparkSingleton<GuideManager2>.Instance.TriggerGuide(2104);
            }
        }
    }

    public override void onStart()
    {
        base.onStart();
        // The row template is hidden; visible rows are clones of it.
        TaskItemPref.gameObject.SetActive(false);
        SparkNotification.Instance.AddListener(this, URTCPClient.EVENT_ON_CHARGE_RESULT);

        foreach (GameObject tab in BtnTabs)
        {
            UIEventListener.Get(tab).onClick = OnTabClicked;
        }
        UIEventListener.Get(BtnCDK.gameObject).onClick = OnBtnCDKClicked;

        // InitTabState must run before OnTabClicked, because it builds the button-to-layer map.
        InitTabState();
        OnTabClicked(BtnTabs[menindex]);
        
        if (SparkSingleton<SparkSDKManager>.Instance.ChannelId == "ios")
        {
            // Only the button of tab 6 is hidden on the "ios" channel; its layer stays inactive.
            BtnTabs[6].SetActive(false);
        }   
    }

    public void InitTabState(int menuType = 0)
    {
        // Buttons pair with layers by position, so the three task tabs (positions 3 to 5) share
        // one task layer.
        _layers = new List<GameObject>
        {
            LayerSign, LayerLoginPackage, LayerNotice, LayerTask, LayerTask, LayerTask, LayerCDK, LayerWeChat
        };
        _layerMenus = new Dictionary<GameObject, GameObject>();

        Dictionary<string, GameObject> layerkMap = new Dictionary<string, GameObject>();
        //init 
        for (int i = 0; i < BtnTabs.Length; i++)
        {
            layerkMap[BtnTabs[i].name] = BtnTabs[i];
            _layerMenus[BtnTabs[i]] = _layers[i];
            _layers[i].SetActive(false);
        }

        // init LoginPackage
        if (IsLoginRewardExpired())
        {
            BtnTabs[1].SetActive(false);
            BtnTabs[1].transform.parent = BtnGrid.transform.parent;
        }

        // Tabs named "0", "1" and "2" belong to activity types 2, 3 and 4; a tab is hidden when
        // its type has no active tasks.
        for (int i = 0; i < 3; i++)
        {
            if (IsActivityOutOfDate(i))
            {
                GameObject go = layerkMap[i.ToString()];
                
                go.SetActive(false);
                go.transform.parent = BtnGrid.transform.parent;
            }
        }

        BtnGrid.Reposition();
        // The notice is fetched once and kept on ActivityManager; the request callback fills the
        // labels, and a null reply leaves them unchanged.
        if (ActivityManager.Instance.Notice == null) {
            GetActivityNotice(() => {
                    LayerNotice.transform.FindChild("title").GetComponent<UILabel>().text = ActivityManager.Instance.Notice.name;
                    LayerNotice.transform.FindChild("Scroll View").FindChild("desc").GetComponent<UILabel>().text = ActivityManager.Instance.Notice.des;
                });
        } else {
            LayerNotice.transform.FindChild("title").GetComponent<UILabel>().text = ActivityManager.Instance.Notice.name;
            LayerNotice.transform.FindChild("Scroll View").FindChild("desc").GetComponent<UILabel>().text = ActivityManager.Instance.Notice.des;
        }
        _activeTasks = new Dictionary<int, List<DailyTaskStatus>>
        {
            {2, null}, {3, null}, {4, null}
        };
    }

    /// <summary>
    /// Compares calendar dates, not times: registered on the 1st, today the 8th gives 7 days and
    /// returns false; on the 9th it gives 8 and returns true.
    /// </summary>
    public bool IsLoginRewardExpired()
    {
        bool result = false;
        DateTime time = new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc); ;  
        DateTime dt = time.AddSeconds(UserData.Instance.registerTime).ToLocalTime();   // 注册时间
        DateTime date1 = new DateTime(dt.Year, dt.Month, dt.Day);
        DateTime date2 = new DateTime(ClientTime.Now.Year, ClientTime.Now.Month, ClientTime.Now.Day);
        int diffDays = date2.Subtract(date1).Days;  // 天数差
        if(diffDays <= 7)   // 7天内登陆的领取礼包属于新手
            result = false;
        else
            result = true;

        return result;
    }

    private bool IsActivityOutOfDate(int index)
    {
        List<DailyTaskStatus> _active = new List<DailyTaskStatus>();
        switch (index)
        {
            case 0:
                _active = SparkSingleton<ActiveTaskManager>.Instance.CurrentActiveByType(2);

                break;
            case 1:
                _active = SparkSingleton<ActiveTaskManager>.Instance.CurrentActiveByType(3);

                break;
            case 2:
                _active = SparkSingleton<ActiveTaskManager>.Instance.CurrentActiveByType(4);

                break;
        }

        // A null or empty task list counts as out of date; an index other than 0 to 2 leaves the
        // list empty and also returns true.
        if (_active == null || _active.Count == 0)
        {
            return true;
        }

        return false;
    }

    public void OnTabClicked(GameObject btn)
    {
        // Clicking the tab already shown does nothing.
        if (_currentTab == btn)
            return;
        if (_currentTab != null)
        {
            _currentTab.GetComponent<UI2DSprite>().sprite2D = NormalSprite;
        }

        // Must run before _currentTab is reassigned, because it resets the label of the previous
        // tab.
        UpdateTabText(btn);

        _currentTab = btn;
        btn.GetComponent<UI2DSprite>().sprite2D = PressSprite;

        foreach (GameObject layer in _layers)
        {
            layer.SetActive(false);
        }
        _layerMenus[btn].SetActive(true);

        switch (_layerMenus[btn].name)
        {
            case "SignMenu":
                SignMenu ssm_mgr = _layerMenus[btn].GetComponent<SignMenu>();
                ssm_mgr.Init();
                break;
            case "LoginPackage":
                LoginPackageLogic lpl_mgr = LayerLoginPackage.GetComponent<LoginPackageLogic>();
                lpl_mgr.IsPopup = false;

                break;
            case "Notice":
                break;
            case "Task":
                InitTaskMenu();
                break;
            case "CDK":
                break;
        }

        // menuState is set from the components on the shown layer, not from its name.
        if(_layerMenus[btn].GetComponent<LoginPackageLogic>() != null)
        {
            menuState = 2;
        }
        else if (_layerMenus[btn].GetComponent<SignMenu>() != null)
        {
            menuState = 1;
        }
        else
        {
            menuState = 0;
        }

        SparkSingleton<GuideManager2>.Instance.CheckUnfinishedGuide();
    }

    private void UpdateTabText(GameObject currentTab)
    {
        UILabel prevTabLabel = null;
        if (_currentTab != null)
        {
            prevTabLabel = _currentTab.transform.FindChild("Label").GetComponent<UILabel>();

            prevTabLabel.color = Color.white;
            prevTabLabel.effectColor = Color.black;
        }

        UILabel currentTabLabel = currentTab.transform.FindChild("Label").GetComponent<UILabel>();
        currentTabLabel.color = new Color(0.0549f, 0.2784f, 0.1412f);
        currentTabLabel.effectColor = new Color(0.7607f, 0.9333f, 0.9411f);
    }

    private void GetActivityNotice(Back back)
    {
        StartCoroutine(SparkSingleton<URRestClient>.Instance.RequestActivityNotice((info) =>
        {
            if (info == null)
            {
                return;
            }
            ActivityManager.Instance.Notice = info;
            if (back != null)
                back();
        }));
    }

    public  void ResetRedHot()
    {
        GameObject signRed = RedHots[0];
        GameObject packageRed = RedHots[1];

        if (ActivityManager.Instance.IsNeedDailySign)
        {
           signRed.SetActive(true);
        }
        else
        {
            signRed.SetActive(false);
        }
        
        if(ActivityManager.isNeeedPopup)
        {
            packageRed.SetActive(true);
        }
        else
        {
            packageRed.SetActive(false);
        }
    }

    /// <summary>
    /// Tab names must parse as integers here; names 0, 1 and 2 select event configs 1, 2 and 3 and
    /// activity types 2, 3 and 4.
    /// </summary>
    void InitTaskMenu()
    {
        int tab = int.Parse(_currentTab.name);

        var childs = TaskGridSmall.GetChildList();
        // Rows are removed from the grid and moved out of it, so stale rows are neither laid out
        // nor shown.
        foreach (var child in childs)
        {
            child.gameObject.SetActive(false);
            child.parent = TaskGridSmall.transform.parent;
            TaskGridSmall.RemoveChild(child);
        }

        UIGrid grid = TaskGridSmall;
        UIScrollView view = TaskScrollViewSmall;

        switch (tab)
        {
            case 0:
                SetActiveTaskInfo(EventConfig1.Instance.name, EventConfig1.Instance.desc);
                _activeTasks[2] = SparkSingleton<ActiveTaskManager>.Instance.CurrentActiveByType(2);
                for (int i = 0; i < _activeTasks[2].Count; i++)
                {
                    URunWebAPI.GameConfig.EventConfig1.OneTask config = EventConfig1.Instance.task.FirstOrDefault(t => t.id == _activeTasks[2][i].task);
                    // Tasks without a matching config entry are skipped, but i still advances, so
                    // that row's pool slot is left unused.
                    if (config == null)
                        continue;
                    InitActiveTaskItems(config, _activeTasks[2][i], i, grid);
                }
                break;
            case 1:
                SetActiveTaskInfo(EventConfig2.Instance.name, EventConfig2.Instance.desc);
                _activeTasks[3] = SparkSingleton<ActiveTaskManager>.Instance.CurrentActiveByType(3);
                for (int i = 0; i < _activeTasks[3].Count; i++)
                {
                    URunWebAPI.GameConfig.EventConfig1.OneTask config = EventConfig2.Instance.task.FirstOrDefault(t => t.id == _activeTasks[3][i].task);
                    if (config == null)
                        continue;
                    InitActiveTaskItems(config, _activeTasks[3][i], i, grid);
                }
                break;
            case 2:
                SetActiveTaskInfo(EventConfig3.Instance.name, EventConfig3.Instance.desc);
                _activeTasks[4] = SparkSingleton<ActiveTaskManager>.Instance.CurrentActiveByType(4);
                for (int i = 0; i < _activeTasks[4].Count; i++)
                {
                    URunWebAPI.GameConfig.EventConfig1.OneTask config = EventConfig3.Instance.task.FirstOrDefault(t => t.id == _activeTasks[4][i].task);
                    if (config == null)
                        continue;
                    InitActiveTaskItems(config, _activeTasks[4][i], i, grid);
                }
                break;
        }

        // Sets a flag so the grid lays out the new rows on its next update, and the scroll view
        // returns to its start.
        grid.repositionNow = true;
        view.ResetPosition();
    }

    private void SetActiveTaskInfo(string name, string desc)
    {
        TaskTitles[0].text = name;
        TaskTitles[1].text = string.Empty;
        TaskTitles[2].text = desc;
    }

    /// <summary>
    /// Reuses the pooled row at the same index, or clones the template and adds it to the pool.
    /// </summary>
    private void InitActiveTaskItems(EventConfig1.OneTask config, DailyTaskStatus status, int index, UIGrid grid)
    {
        GameObject go = null;

        if (index < _taskItems.Count)
        {
            go = _taskItems[index].gameObject;
        }
        else
        {
            go = TaskItemPref.gameObject.Clone();
            _taskItems.Add(go);
        }
        go.SetActive(true);
        TaskMenuItemLogic item = go.GetComponent<TaskMenuItemLogic>();
        item.Init(config, status, transform);
        // Collecting a reward rebuilds the whole current task list.
        item.OnRewardGot = OnActiveRewardGot;
        grid.AddChild(go.transform);

        go.transform.localScale = Vector3.one;
    }

    private void OnActiveRewardGot(DailyTaskStatus status)
    {
        InitTaskMenu();
    }

    private void OnBtnCDKClicked(GameObject btn)
    {
        string cdk = TxtCDK.text;

        if (!ValidateCDK(cdk))
        {
            URExtensions.PopCommonMenu(SparkSingleton<UIManager>.Instance, "请输入有效的CDKEY");
            return;
        }

        // Success opens the box menu with the server message; failure shows the message and clears
        // the input once that dialog's callback runs.
        StartCoroutine(SparkSingleton<URRestClient>.Instance.useCDKey(cdk, (result) =>
        {
            if (result.Success)
            {
                SparkSingleton<UIManager>.Instance.popMenu<CDKeyOpenBoxLogic>("CDKeyOpenBox").Init(result.Message);
            }
            else
            {
                URExtensions.PopCommonMenu(SparkSingleton<UIManager>.Instance, result.Message, () =>
                {
                    TxtCDK.text = string.Empty;
                });
            }
        }));
    }

    /// <summary>
    /// Accepts only 8 or 12 ASCII letters and digits: "ABCD1234" passes, while "ABCD-123" fails on
    /// the hyphen.
    /// </summary>
    private bool ValidateCDK(string cdk)
    {
        if (cdk.Length != 12 && cdk.Length != 8)
            return false;
        else
        {
            foreach (var c in cdk)
            {
                if (!(c >= '0' && c <= '9' || c >= 'a' && c <= 'z' || c >= 'A' && c <= 'Z'))
                    return false;
            }
        }

        return true;
    }

    public void onChargeResult(SparkEvent e)
    {
        int tab = 0;
        // A charge result rebuilds the list only while the tab named "2" (activity type 4) is
        // shown; tabs with non-numeric names fail the parse and are ignored.
        if (int.TryParse(_currentTab.name, out tab) && tab == 2)
        {
            InitTaskMenu();
        }
    }

    public override void unpopMe()
    {
        base.unpopMe();
        // Reported by IsEventFinished, so anything waiting on this menu resumes once it is closed.
        closed = true;
    }

    public bool IsEventFinished(object evt)
    {
        return closed;
    }

    /// <summary>
    /// Callback type used by GetActivityNotice after the notice has been stored.
    /// </summary>
    public delegate void Back();
}
