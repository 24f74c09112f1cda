/*
 * Pops the game's menus through UIManager, clicks their buttons through NGUIHost and steps the
 * Engine. Tests then read labels, active flags and UserData to check what each menu showed and
 * changed. The constructor resets the Engine, the GameServer and the network and installs a fresh
 * UserData for player 7, so each test starts from the same account. Tests adjust gold, diamonds,
 * items or GameServer.Loot before opening a menu. Small helpers pop menus, read popup text,
 * collect trophy cells, build item lists and check whether a menu is still open after a frame.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using UnityEngine;
using URunWebAPI.Models;
using Xunit;

// J5-J14: the menus of issue 9, popped through UIManager and clicked through NGUIHost.
public class MenuTests
{
    public MenuTests()
    {
        Engine.Reset();
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-menus-" + Guid.NewGuid().ToString("N"));
        GameServer.Reset();
        uLink.Network.Disconnect();
        // Registration two days back and weekCheckStr 1 set up the week J05 checks: day 0 Got, day
        // 1 Miss, day 2 (today) CanGet, day 3 TomGet. currentHeroCfg 101 matches the one owned
        // hero and is the hero the tutorial match reports for player 7.
        UserData.Instance = new UserData { id = 7, name = "跑者", level = 3, bestLevel = 5,
            registerTime = ClientTime.Now.AddDays(-2).toUnixtimestamp(), weekCheckData = new WeekCheckData { weekCheckStr = 1 }, Items = new List<ItemData>(),
            currentHeroCfg = 101, Heroes = new List<HeroData> { new HeroData { configID = 101, level = 2, star = 1 } }, Pets = new List<PetData>() };
    }

    static T Pop<T>(string name) where T : MenuBase
    {
        return SparkSingleton<UIManager>.Instance.popMenu<T>(name);
    }

    [Fact]
    public void J05_ActivityMenu_builds_seven_days_with_button_states()
    {
        var menu = Pop<ActivityMenuLogic>("ActivityMenu");
        Engine.Step(1f);
        var days = menu.Grid.GetComponentsInChildren<MiniActivityMenuLogic>();
        Assert.Equal(7, days.Length);
        Assert.Equal("ActivityGetBtn2", days[2].CheckButton.name);
        // Labels are read in grid order, so the index is the day. The single missed day also shows
        // as MissCount "1".
        Assert.Equal(new[] { "Got", "Miss", "CanGet", "TomGet", "None", "None", "None" }, days.Select(d => d.stateLabel.text));
        Assert.True(days[2].CheckButton.gameObject.activeSelf);
        Assert.True(menu.MissCountList[0].gameObject.activeSelf && menu.MissCountList[0].text == "1");
        NGUIHost.Click(menu.SwitchButton[1].gameObject);
        Assert.True(menu.ContentList[1].gameObject.activeSelf && !menu.PosterList[0].gameObject.activeSelf);

        // today's reward is unclaimed; with the week check data not yet loaded there is nothing to check
        Assert.True(URunWebAPI.GameConfig.WeekRewardConfig.getTodayCheckable());
        UserData.Instance.weekCheckData = null;
        Assert.False(URunWebAPI.GameConfig.WeekRewardConfig.getTodayCheckable());
    }

    static string Popup(string menu)
    {
        // GameObject.Find returns only active objects, so the named popup has to be showing; its
        // text is read from the txt descendant.
        return GameObject.Find(menu).FindDescendant("txt").GetComponent<UILabel>().text;
    }

    [Fact]
    public void J06_ActivityMenu2_tabs_notice_tasks_and_cd_key()
    {
        // Two type-2 tasks, one at val 3 and one left at 0, become the progress labels "3" and
        // "0". With no type-3 task, the tab at index 4 stays hidden.
        UserData.Instance.ActiveTaskStatuses = new List<DailyTaskStatus> {
            new DailyTaskStatus { type = 2, task = 2001, val = 3 }, new DailyTaskStatus { type = 2, task = 2002 } };
        ActivityMenuLogic2.menindex = 0;
        // With ActivityManager's notice cleared, the notice layer is expected to show the
        // GameServer notice's description.
        ActivityManager.Instance.Notice = null;
        var menu = Pop<ActivityMenuLogic2>("ActivityMenu2");
        Engine.Frame();
        Assert.True(menu.LayerSign.activeSelf);
        Assert.False(menu.BtnTabs[4].activeSelf);   // no tasks of type 3
        Assert.Equal(GameServer.Notice.des, menu.LayerNotice.FindDescendant("desc").GetComponent<UILabel>().text);
        NGUIHost.Click(menu.BtnTabs[3]);
        Assert.True(menu.LayerTask.activeSelf);
        Assert.Equal(new[] { "3", "0" }, menu.TaskGridSmall.GetComponentsInChildren<TaskMenuItemLogic>().Select(t => t.progressLabel.text));
        NGUIHost.Click(menu.BtnTabs[6]);
        // The key with a dash is refused with a popup. URUN2016 is accepted and, after a frame,
        // opens CDKeyOpenBox showing the gift name.
        menu.TxtCDK.text = "URUN-2016";
        NGUIHost.Click(menu.BtnCDK.gameObject);
        Assert.Equal("请输入有效的CDKEY", Popup("CommonMenu"));
        menu.TxtCDK.text = "URUN2016";
        NGUIHost.Click(menu.BtnCDK.gameObject);
        Engine.Frame();
        Assert.Equal("新手礼包", SparkSingleton<UIManager>.Instance.getMenu<CDKeyOpenBoxLogic>().GiftName.text);
    }

    [Fact]
    public void J07_ShopMenu_shows_prices_and_switches_tabs()
    {
        var menu = Pop<ShopMenuLogic>("ShopMenu");
        Engine.Step(0.1f);
        var cells = menu.itemGrid.GetComponentsInChildren<UIShowCostItem>();
        // Five cost cells in order; cell 1's base and bonus labels join to "300+20".
        Assert.Equal(new[] { "￥6", "￥30", "￥98", "￥198", "￥488" }, cells.Select(c => c.costLabel.text));
        Assert.Equal("300+20", cells[1].getLabel.text + cells[1].addtionLabel.text);
        // heroCfgId is set before tab4 is clicked. The first of three tail items shows 0/300
        // progress, and only the tail title is shown.
        menu.heroCfgId = 100;
        NGUIHost.Click(menu.gameObject.FindDescendant("tab4"));
        Engine.Step(0.1f);
        var tails = menu.itemGrid.GetComponentsInChildren<UIShowTailItem>();
        Assert.Equal(3, tails.Length);
        Assert.Equal("雷哥竞技模式300胜解锁（0/300）", tails[0].unlockLabel.text);
        Assert.Equal(new[] { false, false, false, true }, new[] { menu.titleBuyDiamond, menu.titleBuyGold, menu.titleBuyHp, menu.titleBuyTail }.Select(t => t.activeSelf));
        NGUIHost.Click(menu.gameObject.FindDescendant("tab2"));
        Engine.Step(0.1f);
        // Tab 2 swaps the grid back to cost items, the last granting 225000, and the title
        // switches from tail to gold.
        Assert.Equal("225000", menu.itemGrid.GetComponentsInChildren<UIShowCostItem>().Last().getLabel.text);
        Assert.True(menu.titleBuyGold.activeSelf && !menu.titleBuyTail.activeSelf);
    }

    static UIShowItemInfo[] Trophies()
    {
        // Reads the cells of the open TrophiesMenuLogic; if getMenu returns null, this throws a
        // NullReferenceException.
        return SparkSingleton<UIManager>.Instance.getMenu<TrophiesMenuLogic>().sv.GetComponentsInChildren<UIShowItemInfo>();
    }

    [Fact]
    public void J08_TokenShop_lists_items_and_draws_for_500_tokens()
    {
        // A 500-token draw yielding 300 gold: tokens go from 600 to 100, gold from 1000 to 1300,
        // and the token label follows.
        UserData.Instance.SetItemNum(BagItem.TOKEN, 600);
        UserData.Instance.gold = 1000;
        GameServer.Loot = Bag(BagItem.GOLD, 300);
        var menu = Pop<TokenShopMenuLogic>("TokenShopMenu");
        Engine.Step(0.1f);
        Assert.Equal("600", menu.tokenNum.text);
        Assert.Equal(new[] { "200", "400", "300", "1000", "500" }, menu.grid.GetComponentsInChildren<UIShowTokenCostItem>().Select(c => c.priceLabel.text));
        NGUIHost.Click(menu.gameObject.FindDescendant("btnLucky"));
        Engine.Step(1.5f);
        Assert.Equal(BagItem.GOLD, Trophies().Single().itemID);
        Assert.Equal(new[] { 100, 1300 }, new[] { UserData.Instance.GetItemNum(BagItem.TOKEN), UserData.Instance.gold });
        Assert.Equal("100", menu.tokenNum.text);
    }

    [Fact]
    public void J09_TreasureGet_buys_once_with_a_ticket_and_ten_times_with_diamonds()
    {
        UserData.Instance.diamond = 500;
        UserData.Instance.gold = 1000;
        UserData.Instance.SetItemNum(BagItem.OPEN_TREASURE_BOX, 1);
        GameServer.Loot = Bag(BagItem.GOLD, 300);
        var box = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Client/UI720/TreasureGet")).GetComponent<TreasureGetLogic>();
        Engine.Frame();
        // With one ticket, txt4 shows the ticket count and txt is hidden; once the ticket is
        // spent, the two swap.
        Assert.Equal("1", box.Once.FindChild("txt4").GetComponent<UILabel>().text);
        Assert.False(box.Once.FindChild("txt").activeSelf);
        NGUIHost.Click(box.Once);
        Engine.Step(0.1f);
        // The single draw spends the ticket, not diamonds: diamonds stay 500, tickets drop to 0
        // and gold gains one loot of 300.
        Assert.Equal(new[] { 500, 0, 1300 }, new[] { UserData.Instance.diamond, UserData.Instance.GetItemNum(BagItem.OPEN_TREASURE_BOX), UserData.Instance.gold });
        Assert.True(box.Once.FindChild("txt").activeSelf && !box.Once.FindChild("txt4").activeSelf);
        Assert.Single(Trophies());
        // Ten draws cost diamonds: 500 - 450 = 50. Ten loots of 300 raise gold from 1300 to 4300,
        // and no diamond item appears among the trophies.
        NGUIHost.Click(box.Tenth);
        Engine.Step(0.1f);
        Assert.Equal(new[] { 50, 4300 }, new[] { UserData.Instance.diamond, UserData.Instance.gold });
        Assert.DoesNotContain(Trophies(), t => t.itemID == BagItem.DIAMOND);

        // a ticket draw that wins two tickets: one spent, two won
        GameServer.Loot = Bag(BagItem.OPEN_TREASURE_BOX, 2);
        // Ticket balance: 1, minus 1 spent, plus 2 won, gives 2.
        UserData.Instance.SetItemNum(BagItem.OPEN_TREASURE_BOX, 1);
        NGUIHost.Click(box.Once);
        Engine.Step(0.1f);
        Assert.Equal(2, UserData.Instance.GetItemNum(BagItem.OPEN_TREASURE_BOX));
    }

    static List<BagItem> Bag(params int[] idQty)
    {
        var l = new List<BagItem>();
        for (int i = 0; i < idQty.Length; i += 2)
            l.Add(new BagItem { id = idQty[i], quantity = idQty[i + 1] });
        return l;
    }

    [Fact]
    public void J10_Trophies_lay_out_items_and_equips_from_a_box()
    {
        var menu = Pop<TrophiesMenuLogic>("PveTrophiesMenu");
        // Runs as a coroutine with seven items and one equip, eight cells in all.
        menu.StartCoroutine(menu.setTrophies(Bag(10000, 500, 10001, 20, 10004, 50, 10008, 5, 10011, 1, 10012, 2, 34010, 3),
            new List<EquipData> { new EquipData { equip = 101 } }, 1, true, 1));
        // At 3.1 s the box-opening menu is up but cells are still being revealed, so confirm is
        // hidden; 3 s later all are out.
        Engine.Step(3.1f);
        Assert.NotNull(SparkSingleton<UIManager>.Instance.getMenu<MiskResautOpenBox>());
        Assert.False(menu.comfiBtn.activeSelf);   // revealed 0.3 s apart
        Engine.Step(3f);
        var cells = Trophies();
        // The eight cells split five in the first grid and three in the second.
        Assert.Equal(new[] { 5, 3 }, new[] { menu.TrophyGrid, menu.TrophyGrid2 }.Select(g => g.GetComponentsInChildren<UIShowItemInfo>().Length));
        Assert.Equal(40101, cells[0].itemID);
        var card = cells.Single(c => c.itemID == 34010).gameObject;
        Assert.Equal("导弹卡（3天）", card.FindChild("name").GetComponent<UILabel>().text);
        // Only the card's cell shows the spark; cells[1] does not.
        Assert.True(card.FindChild("spark").activeSelf && !cells[1].gameObject.FindChild("spark").activeSelf);
        Assert.True(menu.comfiBtn.activeSelf);
        NGUIHost.Click(menu.comfiBtn);
        Engine.Frame();
        // Confirm ends the event and closes the box-opening menu.
        Assert.True(menu.IsEventFinished(null));
        Assert.Null(SparkSingleton<UIManager>.Instance.getMenu<MiskResautOpenBox>());

        // four equips and four items are laid out as eight, in two rows
        var level = Pop<TrophiesMenuLogic>("PveTrophiesMenu");
        level.setTrophies(Bag(10000, 500, 10001, 20, 10004, 50, 10008, 5),
            Enumerable.Range(0, 4).Select(i => new EquipData { equip = 101 }).ToList(), 1);
        // The split is again 5 and 3, and itemBg stays hidden.
        Assert.Equal(new[] { 5, 3 }, new[] { level.TrophyGrid, level.TrophyGrid2 }.Select(g => g.GetComponentsInChildren<UIShowItemInfo>().Length));
        Assert.False(level.itemBg.activeSelf);
    }

    static bool Open<T>() where T : MenuBase
    {
        // The frame lets a close issued earlier finish before the lookup, so a closed menu reads
        // as not open.
        Engine.Frame();
        return SparkSingleton<UIManager>.Instance.getMenu<T>() != null;
    }

    [Fact]
    public void J11_small_popups_show_what_they_are_given_and_close()
    {
        // The static list is read when the menu pops, and btnSure is expected to clear it to null
        // as the menu closes.
        SignAwardMenu.allItem = Bag(10000, 500, 10001, 20);
        var sign = Pop<SignAwardMenu>("SignAwardMenu");
        Assert.Equal(new[] { "金币x500", "钻石x20" }, sign.itemGrid.GetComponentsInChildren<UIShowSignAwardGet>().Select(c => c.nameLabel.text + c.numLabel.text));
        NGUIHost.Click(sign.gameObject.FindDescendant("btnSure"));
        Assert.True(SignAwardMenu.allItem == null && !Open<SignAwardMenu>());

        var gift = Pop<CDKeyOpenBoxLogic>("CDKeyOpenBox");
        gift.Init("豪华礼包");
        Assert.Equal("豪华礼包", gift.GiftName.text);
        NGUIHost.Click(gift.gameObject.FindDescendant("btnConfirm"));
        NGUIHost.Click(Pop<RecastLearningMenuLogic>("RecastLearningMenu").gameObject.FindDescendant("btnConfirm"));
        Assert.False(Open<CDKeyOpenBoxLogic>() || Open<RecastLearningMenuLogic>());

        int chosen = -1;
        var buy = Pop<BuyPropConfirmMenuLogic>("BuyPropConfirmMenu");
        // The callback receives the chosen option's index. Picking Items[1] and confirming should
        // pass 1 and close the menu.
        buy.Init(1010, i => chosen = i);
        Engine.Frame();
        Assert.Equal("7天60", buy.Items[1].gameObject.FindChild("txtTime").GetComponent<UILabel>().text
            + buy.Items[1].gameObject.FindDescendant("txtNumber").GetComponent<UILabel>().text);
        NGUIHost.Click(buy.Items[1].gameObject);
        NGUIHost.Click(buy.gameObject.FindDescendant("btnConfirm"));
        Assert.True(chosen == 1 && !Open<BuyPropConfirmMenuLogic>());
    }

    [Fact]
    public void J12_RankMenu_shows_four_boards_global_and_friends()
    {
        // All five cached rank lists are cleared so the menu loads every board afresh.
        PlayerRankManager.BlackManRankGroupList = PlayerRankManager.rankGroupList = PlayerRankManager.DiamondRankGroupList =
            PlayerRankManager.GoldRankGroupList = PlayerRankManager.FriendGroupList = null;
        UserData.Instance.pvpPoint = 250;
        var menu = Pop<RankMenuLogic>("RankMenu");
        // Each read steps 0.3 s so the rows have loaded, then joins name and value per row.
        Func<string[]> rows = () => { Engine.Step(0.3f); return menu.GridSmall.GetComponentsInChildren<RankMenuItemLogic>().Select(r => r.nameLabel.text + r.valueLabel.text).ToArray(); };
        Assert.Equal(new[] { "追风少年55", "飞毛腿30", "小旋风12", "夜行侠8", "跑者0" }, rows());
        NGUIHost.Click(menu.TabBtns[1].gameObject);
        Assert.Equal(new[] { "小旋风300", "跑者250", "夜行侠210", "飞毛腿120", "追风少年80" }, rows());
        // With pvpPoint 250, the player ranks second on this board, between 300 and 210, and the
        // self row shows rank 2, the name and 250.
        Assert.Equal("2跑者250", menu.SelfItem.rankLabel.text + menu.SelfItem.nameLabel.text + menu.SelfItem.valueLabel.text);
        // The friends filter keeps three of the five rows.
        NGUIHost.Click(menu.gameObject.FindDescendant("btnShowFriend"));
        Assert.Equal(new[] { "小旋风300", "跑者250", "夜行侠210" }, rows());
        NGUIHost.Click(menu.TabBtns[2].gameObject);
        Assert.Equal(new[] { "小旋风1500", "夜行侠600", "跑者0" }, rows());
    }

    [Fact]
    public void J13_ChallengeTaskMenu_lists_the_floor_tasks()
    {
        // At MistInfo stage 2 the menu is expected to list three tasks, and the HP cost label
        // shows the player's hp of 42.
        UserData.Instance.MistInfo = new MistInfo { stage = 2 };
        UserData.Instance.hp = 42;
        var menu = Pop<ChallengeTaskMenu>("ChallengeTaskMenu");
        Assert.Equal(new[] { "101:55", "104:5", "103:0" }, menu.mTaskGrid.GetComponentsInChildren<UIShowMistTaskInfo>().Select(t => t.taskLabel.text + ":" + t.valueLabel.text));
        Assert.Equal("42", menu.mCostHp.text);
        NGUIHost.Click(menu.gameObject.FindDescendant("btnClose"));
        Assert.False(Open<ChallengeTaskMenu>());
    }

    static AccountWaitInfo Racer(uint id, string name, int spawn)
    {
        // Spawn indices 1 and 2 make black men; 3 and above do not.
        return new AccountWaitInfo { id = id, name = name, SpwanIndex = spawn, isBalckMan = spawn < 3 };
    }

    [Fact]
    public void J14_BlackManMatching_joins_a_PVP_room_rolls_the_dice_and_preloads()
    {
        // A local uLink server on port 7300 matches the loopback endpoint later passed to
        // onStartMatch.
        uLink.Network.InitializeServer(4, 7300);
        LobbyClientListener.levelName = "PVP";
        var menu = Pop<BlackManMatchingMenu>("BlackManMatchingMenu");
        Assert.Equal(6, PVPPrepareMenu.selectedPVPType);
        Engine.Step(2.05f);
        // Popping the menu switched the PVP type to 6, and after 2.05 s the countdown label reads
        // 2.
        Assert.Equal("2", menu.time.text);
        var lobby = UnityEngine.Object.FindObjectOfType<LobbyClientListener>();
        // Four room members: player 7 at spawn 3 and three others. Once the room is filled, the
        // back button is destroyed and the loading text shows.
        lobby.onRoomPlayerChange(new[] { Racer(1001, "飞毛腿", 1), Racer(7, "跑者", 3), Racer(1003, "追风少年", 2), Racer(1004, "夜行侠", 4) });
        Engine.Frame();
        Assert.True(menu.BackButton == null);
        Assert.Equal("比赛场景加载中.", menu.time.transform.parent.GetComponent<UILabel>().text);
        lobby.onStartMatch(new IPEndPoint(IPAddress.Loopback, 7300), 5);
        Engine.Frame();
        // Slot 0 belongs to the player; the others follow in the order they were sent.
        Assert.Equal(new[] { "飞毛腿", "追风少年", "夜行侠" }, menu.itemInfos.Skip(1).Select(i => i.nameLabel.text));
        Assert.True(menu.diceObj.activeSelf);
        Engine.Step(3f);
        var eye = menu.GetComponentsInChildren<TweenPosition>().Single(t => t.transform.parent == menu.transform);
        Assert.True(eye.transform.localPosition == menu.eightPoint[0].localPosition);
        // The sprite names are spawn indices. The eye stops on eightPoint[0] showing the player's
        // 3, and the other points show 1, 2 and 4.
        Assert.Equal(new[] { "3", "1", "2", "4" }, new[] { eye.transform }.Concat(menu.eightPoint.Skip(1)).Select(p => p.GetComponentInChildren<UI2DSprite>().sprite2D.name));
        Assert.Equal("100%", menu.itemInfos[0].percentLabel.text);
        Assert.Equal(1f, RMDEMO_Client.Instance.loadProgress);
        // Player 1003 is the second of the others, so its progress lands in slot 2, and 0.4 shows
        // as 40%.
        RMDEMO_Client.Instance.onPlayerProgress(1003, 0.4f);
        Assert.Equal("40%", menu.itemInfos[2].percentLabel.text);
    }

    [Fact]
    public void J14_tutorial_level_fakes_a_match_with_three_AIs_and_loads_the_level()
    {
        // isForceGuide is set on the loaded prefab, so the instance popped next starts in guide
        // mode.
        Resources.Load<GameObject>("Client/UI720/BlackManMatchingMenu").GetComponent<BlackManMatchingMenu>().isForceGuide = true;
        BlackManMatchingMenu.PVELevelName = "Teach_0_2";
        var menu = Pop<BlackManMatchingMenu>("BlackManMatchingMenu");
        // By 10.1 s the fake match holds the player at spawn 5 with hero 101 and AIs 1 to 3 at
        // spawns 1, 3 and 4. All AIs use hero 100 and pet 550, and only the one at spawn 1 is a
        // black man.
        Engine.Step(10.1f);
        var cbm = SparkSingleton<ClientBattleManager>.Instance;
        Assert.Equal(new[] { 5, 101 }, new[] { cbm.GetHeroInfoById(7).SpwanIndex, cbm.GetHeroInfoById(7).heroCfg });
        var ais = new[] { 1, 2, 3 }.Select(cbm.GetHeroInfoById).ToArray();
        Assert.Equal(new[] { 1, 3, 4 }, ais.Select(a => a.SpwanIndex).OrderBy(x => x));
        Assert.All(ais, a => Assert.True(a.isAI && a.heroCfg == 100 && a.petCfg == 550 && a.isBalckMan == (a.SpwanIndex == 1)));
        Assert.Equal("跑者", menu.itemInfos[0].nameLabel.text);
        // 4 s later the Teach_0_2 scene is active with the player at 100%, and 10 s after that the
        // menu has closed.
        Engine.Step(4f);
        Assert.Equal("Teach_0_2", UnityEngine.SceneManagement.SceneManager.GetActiveScene().name);
        Assert.Equal("100%", menu.itemInfos[0].percentLabel.text);
        Engine.Step(10f);
        Assert.False(Open<BlackManMatchingMenu>());
    }

    [Fact]
    public void Refusals_pop_their_messages()
    {
        // Marking URUN2016 as used makes the key J06 accepts be refused. Confirming the popup
        // clears the input field.
        GameServer.UsedCDKeys.Add("URUN2016");
        ActivityMenuLogic2.menindex = 6;
        var act = Pop<ActivityMenuLogic2>("ActivityMenu2");
        act.TxtCDK.text = "URUN2016";
        NGUIHost.Click(act.BtnCDK.gameObject);
        Engine.Frame();
        Assert.Equal("该CDKEY已被使用", Popup("CommonMenu"));
        NGUIHost.Click(GameObject.Find("CommonMenu").FindDescendant("btnConfirm"));
        Engine.Frame();
        Assert.Equal("", act.TxtCDK.text);

        // 499 tokens is one short of the 500-token draw, so it is refused and no gift box opens.
        UserData.Instance.SetItemNum(BagItem.TOKEN, 499);
        var shop = Pop<TokenShopMenuLogic>("TokenShopMenu");
        NGUIHost.Click(shop.gameObject.FindDescendant("btnLucky"));
        Assert.Equal("徽章不足", Popup("CommonMenu"));
        Assert.False(Open<GiftBoxMenuLogic>());

        // 449 diamonds is one short of the 450 a ten-draw costs. The refusal shows in FloatingBar,
        // diamonds stay at 449 and no trophies menu opens.
        UserData.Instance.diamond = 449;
        var box = UnityEngine.Object.Instantiate(Resources.Load<GameObject>("Client/UI720/TreasureGet")).GetComponent<TreasureGetLogic>();
        Engine.Frame();
        NGUIHost.Click(box.Tenth);
        Engine.Step(0.1f);
        Assert.Equal("钻石不足", Popup("FloatingBar"));
        Assert.True(UserData.Instance.diamond == 449 && !Open<TrophiesMenuLogic>());
    }
}
