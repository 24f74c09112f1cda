/*
 * Checks that the game's config tables and cached user settings load from their files, answer
 * lookups and survive a save and reload. The constructor resets the engine with a fresh data
 * folder. It also clears the static caches of UserConfig and BattleTipConfig by reflection, so
 * each test reads them anew. Each test then queries tables or changes and saves values, clears a
 * cache again with Forget, and checks what the next Instance returns.
 */
using System;
using System.Collections;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine;
using URunWebAPI.GameConfig;
using Xunit;

public class ConfigTests
{
    public ConfigTests()
    {
        Engine.Reset();
        Engine.DataPath = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "urun-config-" + Guid.NewGuid().ToString("N"))).FullName;
        uLink.Network.Disconnect();
        // the game starts afresh: the cached settings and tips are read again (tips from this data folder)
        Forget(typeof(UserConfig), "instance", null);
        Forget(typeof(BattleTipConfig), "instance", null);
        Forget(typeof(BattleTipConfig), "filePath", Application.persistentDataPath + "/battleTips");
    }

    /// <summary>
    /// Writes a private static field by name. GetField returns null for a wrong name, and SetValue
    /// on that null then throws NullReferenceException.
    /// </summary>
    static void Forget(Type t, string field, object value) =>
        t.GetField(field, BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, value);

    [Fact]
    public void J01_Config_tables_load_and_answer_lookups()
    {
        // Each of these tables is an IDictionary and must have at least one entry.
        Assert.All(new IDictionary[] { BroadcastConfig.Instance, BroadcastContent.Instance, AIBubbleConfig.Instance,
            BlackTaskConfig.Instance, DailyTaskConfig.Instance, FirstWeekRewardConfig.Instance, bountyConfig.Instance,
            riftDisplayConfig.Instance }, d => Assert.NotEmpty(d));
        Assert.NotEmpty(DailySignConfig.Instance.loginReward);
        Assert.Equal(2, BlackTaskConfig.Instance.getConfig(2).taskOder);
        Assert.Equal(3, DailyTaskConfig.Instance.get(3).type);

        // With the shipped table, 600 reaches level 3, and 0 stays at level 0.
        Assert.Equal(3, AccountLevelConfig.Instance.getLevel(600));
        Assert.Equal(0, AccountLevelConfig.Instance.getLevel(0));
        Assert.Equal(new[] { 10101, 10201 }, AIEquipConfig.Instance.GetAIEquips(10));
        Assert.Equal(new[] { 10103, 10202, 10301 }, AIEquipConfig.Instance.GetAIEquips(99)); // capped at hero 199's maxLevel 30
        // Level 5 has no equipment list and gives null, while level 10 has one.
        Assert.Null(AIEquipConfig.Instance.GetAIEquips(5));
        Assert.Equal(40, EquipUpConfig.Instance.Get(2, 1));
        // An unknown pair gives -1 instead of throwing.
        Assert.Equal(-1, EquipUpConfig.Instance.Get(9, 0));
        Assert.Equal(new[] { 2, 45 }, ChampStage.Instance.GetTaskValue(1, 0, 101));
        Assert.Equal(new[] { 1, 60 }, ChampStage.Instance.GetTaskValue(1, 0, 999)); // falls back to task 300
        Assert.Equal(new[] { 1, 3 }, ChampStage.Instance.GetTaskValue(1, 1, 999));  // then to 301
        Assert.Equal(10033, BountyStoreConfig.Instance.Get(0).item);
        // Index 3 has no store row and gives null, while index 0 holds item 10033.
        Assert.Null(BountyStoreConfig.Instance.Get(3));
        var buffs = BuffPropertyConfig.Instance;
        Assert.True(buffs.get(10201).IsBuffActive(100));   // male only
        Assert.False(buffs.get(10201).IsBuffActive(101));
        Assert.True(buffs.get(10202).IsBuffActive(103));   // female only
        Assert.False(buffs.get(10301).IsBuffActive(102));  // hero 100 only
        Assert.Equal("雷哥", buffs.get(10301).GetLimitDes());

        // a downloaded copy replaces the table on reload; without it the shipped file is read again
        PlayerPrefs.SetString("config_accountLv", "{\"1\":100,\"0\":0}");
        // The reload delegate rebuilds the table from the PlayerPrefs key when that key is set.
        // That copy has two rows, with level 1 at 100 points, so 150 maps to level 1.
        ConfigTool.GetReloadFun("accountLv")();
        Assert.Equal(2, AccountLevelConfig.Instance.Count);
        Assert.Equal(1, AccountLevelConfig.Instance.getLevel(150));
        PlayerPrefs.DeleteKey("config_accountLv");
        ConfigTool.GetReloadFun("accountLv")();
        // With the key deleted, the shipped table, which has seven rows, is read again.
        Assert.Equal(7, AccountLevelConfig.Instance.Count);

        // An unknown table name throws ArgumentNullException rather than returning null.
        Assert.Throws<ArgumentNullException>(() => ConfigTool.GetConfigText("noSuchTable"));
    }

    [Fact]
    public void J02_Names_come_from_the_name_table()
    {
        var n = nameRamdonConfig.Instance;
        // An AI name is one aiF entry followed by one aiL entry. A user name joins one entry each
        // from userF, userM, userL1 and userL2, in that order.
        Assert.Contains(n.pleaseGivemeAName(true), from f in n.GetMeNameBox("aiF") from l in n.GetMeNameBox("aiL") select f + l);
        Assert.Contains(n.pleaseGivemeAName(false), from f in n.GetMeNameBox("userF") from m in n.GetMeNameBox("userM")
            from a in n.GetMeNameBox("userL1") from b in n.GetMeNameBox("userL2") select f + m + a + b);
    }

    [Fact]
    public void J03_Battle_tips_count_and_persist_in_the_data_folder()
    {
        var tips = BattleTipConfig.Instance;
        // Tip entries are keyed by the enum value written as a decimal string.
        string key = ((int)BattleTipConfig.TipId.missile).ToString();
        Assert.Equal(0, tips[key].count);
        tips[key].count++;
        // LocalSave writes the file battleTips into the data folder. After the cache is forgotten,
        // the next Instance reads that file, so the count of 1 and the same text come back.
        tips.LocalSave();

        Assert.True(File.Exists(Path.Combine(Engine.DataPath, "battleTips")));
        Forget(typeof(BattleTipConfig), "instance", null);
        Assert.Equal(1, BattleTipConfig.Instance[key].count);
        Assert.Equal(tips[key].text, BattleTipConfig.Instance[key].text);
    }

    [Fact]
    public void J04_User_settings_are_kept_saved_and_read_back()
    {
        var cfg = UserConfig.Instance;
        Assert.True(cfg.IsNormalMode);
        cfg.SetPVEMode(UserConfig.GameMode.Mist);
        // Volumes are clamped to the range 0 to 1, so 1.5 reads back as 1 and -2 reads back as 0.
        cfg.SetBgmVolume(1.5f);
        cfg.SetSoundVolume(-2f);
        cfg.ControlMode = (int)UserConfig.PlayerControlMode.Left;
        cfg.CanRecieveHerart = (int)UserConfig.ReciveOnOff.OFF;
        // Mist mode counts as a hard mode but not as the only-hard mode.
        Assert.True(cfg.IsMistMode && cfg.IsHardMode() && !cfg.IsOnlyHardMode);
        cfg.localSave();

        Engine.DataPath = Engine.DataPath; // prefs read back from disk
        Forget(typeof(UserConfig), "instance", null);
        cfg = UserConfig.Instance;
        Assert.True(cfg.IsMistMode);
        Assert.Equal(1f, cfg.GetBgmVolume());
        Assert.Equal(0f, cfg.GetSoundVolume());
        Assert.Equal(1, cfg.ControlMode);
        Assert.Equal(1, cfg.CanRecieveHerart);

        // Saved settings that cannot be parsed fall back to the defaults: normal mode, BGM volume
        // 0.5, control mode 0 and heart receiving 0.
        PlayerPrefs.SetString("UserConfig", "{broken");
        Forget(typeof(UserConfig), "instance", null);
        cfg = UserConfig.Instance;
        Assert.True(cfg.IsNormalMode);
        Assert.Equal(0.5f, cfg.GetBgmVolume());
        Assert.Equal(0, cfg.ControlMode);
        Assert.Equal(0, cfg.CanRecieveHerart);
    }
}
