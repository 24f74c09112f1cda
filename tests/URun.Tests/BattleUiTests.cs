/*
 * Drives the battle UI widgets through the engine harness and checks what each one shows. The
 * constructor resets the engine, gives every test its own temporary data folder, seeds the user's
 * hp, diamond and gold, and disconnects uLink, so no test depends on another. Tests run one after
 * another because of the assembly-wide setting. Helpers build bare GameObjects, labels, a player
 * that has a view and a shield holder, and heroes registered with the ClientBattleManager
 * singleton. Each test pops a menu or builds a widget, moves time forward with Engine.Step or
 * Engine.Frame, and then asserts on labels, sprites, transforms and callback counts.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using UnityEngine;
using UnityEngine.SceneManagement;
using URunWebAPI.Models;
using Xunit;

// J15-J26: the match panel, the battle menus and the in-battle widgets, run as the game joins them.
public class BattleUiTests
{
    public BattleUiTests()
    {
        Engine.Reset();
        // A GUID-named temp folder for each test keeps files saved in one test from being read in
        // another.
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-bui-" + Guid.NewGuid().ToString("N"));
        Directory.CreateDirectory(Engine.DataPath);
        // J15 expects exactly these three values in txtHP, txtDiamond and txtGold.
        UserData.Instance = new UserData { hp = 30, diamond = 120, gold = 5000 };
        // Drops any uLink connection an earlier test left open; J16 opens its own connection to a
        // loopback server.
        uLink.Network.Disconnect();
    }

    /// <summary>
    /// The UIManager singleton that every test uses to pop menus and to look them up by type.
    /// </summary>
    static UIManager UI => SparkSingleton<UIManager>.Instance;

    /// <summary>
    /// When a parent is given, x is relative to that parent, because only the local position is
    /// set; y and z are always 0.
    /// </summary>
    static GameObject Obj(string name, Transform parent = null, float x = 0)
    {
        var go = new GameObject(name);
        if (parent != null) go.transform.parent = parent;
        go.transform.localPosition = new Vector3(x, 0, 0);
        return go;
    }

    /// <summary>
    /// An inactive label lets a test check that the widget turns the label on itself, as the name
    /// label in J19 does.
    /// </summary>
    static UILabel Label(string name, Transform parent, bool active = true)
    {
        var go = Obj(name, parent);
        go.SetActive(active);
        return go.AddComponent<UILabel>();
    }

    static string Text(Component c, string child) => c.gameObject.FindChild(child).GetComponent<UILabel>().text;

    /// <summary>
    /// The 2D collider lets a trigger be sent this player's collider, as J22 does. The shield
    /// holder sits 2 units above the view, and J21 expects the buff pad to land on that holder's
    /// world position.
    /// </summary>
    static Player NewPlayer(float x = 0)
    {
        var p = Obj("Player", null, x).AddComponent<Player>();
        p.gameObject.AddComponent<BoxCollider2D>();
        var view = Obj("View", p.transform).AddComponent<HeroViewComp>();
        view.ShieldHolder = Obj("Shield", view.transform).transform;
        view.ShieldHolder.localPosition = new Vector3(0, 2, 0);
        return p;
    }

    /// <summary>
    /// Adding the hero to the battle manager's list is what makes it visible to the rank and bubble
    /// logic.
    /// </summary>
    static Hero NewHero(string name, float x)
    {
        var h = Obj(name, null, x).AddComponent<Hero>();
        SparkSingleton<ClientBattleManager>.Instance.addHero(h);
        return h;
    }

    [Fact]
    public void J15_MatchPanel_fills_bar_maps_avatars_and_counts_3_2_1_GO()
    {
        var menu = UI.popMenu<PVPPrepareMenu>("PVPPrepareMenu");
        // Fills map slot 1: the name goes to txtMap1, the sprite named Lava goes to imgMap1 and
        // the vote count 2 goes to txtVote1. ShowPlayer(3, ...) puts the HeroFire sprite in
        // imgAvatar3.
        menu.ShowMap(1, "熔岩城", "Lava", 2);
        menu.ShowPlayer(3, "HeroFire");
        Assert.Equal(new[] { "30", "120", "5000", "熔岩城", "2" },
            new[] { "txtHP", "txtDiamond", "txtGold", "txtMap1", "txtVote1" }.Select(n => Text(menu, n)));
        Assert.Equal("Lava", menu.gameObject.FindChild("imgMap1").GetComponent<UI2DSprite>().sprite2D.name);
        Assert.Equal("HeroFire", menu.gameObject.FindChild("imgAvatar3").GetComponent<UI2DSprite>().sprite2D.name);

        // StartCountDown(3000) is sampled after 0.5 s and then after each further second. The
        // label reads 3, 2, 1 and then GO!, and the finish callback runs once, at GO. The callback
        // count is appended to each sample, so "30" means label "3" with 0 calls.
        int finished = 0;
        menu.StartCountDown(3000, () => finished++);
        var label = menu.GetComponentInChildren<RaceStartCountDown>().GetComponent<UILabel>();
        var shown = new List<string>();
        for (int s = 0; s < 4; s++)
        {
            Engine.Step(s == 0 ? 0.5f : 1f);
            shown.Add(label.text + finished);
            // At every sample the label is partway through its fade, with alpha between 0.3 and
            // 0.7.
            Assert.InRange(label.alpha, 0.3f, 0.7f);
        }
        Assert.Equal(new[] { "30", "20", "10", "GO!1" }, shown);
    }

    [Fact]
    public void MatchPanel_countdown_takes_the_uLink_clock_in_PVP_ends_at_once_when_past_and_stops()
    {
        var menu = UI.popMenu<PVPPrepareMenu>("PVPPrepareMenu");
        // Outside PVP, a 1200 ms target is compared with the 1.5 s already stepped. It is already
        // past, so the callback runs before StartCountDown returns.
        Engine.Step(1.5f);
        int finished = 0;
        menu.StartCountDown(1200, () => finished++);
        Assert.Equal(1, finished);

        // With IsPVE false the target is read against uLink.Network.timeInMillis. A target 10 ms
        // in the past finishes at once. A target 2500 ms ahead shows "2" after 0.5 s, when 2 s are
        // left.
        SparkSingleton<ClientBattleManager>.Instance.IsPVE = false;
        menu.StartCountDown(uLink.Network.timeInMillis - 10, () => finished++);
        Assert.Equal(2, finished);
        menu.StartCountDown(uLink.Network.timeInMillis + 2500, () => finished++);
        Engine.Step(0.5f);
        Assert.Equal("2", menu.GetComponentInChildren<RaceStartCountDown>().GetComponent<UILabel>().text);

        // Stopping cancels the pending callback and empties the label, even though 3 s more would
        // have passed the end.
        menu.StopCountDown();
        Engine.Step(3f);
        Assert.Equal(2, finished);
        Assert.Equal("", menu.GetComponentInChildren<RaceStartCountDown>().GetComponent<UILabel>().text);
    }

    [Fact]
    public void J16_FinishMenu_returns_to_main_menu_and_disconnects()
    {
        // A real server on loopback port 7100 lets the test check from the server side that the
        // client left.
        var server = new GameObject("Server").AddComponent<SparkServer>();
        Spark.SparkLog.EnableLog = true;   // SparkServer.Awake turns it off
        var left = new List<int>();
        server.PlayerDisconnectHandler = p => left.Add(p.id);
        server.createServer(7100, 4);
        RMDEMO_Client.Instance.ConnectServer(new IPEndPoint(IPAddress.Loopback, 7100), "", HeroView.HeroFire, 1);
        UI.popMenu<BattleMenuLogic>("BattleMenu");
        var menu = UI.popMenu<RMDEMO_finishMenuLogic>("RMDEMO_finishMenu");
        Assert.True(new Vector3(720, 1280, 1) == menu.transform.Find("mask").GetComponent<BoxCollider>().size);

        // One click on Next and one frame close this menu and the battle menu, and open
        // MainMenuLogic3. They also load the Client_Empty scene and remove the SparkClient
        // component. The server's disconnect handler records exactly one id.
        NGUIHost.Click(menu.transform.Find("btnNext").gameObject);
        Engine.Frame();
        // Unity overloads == so that a destroyed object compares equal to null. Assert.Null would
        // check the raw C# reference instead.
        Assert.True(menu == null);
        Assert.Null(UI.getMenu<BattleMenuLogic>());
        Assert.NotNull(UI.getMenu<MainMenuLogic3>());
        Assert.Equal("Client_Empty", SceneManager.GetActiveScene().name);
        Assert.Null(RMDEMO_Client.Instance.GetComponent<SparkClient>());
        Assert.Single(left);   // the server heard the client leave
    }

    [Fact]
    public void J17_DebugMenu_gives_the_pressed_prop_to_the_player()
    {
        var player = NewPlayer();
        var menu = UI.popMenu<DebugMenuLogic>("DebugMenu");
        var button = menu.transform.Find("propMenu/1010").gameObject;
        // A release alone gives nothing; only the press-down puts a prop in slot 0. The button is
        // named after prop id 1010, and the prop created is a propMissile1 with that id.
        NGUIHost.Press(button, false);
        Assert.Null(player.CurrentProp[0]);
        NGUIHost.Press(button, true);
        Assert.IsType<propMissile1>(player.CurrentProp[0]);
        Assert.Equal(1010, player.CurrentProp[0].propId);
    }

    [Fact]
    public void J18_BattleTipMenu_slides_tips_in_and_out()
    {
        var tips = UI.popMenu<BattleTipMenuLogic>("BattleTipMenu");
        // Both sliders start hidden and appear only once tips are shown.
        Assert.False(tips.skillSlider.gameObject.activeSelf || tips.StaSlider.gameObject.activeSelf);
        tips.ShowItemTip("导弹");
        tips.ShowSkillTip("技能");
        tips.ShowStaTip("体力");
        // After 0.4 s each tip is at its shown position and at full scale, and the item effect and
        // both sliders are active.
        Engine.Step(0.4f);
        Assert.Equal("导弹|技能|体力", tips.itemTip.text + "|" + tips.skillTip.text + "|" + tips.StaTip.text);
        Assert.True(tips.itemTip.transform.localPosition == new Vector3(100, 137, 0));
        Assert.True(tips.skillTip.transform.localPosition == new Vector3(114, -82, 0));
        Assert.True(tips.StaTip.transform.localPosition == new Vector3(63, -120, 0));
        Assert.True(tips.StaTip.transform.localScale == Vector3.one);
        Assert.True(tips.itemEffect.gameObject.activeSelf && tips.skillSlider.gameObject.activeSelf && tips.StaSlider.gameObject.activeSelf);

        // The skill effect is shown just before the hide calls, to prove that hiding also turns it
        // off.
        tips.ShowSkillEffect();
        tips.HideItemTip();
        tips.HideSkillTip();
        tips.HideStaTip();
        Engine.Step(0.4f);
        foreach (var tip in new[] { tips.itemTip, tips.skillTip, tips.StaTip })
            Assert.True(tip.transform.localPosition == Vector3.zero && tip.transform.localScale == Vector3.zero);
        Assert.False(tips.itemEffect.gameObject.activeSelf || tips.skillEffect.gameObject.activeSelf
            || tips.skillSlider.gameObject.activeSelf || tips.StaSlider.gameObject.activeSelf);
    }

    [Fact]
    public void J19_BattlePanelText_shows_damage_and_coloured_names()
    {
        // The robot at x = 7 is the object the damage text is expected to follow.
        var robot = Obj("Robot", null, 7);
        var damage = Obj("Damage").AddComponent<BattlePanelTextFollow>();
        var dmgLabel = Label("lbl", damage.transform);
        // One frame lets the follower start before its static Instance is used.
        Engine.Frame();
        // A value without a leading minus is not displayed; only "-15" turns the label on, after a
        // frame.
        BattlePanelTextFollow.Instance.DisPlayLable(robot, "15");
        Assert.False(dmgLabel.gameObject.activeSelf);
        BattlePanelTextFollow.Instance.DisPlayLable(robot, "-15");
        Engine.Frame();
        Assert.True(dmgLabel.gameObject.activeSelf && dmgLabel.text == "-15");
        // The follower moves its own transform to the target's x, which is 7.
        Assert.Equal(7f, damage.transform.position.x);
        // After 1.5 s the damage label has hidden itself.
        Engine.Step(1.5f);
        Assert.False(dmgLabel.gameObject.activeSelf);

        var player = NewPlayer(3);
        var names = Obj("Name").AddComponent<BattlePanelTextNameFollow>();
        var nameLabel = Label("lbl", names.transform, false);
        // Passing the Player as the third argument shows the name in pure green (0, 1, 0), and the
        // name widget moves to the player's x of 3.
        names.DisPlayLable(player.gameObject, "跑者", player);
        Engine.Frame();
        Assert.True(nameLabel.gameObject.activeSelf && nameLabel.text == "跑者" && nameLabel.color == new Color(0f, 1f, 0f));
        Assert.Equal(3f, names.transform.position.x);
    }

    [Fact]
    public void J20_RankPad_shows_the_live_race_position()
    {
        // startRank is set on the PVE level config before any hero is ranked.
        SparkSingleton<PVELevelConfig>.Instance.startRank = 4;
        var me = NewHero("Me", 5);
        NewHero("A", 0);
        NewHero("B", 3);
        NewHero("C", 10);
        var pad = Obj("RankPad").AddComponent<RankPad>();
        pad.rank = Label("rank", pad.transform);
        pad.hero = me;
        pad.Target = me.transform;
        // Rank comes from x order among the registered heroes. At x = 5 only C at x = 10 is ahead,
        // so the rank is 2. At x = 11 no hero is ahead, so it is 1.
        Engine.Frame();
        Assert.Equal("2", pad.rank.text);
        me.transform.position = new Vector3(11, 0, 0);
        Engine.Step(0.5f);
        Assert.Equal("1", pad.rank.text);
        // Once the hero is inactive, moving it back to x = 0 does not change the shown rank.
        me.gameObject.SetActive(false);
        Engine.Frame();
        me.transform.position = Vector3.zero;
        Engine.Step(1f);
        Assert.Equal("1", pad.rank.text);
    }

    [Fact]
    public void J21_BuffEffectPad_shows_text_and_icons_over_the_player()
    {
        var player = NewPlayer(4);
        var pad = Obj("BuffPad").AddComponent<BuffEffectPad>();
        pad.des = Label("des", pad.transform);
        // The fade is attached disabled, so any fade seen comes from the pad itself. After 3.1 s
        // the text has risen to y = 40 with alpha 0.
        var fade = pad.des.gameObject.AddComponent<TweenAlpha>();
        fade.to = 0f;
        fade.duration = 1.5f;
        fade.enabled = false;
        pad.imgHolder = Obj("imgs", pad.transform);
        Obj("img1", pad.imgHolder.transform).AddComponent<UI2DSprite>();
        Obj("img2", pad.imgHolder.transform).AddComponent<UI2DSprite>();
        Label("text", pad.imgHolder.transform);
        Engine.Frame();

        pad.PostEvent(EvtType.OnBuffEffectAddText, "OnBuffEffectAddText", "+20%攻击");
        Engine.Frame();
        Assert.True(pad.des.gameObject.activeSelf && !pad.imgHolder.activeSelf && pad.des.text == "+20%攻击");
        // The player stands at x = 4 and its shield holder sits 2 units up, so the pad must be at
        // world (4, 2, 0).
        Assert.True(pad.transform.position == player.currentView.ShieldHolder.position);
        Engine.Step(3.1f);
        Assert.True(pad.des.transform.localPosition == new Vector3(0, 40, 0));
        Assert.Equal(0f, pad.des.alpha);

        // An icon event hides the text, resets its alpha to 1 and shows the image holder.
        // SpeedDown fills img1, img2 and the text child in that order.
        pad.PostEvent(EvtType.OnBuffEffectAddIcon, "OnBuffEffectAddIcon", (int)BuffEffectPad.BuffEffectIcon.SpeedDown);
        Assert.True(!pad.des.gameObject.activeSelf && pad.imgHolder.activeSelf);
        Assert.Equal(1f, pad.des.alpha);
        Assert.Equal("speedDown|down|-移动速度", string.Join("|",
            pad.imgHolder.GetComponentsInChildren<UI2DSprite>().Select(s => s.sprite2D.name))
            + "|" + Text(pad.imgHolder.transform, "text"));
    }

    [Fact]
    public void J22_AIBubble_shows_a_random_line_and_a_trigger_forces_one()
    {
        var ai = NewHero("Robot1", 2);
        var dlg = UI.popMenu("AIBubbleDialog", false).GetComponent<AIBubbleDialog>();
        var calls = new List<bool>();
        // Property 100 produces a bubble here. The second test shows that Property 0 stays silent
        // even when CanShowDialog allows it. The string "0, 2" gives the line indices this AI may
        // say.
        dlg.Property = 100;
        dlg.DurationTime = 1;
        dlg.ShowDialog = calls.Add;
        dlg.Init(ai, "0, 2", 0);
        var txt = dlg.transform.Find("txt").gameObject;
        // ShowDialog(true) is reported within 0.6 s. The text may take up to 250 more frames to
        // appear, and it is one of the two lines for indices 0 and 2.
        Engine.Step(0.6f);
        Assert.Equal(new[] { true }, calls);
        for (int f = 0; f < 250 && !txt.activeSelf; f++) Engine.Frame();
        Assert.Contains(txt.GetComponent<UILabel>().text, new[] { "加油！", "你追不上我的～" });
        // After the 1 s duration the text hides and ShowDialog(false) is reported.
        Engine.Step(1.1f);
        Assert.False(txt.activeSelf);
        Assert.Equal(new[] { true, false }, calls);

        var player = NewPlayer();
        var trig = Obj("Trig").AddComponent<TrigToBubbleDialog>();
        trig.DialogIndex = "1";
        trig.DialogLastTime = 2;
        trig.gameObject.SendMessage("OnTriggerEnter2D", player.GetComponent<Collider2D>());
        var forced = UnityEngine.Object.FindObjectsOfType<AIBubbleDialog>().Single(d => d.Target == player.transform);
        Assert.Equal("看我的导弹！", Text(forced, "txt"));
        Engine.Step(2.1f);
        Assert.False(forced.transform.Find("txt").gameObject.activeSelf);
        Assert.False(forced.CanShowDialog());
        UnityEngine.Object.Destroy(trig.gameObject);
        Engine.Step(0.1f);
        Assert.True(forced == null);
    }

    [Fact]
    public void AIBubble_stays_silent_when_unlucky_or_not_allowed()
    {
        var ai = NewHero("Robot1", 2);
        foreach (var allowed in new[] { true, false })
        {
            var dlg = UI.popMenu("AIBubbleDialog", false).GetComponent<AIBubbleDialog>();
            var calls = new List<bool>();
            // The two cases are: allowed but unlucky (Property 0), and lucky but not allowed
            // (Property 100 with CanShowDialog false). Neither calls ShowDialog within 5 s.
            dlg.Property = allowed ? 0 : 100;
            dlg.ShowDialog = calls.Add;
            dlg.CanShowDialog = () => allowed;
            dlg.Init(ai, "0", 0);
            Engine.Step(5f);
            Assert.Empty(calls);
            Assert.False(dlg.transform.Find("txt").gameObject.activeSelf);
        }
    }

    [Fact]
    public void J23_BlackManTrackPad_points_to_the_offscreen_black_man()
    {
        // A camera is created before the pad runs, because the pad decides from the black man's
        // screen position.
        Obj("Camera").AddComponent<Camera>();
        NewPlayer();
        var pad = Obj("Track").AddComponent<BlackManTrackPad>();
        pad.holder = new[] { Obj("Left").transform, Obj("Right").transform };
        pad.m_Arrow = Obj("Arrow", pad.transform).transform;
        pad.blackMan = Obj("BlackMan", null, -700).transform;
        // With the black man at x = -700, the pad sits under holder[0] at full scale and the arrow
        // is unrotated. At x = 0 the pad is hidden with zero scale. At x = +700 it moves under
        // holder[1] and the arrow is turned 180°.
        Engine.Frame();
        Assert.True(pad.transform.parent == pad.holder[0] && pad.transform.localScale == Vector3.one);
        Assert.True(pad.m_Arrow.rotation == Quaternion.Euler(0, 0, 0));
        pad.blackMan.position = Vector3.zero;
        Engine.Frame();
        Assert.True(pad.transform.localScale == Vector3.zero);
        pad.blackMan.position = new Vector3(700, 0, 0);
        Engine.Frame();
        Assert.True(pad.transform.parent == pad.holder[1] && pad.transform.localScale == Vector3.one);
        Assert.True(pad.m_Arrow.rotation == Quaternion.Euler(0, 0, 180));
    }

    [Fact]
    public void J24_MenuSliderBar_fills_and_lerps_with_its_label()
    {
        var bar = Obj("Bar");
        var slider = bar.AddComponent<UISlider>();
        var ctl = bar.AddComponent<MenuSliderBarControl>();
        ctl.notifiyObj = Label("lbl", bar.transform).gameObject;
        // InitValue(4, 8, ..., true) animates to 4 / 8 = 0.5. The bar is partway, between 0.2 and
        // 0.3, at 0.5 s, and exactly 0.5 by 1.1 s.
        ctl.InitValue(4, 8, "4/8", true);
        Engine.Step(0.5f);
        Assert.InRange(slider.value, 0.2f, 0.3f);
        Engine.Step(0.6f);
        Assert.Equal(0.5f, slider.value);
        // LerpValue to 0.75 with base 8 and ValueByBase writes the label as 0.75 × 8 = 6 over 8,
        // giving "6/8". It finishes within 0.6 s.
        ctl.StartCoroutine(ctl.LerpValue(0.75f, 8, MenuSliderBarControl.NotifyTextType.ValueByBase, 2));
        Engine.Step(0.6f);
        Assert.Equal(0.75f, slider.value);
        Assert.Equal("6/8", Text(bar.transform, "lbl"));
    }

    [Fact]
    public void MenuSliderBar_clamps_sets_at_once_and_lerps_down()
    {
        var bar = Obj("Bar");
        var slider = bar.AddComponent<UISlider>();
        var ctl = bar.AddComponent<MenuSliderBarControl>();
        ctl.notifiyObj = Label("lbl", bar.transform).gameObject;
        // 12 over a base of 8 clamps to 1, and passing false sets the value at once with no
        // animation.
        ctl.InitValue(12, 8, "max", false);
        Assert.Equal(1f, slider.value);
        // Lerping down from 1 to 0.25 is between 0.5 and 0.75 at 0.5 s and done by 1.1 s. The
        // label reads 0.25 × 8 = 2, giving "2/8".
        ctl.StartCoroutine(ctl.LerpValue(0.25f, 8, MenuSliderBarControl.NotifyTextType.ValueByBase, 1));
        Engine.Step(0.5f);
        Assert.InRange(slider.value, 0.5f, 0.75f);
        Engine.Step(0.6f);
        Assert.Equal(0.25f, slider.value);
        Assert.Equal("2/8", Text(bar.transform, "lbl"));
    }

    [Fact]
    public void J25_Pressing_an_item_shows_its_info()
    {
        var tipBar = Obj("InfoBar");
        var info = tipBar.AddComponent<InfoTipsBar>();
        info.nameLabel = Label("name", tipBar.transform);
        info.desLabel = Label("des", tipBar.transform);
        tipBar.SetActive(false);
        var item = Obj("Item").AddComponent<TouchGetItemInfo>();
        item.itemId = 10004;
        item.informationBar = tipBar;
        // Pressing down activates the inactive bar and fills it with item 10004's name and
        // description. Releasing hides the bar again.
        NGUIHost.Press(item.gameObject, true);
        Assert.True(tipBar.activeSelf);
        Assert.Equal("徽章|可在徽章商店兑换奖励", info.nameLabel.text + "|" + info.desLabel.text);
        NGUIHost.Press(item.gameObject, false);
        Assert.False(tipBar.activeSelf);

        var cell = Obj("Cell", null, 50).AddComponent<ShowItemInfoLogic>();
        // Pressing the cell creates an InfoPanelLogic at the cell's x of 50 and names it after
        // item 10001. On drag the panel follows the cell from 50 to 80. Release hides the panel,
        // and destroying the cell destroys the panel too.
        cell.Init(10001);
        NGUIHost.Press(cell.gameObject, true);
        var panel = UnityEngine.Object.FindObjectOfType<InfoPanelLogic>();
        Assert.Equal("钻石", panel.nameLabel.text);
        Assert.Equal(50f, panel.transform.position.x);
        cell.transform.position = new Vector3(80, 0, 0);
        cell.gameObject.SendMessage("OnDrag", Vector2.one);
        Assert.Equal(80f, panel.transform.position.x);
        NGUIHost.Press(cell.gameObject, false);
        Assert.False(panel.gameObject.activeSelf);
        UnityEngine.Object.Destroy(cell.gameObject);
        Engine.Step(0.1f);
        Assert.True(panel == null);
    }

    [Fact]
    public void J26_ShowHideToggle_button_toggles_the_named_child()
    {
        var panel = Obj("Panel");
        var detail = Obj("Detail", Obj("Sub", panel.transform).transform);
        var button = Obj("btnToggle");
        var toggle = button.AddComponent<ShowHideToggle>();
        toggle.targetParent = panel;
        // targetName is a path below targetParent. The detail starts active, so the first click
        // hides it and the second click shows it again.
        toggle.targetName = "Sub/Detail";
        button.AddComponent<UIButton>().onClick.Add(new EventDelegate(toggle, "toggleActive"));
        NGUIHost.Click(button);
        Assert.False(detail.activeSelf);
        NGUIHost.Click(button);
        Assert.True(detail.activeSelf);
    }
}
