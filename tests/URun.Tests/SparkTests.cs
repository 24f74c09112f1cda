/*
 * Tests menu coroutines, notification dispatch, trigger handling and child lookup against the
 * Engine host, stepping frames by hand. xUnit builds a new instance for each test, so the
 * constructor resets the engine, the network link and UserData before every test and no state is
 * shared between them.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using UnityEngine;
using URunWebAPI.Models;
using Xunit;

public class SparkTests
{
    public SparkTests()
    {
        Engine.Reset();
        // A fresh temp folder per instance keeps files written by one test out of the next.
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-spark-" + Guid.NewGuid().ToString("N"));
        uLink.Network.Disconnect();
        UserData.Instance = new UserData();
    }

    [Fact]
    public void J52_EventWaiter_waits_until_the_trophies_menu_is_closed()
    {
        var ui = SparkSingleton<UIManager>.Instance;
        var menu = ui.popMenu<TrophiesMenuLogic>("PveTrophiesMenu", true);
        menu.setTrophies(new List<BagItem> { new BagItem { id = 10004, quantity = 50 } }, null, 0);
        bool done = false;
        // done turns true only after EventWaiter.Wait has finished for the menu.
        IEnumerator Show() { yield return ui.StartCoroutine(EventWaiter.Wait(menu)); done = true; }
        ui.StartCoroutine(Show());

        // A full second with the menu still open shows that the wait does not end by itself.
        Engine.Step(1f);
        Assert.False(done);
        NGUIHost.Click(menu.comfiBtn);
        // The test expects that, two frames after the click, the wait has ended and the menu has
        // been destroyed.
        Engine.Frame();
        Engine.Frame();
        Assert.True(done);
        // Unity's overloaded == reports a destroyed object as null.
        Assert.True(menu == null);
    }

    [Fact]
    public void Notification_reaches_only_its_listeners_method_of_that_name()
    {
        var hero = new GameObject("Hero").AddComponent<Player>();
        var buff = hero.gameObject.AddComponent<Buff1005>();
        buff.addToHero(hero); // listens to Hero.EFFECT_ADD with onEffectAdd: a prop when its owner dies
        var died = new DebuffEffectData { owner = hero, isDie = true };

        hero.PostEvent("onPlayerTriggerStart", "onPlayerTriggerStart");
        // The event name differs from Hero.EFFECT_ADD, so onEffectAdd must not run and slot 0
        // stays empty.
        SparkNotification.Instance.Post("onPlayerTriggerStart", Hero.EFFECT_ADD, died); // not an event it listens to
        Assert.Null(hero.CurrentProp[0]);

        // A matching post fills only slot 0, with prop 1060.
        SparkNotification.Instance.Post(Hero.EFFECT_ADD, Hero.EFFECT_ADD, died);
        Assert.Equal(1060, hero.CurrentProp[0].propId);
        Assert.Null(hero.CurrentProp[1]);

        UnityEngine.Object.DestroyImmediate(buff); // a dead listener is skipped
        SparkNotification.Instance.Post(Hero.EFFECT_ADD, Hero.EFFECT_ADD, died);
        Assert.Null(hero.CurrentProp[1]);
    }

    [Fact]
    public void Trigger_runs_DoTrigFun_once_and_only_for_the_Player()
    {
        var ai = new GameObject("AI").AddComponent<Hero>();
        var trig = new GameObject("Trig").AddComponent<TrigAiToRun>();
        trig.heroAi = new[] { ai };
        // Builds a collider whose GameObject carries a T component, so the trigger can tell a
        // Player from a plain Hero.
        Collider2D Body<T>() where T : Hero
        {
            var go = new GameObject(typeof(T).Name);
            go.AddComponent<T>();
            return go.AddComponent<BoxCollider2D>();
        }

        // A plain Hero entering must leave the AI idle.
        trig.gameObject.SendMessage("OnTriggerEnter2D", Body<Hero>());
        Assert.Equal(HeroRunStatus.Idle, ai.RunStatus);
        var player = Body<Player>();
        trig.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal(HeroRunStatus.Run, ai.RunStatus);
        // After resetting the AI to Idle, a second entry by the same Player leaves it idle, which
        // shows DoTrigFun runs only once.
        ai.RunStatus = HeroRunStatus.Idle;
        trig.gameObject.SendMessage("OnTriggerEnter2D", player);
        Assert.Equal(HeroRunStatus.Idle, ai.RunStatus);
    }

    [Fact]
    public void FindChild_finds_a_nested_child_by_path()
    {
        var menu = SparkSingleton<UIManager>.Instance.popMenu<TrophiesMenuLogic>("PveTrophiesMenu", true);
        Assert.Same(menu.TrophyGrid2.gameObject, menu.gameObject.FindChild("Container/Scroll/Grid2")); // below an inactive parent
        // With the Scroll level left out, the lookup returns null, so every level of the path must
        // be named.
        Assert.Null(menu.gameObject.FindChild("Container/Grid2"));
    }
}
