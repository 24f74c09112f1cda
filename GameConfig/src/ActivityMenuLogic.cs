/*
 * Builds a seven-day reward list and a set of tabs, each tab showing one poster and one content
 * panel. onStart maps each toggle to its tab index, shows tab 0, sets panel depths and schedules
 * list building half a second later. InitSevenDays waits for the weekly reward config, then clones
 * one item per day and refreshes the badges. The static FirstPop flag is shared across instances
 * and cleared when the menu closes.
 */
using UnityEngine;
using System.Collections;
using URunWebAPI.Models;
using System.Collections.Generic;
using URunWebAPI.GameConfig;
using URProtoData;
using Spark;

public class ActivityMenuLogic : URMenuBase, IWaitEvent
{
    public UIGrid Grid;
    public GameObject ItemGo;
    public UISlider ItemSlider;

    //红点
    public List<UILabel> MissCountList;

    //切换类型按钮
    public List<UIToggle> SwitchButton;

    //每个按钮对应的海报和任务类型
    public List<Transform> PosterList;
    public List<Transform> ContentList;

    /// <summary>
    /// Index of the tab shown now, so that OnToggled can skip a toggle that is already shown.
    /// </summary>
    private int CurrentIndex = 0;
    /// <summary>
    /// Set only by GuideFinish; IsEventFinished reports it to whatever waits on this menu.
    /// </summary>
    private bool isFinish = false;
    private int depthOfUp = 9;
    /// <summary>
    /// Static, so it survives closing the menu: only the first opening keeps the lower depth.
    /// </summary>
    static bool FirstPop = true;
    private Dictionary<UIToggle, int> toggleTabIndex = new Dictionary<UIToggle, int>();

    #region Awake and Start
    public override void onStart()
    {

        // Each toggle's position in SwitchButton is its tab index, matching PosterList and
        // ContentList positions.
        for (int i = 0; i < SwitchButton.Count; i++)
        {
            toggleTabIndex.Add(SwitchButton[i], i);
        }

        SwitchTo(0);
        if (FirstPop)
            transform.GetComponent<UIPanel>().depth = 5;
        else
        {
            // Later openings raise this panel to 13 and the upper bar to 14, so the bar draws
            // above the menu.
            transform.GetComponent<UIPanel>().depth = 13;
            UpperBarLogic.Instance.cachedTransform.GetComponent<UIPanel>().depth = 14;
        }

        Invoke("InvokeInit", 0.5f);
        base.onStart();
    }

    public override void OnClick(GameObject btn)
    {
        base.OnClick(btn);
    }

    void InvokeInit()
    {
        StartCoroutine(InitSevenDays());
    }

    public IEnumerator InitSevenDays()
    {
        // Items can't be built until the weekly reward config exists, so this waits for it first.
        yield return StartCoroutine(WeekRewardConfig.BuildWeekRewardInstance());
        int daysCount = WeekRewardConfig.Instance.Count;
        for (int day = 0; day < daysCount; day++)
        {
            GameObject item = ItemGo.Clone();
            item.SetActive(true);
            item.setParent(Grid.transform, 1);
            //设置checkbutton的名字，引导教程用
            item.GetComponent<MiniActivityMenuLogic>().CheckButton.gameObject.name = "ActivityGetBtn" + day;
            // Reward lookup is one-based, so the first item (day 0) gets reward 1.
            item.GetComponent<MiniActivityMenuLogic>().Init(day, WeekRewardConfig.Instance.GetReward(day + 1));
            item.GetComponent<MiniActivityMenuLogic>().RefreshBtn();
        }
        Grid.Reposition();

        UpdateRed();

        //无引导过来特殊引导初始
        if (UserData.Instance.bestLevel == 0)
        {
            SparkSingleton<GuideManagerEx>.Instance.ActiveGuide(GuideManagerEx.GuideId.ID2254);
            StartCoroutine(LoginRewardConfig.buildInstance());
        }
    }

    private void SwitchTo(int index)
    {
        // Does nothing when the lists differ in length or the index is outside 0 to Count-1.
        if (PosterList.Count != ContentList.Count || index > (ContentList.Count - 1) || index < 0)
            return;
        for (int i = 0; i < ContentList.Count; i++)
        {
            if (i == index)
            { 
                PosterList[i].gameObject.SetActive(true);
                ContentList[i].gameObject.SetActive(true);
            }
            else
            {
                PosterList[i].gameObject.SetActive(false);
                ContentList[i].gameObject.SetActive(false);
            }
        }
        CurrentIndex = index;
    }

    #endregion

    #region red
    private void UpdateRed()
    {
        // Badge 0 shows "1" when a check-in is available and is hidden otherwise; badge 1 is
        // always hidden.
        if (!WeekRewardConfig.Instance.CanCheck())
            MissCountList[0].gameObject.SetActive(false);
        else
            MissCountList[0].text ="1";

        MissCountList[1].gameObject.SetActive(false);
    }
    #endregion

    #region ToggleEvent
    public void OnToggled()
    {
        // Reads the active toggle of group 4; returns when none is on.
        UIToggle activeToggle = UIToggle.GetActiveToggle(4);
        if (activeToggle == null)
            return;

        int tabType = toggleTabIndex[activeToggle];
        if (CurrentIndex == tabType)
            return;
        SwitchTo(tabType);
    }

    #endregion

    void GuideFinish()
    {
        isFinish = true;
    }
    public bool IsEventFinished(object evt)
    {
        return isFinish;
    }

    public override void unpopMe()
    {
        FirstPop = false;
        base.unpopMe();
    }

}
