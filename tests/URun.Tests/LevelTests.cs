/*
 * Drives the level's trigger and effect components by hand. Each test builds racers and trigger
 * objects in code and fires OnTriggerEnter2D through SendMessage rather than waiting for physics
 * contacts. It then advances the Engine by single frames or timed steps and checks what the
 * triggers did to racers, menus and spawned objects. The constructor resets the Engine, points
 * saved data at a fresh temporary folder and clears the network and PVP type, so each test starts
 * from the same state. Racer, Enter and Trig are the shared builders, and the last test checks
 * that triggers fire once and ignore the wrong racer.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Com.LuisPedroFonseca.ProCamera2D;
using UnityEngine;
using Xunit;

// Listens for the run-slider event the spawn triggers post.
public class RunSliderProbe : MonoBehaviour
{
    /// <summary>
    /// Each OnShowRunSlider event appends its arg, so a test can check both which hero was
    /// announced and how many times.
    /// </summary>
    public List<object> shown = new List<object>();
    void OnShowRunSlider(SparkEvent e) { shown.Add(e.arg); }
}

public class LevelTests
{
    /// <summary>
    /// xUnit builds a new instance for each test, so this runs before every test; the GUID makes
    /// DataPath unique, so files saved by one test are not read by the next.
    /// </summary>
    public LevelTests()
    {
        Engine.Reset();
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-level-tests-" + System.Guid.NewGuid().ToString("N"));
        uLink.Network.Disconnect();
        // Zero keeps battles out of digger mode. J38 sets the digger type itself, and the
        // black-transformation check in the last test relies on this reset.
        PVPPrepareMenu.selectedPVPType = 0;
    }

    // a racer as a level holds it: body, collider, ViewHolder/View, run motor; AIs show the water hero
    static T Racer<T>(string name, float x = 0, bool active = true) where T : Hero
    {
        // The hierarchy is the one the triggers work on: ViewHolder/View carries the horizontal
        // flip in its localScale, and the Rigidbody2D and BoxCollider2D give triggers a body to
        // stop and a collider to receive.
        var go = new GameObject(name);
        // SetActive comes before any component is added, so with active false the racer is already
        // hidden when its parts are attached, ready for the J36 spawn triggers to reveal.
        go.SetActive(active);
        go.transform.position = new Vector3(x, 0, 0);
        var holder = new GameObject("ViewHolder").transform;
        holder.parent = go.transform;
        new GameObject("View").transform.parent = holder;
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<RunMotor>();
        var hero = go.AddComponent<T>();
        // Only AI racers take this branch; a Player or the plain Hero of J53 keeps its default
        // view.
        if (hero is AI ai) ai.AIView = HeroView.HeroWater;
        return hero;
    }

    /// <summary>
    /// Simulates a trigger contact without a physics step. SendMessage calls OnTriggerEnter2D on
    /// every script of the trigger's GameObject synchronously, so its effect can be asserted right
    /// after. The other object needs a Collider2D, or null is passed, which is why the robot in J35
    /// gets a BoxCollider2D.
    /// </summary>
    static void Enter(Component trig, Component other) =>
        trig.gameObject.SendMessage("OnTriggerEnter2D", other.GetComponent<Collider2D>());

    /// <summary>
    /// The GameObject is named after the component type, e.g. a TrigAiToRun lives on an object
    /// named "TrigAiToRun".
    /// </summary>
    static T Trig<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    [Fact]
    public void J35_level_triggers_run_stop_turn_destroy_and_hit_the_player()
    {
        var player = Racer<Player>("Player");
        var a1 = Racer<AI>("A1", 5);
        var a2 = Racer<AI>("A2", 8);
        // The flip shows only after the next Frame, as an x scale of -1 on the View. The
        // turn-around trigger below is expected to restore Vector3.one without another frame.
        a2.HorizontalFlip = true;
        Engine.Frame();
        Assert.Equal(-1f, a2.cachedGameObject.FindChild("ViewHolder/View").transform.localScale.x);

        // The run trigger is given its AIs explicitly. The player's contact should set a1 running,
        // with a positive x velocity once a frame has moved the body.
        var run = Trig<TrigAiToRun>(); run.heroAi = new Hero[] { a1 };
        Enter(run, player);
        Engine.Frame();
        Assert.Equal(HeroRunStatus.Run, a1.RunStatus);
        Assert.True(a1.cachedRigidBody2D.velocity.x > 0);

        // The stop trigger reverses that: CanStand goes false and the x velocity is exactly 0
        // after one frame.
        var stop = Trig<TrigToStopRun>(); stop.heroAi = new Hero[] { a1 };
        Enter(stop, player);
        Engine.Frame();
        Assert.False(a1.CanStand);
        Assert.Equal(0f, a1.cachedRigidBody2D.velocity.x);

        var turn = Trig<TrigForAIToTurnAround>(); turn.TurnAI = a2;
        Enter(turn, player);
        Assert.Equal(Vector3.one, a2.cachedGameObject.FindChild("ViewHolder/View").transform.localScale);

        // StopHero is driven by calling Stop and Run directly, not through a contact. Stop zeroes
        // the whole velocity, while Run needs a Frame before the x velocity turns positive again.
        var stopHero = Trig<StopHero>(); stopHero.hero = player;
        player.startRun();
        stopHero.Stop();
        Assert.False(player.CanStand);
        Assert.Equal(Vector2.zero, player.cachedRigidBody2D.velocity);
        stopHero.Run();
        Engine.Frame();
        Assert.True(player.cachedRigidBody2D.velocity.x > 0);

        // The black-man stop trigger is given no target here, so the running black man is
        // registered with the ClientBattleManager before the player enters.
        var blackMan = Racer<AI>("BlackMan", 12);
        blackMan.IsBlackMan = true;
        blackMan.startRun();
        SparkSingleton<ClientBattleManager>.Instance.addHero(blackMan);
        Enter(Trig<TrigStopBlackMan>(), player);
        Engine.Frame();
        Assert.False(blackMan.CanStand);
        Assert.Equal(0f, blackMan.cachedRigidBody2D.velocity.x);

        // The collider is there only so Enter has something to pass. After one frame, Unity's
        // overloaded == reports the destroyed robot as null.
        var robot = new GameObject("Robot");
        robot.AddComponent<BoxCollider2D>();
        robot.AddComponent<Robot>();
        Enter(Trig<TrigDestroyRobot>(), robot.transform);
        Engine.Frame();
        Assert.True(robot == null);

        // The BattleMenu, a pad child named after a2 and a mini camera for a2 are set up so the
        // destroy trigger has more to clean up than the AI itself.
        var menu = SparkSingleton<UIManager>.Instance.popMenu<BattleMenuLogic>("BattleMenu");
        new GameObject(a2.name).transform.parent = menu.pads;
        SparkSingleton<MiniCameraManager>.Instance.request(a2, 1);
        var cam = a2.GetComponentInChildren<Camera>();
        var view = a2.transform.Find("ViewHolder");
        var destroy = Trig<TrigDestroyAI>(); destroy.AIs = new List<Hero> { a2 };
        Enter(destroy, player);
        Engine.Frame();
        // a2 and its ViewHolder are gone, but the camera found under a2 beforehand is expected to
        // outlive them.
        Assert.True(a2 == null && view == null);
        Assert.False(cam == null);
        Assert.Null(menu.pads.Find("HeroWater"));

        // This hit trigger is entered by an AI and spawns one AutoTrackHero. With the player moved
        // to x = 3, the player still stands at 0.9 s and is down by 1.8 s, so the hit lands
        // between the two.
        var hit = Trig<TrigToHitPlayer>(); hit.propBaseId = PropBaseId.Missile;
        player.cachedTransform.position = new Vector3(3, 0, 0);
        Enter(hit, a1);
        Assert.Single(Object.FindObjectsOfType<AutoTrackHero>());
        Engine.Step(0.9f);
        Assert.True(player.CanStand);
        Engine.Step(0.9f);
        Assert.False(player.CanStand);

        // The morph prop adds a MorphEffect1 child to the player, which is gone again after 5.1 s.
        var morph = Trig<TrigToHitPlayer>(); morph.propBaseId = PropBaseId.Morph;
        Enter(morph, a1);
        Assert.NotNull(player.cachedTransform.Find("MorphEffect1"));
        Engine.Step(5.1f);
        Assert.Null(player.cachedTransform.Find("MorphEffect1"));
    }

    [Fact]
    public void J36_spawn_triggers_reveal_AIs_and_black_men_and_drop_the_curse_box()
    {
        var player = Racer<Player>("Player");
        // The probe is registered before any trigger fires, so the run-slider event from the spawn
        // is recorded.
        var probe = new GameObject("Probe").AddComponent<RunSliderProbe>();
        SparkNotification.Instance.AddListener(probe, EvtType.OnShowRunSlider);
        // Both spawn triggers share this effect prefab. It appears at the revealed racer, so its x
        // is expected to be 6, the hidden racer's position.
        var effect = Resources.Load<GameObject>("Client/Character/Effect/FinishEffect");
        var hidden = Racer<AI>("Hidden", 6, false);
        var spawn = Trig<TrigSpawnAI>(); spawn.hideAIs = new List<Hero> { hidden }; spawn.SpawnEffect = effect;
        // M1 and M2 start hidden at x = 10 and 12 and are revealed one after the other, not
        // together.
        var men = new[] { Racer<AI>("M1", 10, false), Racer<AI>("M2", 12, false) };
        var black = Trig<TrigSpawnBlackMan>(); black.hideAIs = men.ToList<Hero>(); black.SpawnEffect = effect;
        Engine.Frame();

        // One contact should activate the hidden AI, start it running and give it exactly one
        // prop. It should also add the AI to the battle manager's Heros and post one run-slider
        // event whose arg is that AI.
        Enter(spawn, player);
        Assert.True(hidden.gameObject.activeSelf);
        Assert.Equal(HeroRunStatus.Run, hidden.RunStatus);
        Assert.Single(hidden.CurrentProp);
        Assert.Contains(hidden, SparkSingleton<ClientBattleManager>.Instance.Heros);
        Assert.Equal(new object[] { hidden }, probe.shown);
        Assert.Equal(6f, GameObject.Find("FinishEffect").transform.position.x);

        Enter(black, player);
        // At 0.4 s only M1 is out, marked as a black man with a SmallCamera, and the player has
        // gained an EscapeRunner. M2 is running by 0.7 s, when two AutoDestroy objects exist; 3 s
        // later none remain.
        Engine.Step(0.4f);
        Assert.True(men[0].gameObject.activeSelf && men[0].IsBlackMan);
        Assert.Equal(HeroRunStatus.Run, men[0].RunStatus);
        Assert.False(men[1].gameObject.activeSelf);
        Assert.NotNull(player.GetComponent<EscapeRunner>());
        Assert.Equal("SmallCamera", men[0].GetComponentInChildren<Camera>().name);
        Engine.Step(0.3f);
        Assert.Equal(HeroRunStatus.Run, men[1].RunStatus);
        Assert.Equal(2, Object.FindObjectsOfType<AutoDestroy>().Length);
        Engine.Step(3f);
        Assert.Empty(Object.FindObjectsOfType<AutoDestroy>());

        // SpawnBlackMan is called directly instead of through a contact. m3 is shown and marked at
        // once but stays Idle until about 1 s has passed.
        var m3 = Racer<AI>("M3", 14, false);
        var sb = Trig<SpawnBlackMan>(); sb.hideAIs = new List<AI> { m3 };
        sb.SpawnsBlackMan();
        Assert.True(m3.gameObject.activeSelf && m3.IsBlackMan);
        Assert.Equal(HeroRunStatus.Idle, m3.RunStatus);
        Engine.Step(1.05f);
        Assert.Equal(HeroRunStatus.Run, m3.RunStatus);
        Assert.Contains(m3, SparkSingleton<ClientBattleManager>.Instance.Heros);

        // The BlackHole appears at SpawnPos (20, 2, 0) on contact. By 0.52 s the PickupCurseBox
        // flies level at (8, 0) with gravityScale 0, and by 0.82 s gravityScale is 3.5, so it
        // falls.
        var box = Trig<TrigSpawnCursebox>();
        box.SpawnPos = new GameObject("SpawnPos").transform;
        box.SpawnPos.position = new Vector3(20, 2, 0);
        player.startRun();
        Enter(box, player);
        Assert.Equal(new Vector3(20, 2, 0), GameObject.Find("BlackHole").transform.position);
        Engine.Step(0.52f);
        var body = GameObject.Find("PickupCurseBox").GetComponent<Rigidbody2D>();
        Assert.Equal(0f, body.gravityScale);
        Assert.Equal(new Vector2(8, 0), body.velocity);
        Engine.Step(0.3f);
        Assert.Equal(3.5f, body.gravityScale);
    }

    [Fact]
    public void J37_camera_triggers_play_and_stop_a_cinematic()
    {
        // The player stands at x = 30, so the camera's move toward it and its return to 0 both
        // show in the camera's x.
        var player = Racer<Player>("Player", 30);
        var cam = new GameObject("Camera");
        cam.AddComponent<Camera>();
        cam.AddComponent<ProCamera2D>();
        cam.AddComponent<PerspectiveCam2D>();
        // One Frame lets PerspectiveCam2D set up the camera, which is then expected to sort
        // transparency orthographically.
        Engine.Frame();
        Assert.Equal(TransparencySortMode.Orthographic, cam.GetComponent<Camera>().transparencySortMode);

        var move = Trig<TrigForCameraMove>();
        // The target is built without a TargetTransform, and the trigger is expected to fill in
        // the entering hero's transform. 0.6 s is just past the 0.5 s ease-in, so the camera
        // already sits at x = 30.
        move.addTargets = new List<MoveCinematicTargets> { new MoveCinematicTargets { easeInDuration = 0.5f, holdDuration = 2f } };
        move.EndDuration = 0.5f;
        move.UseLetterbox = false;
        Enter(move, player);
        var cine = cam.GetComponent<ProCamera2DCinematics>();
        Assert.Same(player.transform, cine.CinematicTargets[0].TargetTransform);
        Assert.False(cine.UseLetterbox);
        Engine.Step(0.6f);
        Assert.Equal(30f, cam.transform.position.x);

        // The stop trigger empties CinematicTargets at once. After 0.5 s, past its 0.4 s
        // EndDuration, the cinematic has stopped and the camera is back at its start, x = 0.
        var stop = Trig<TrigForCameraStopMove>(); stop.EndDuration = 0.4f;
        Enter(stop, player);
        Assert.Empty(cine.CinematicTargets);
        Engine.Step(0.5f);
        Assert.False(cine.IsPlaying);
        Assert.Equal(0f, cam.transform.position.x);
    }

    [Fact]
    public void J38_triggers_show_then_close_a_view_pop_the_countdown_and_transform_the_digger()
    {
        var player = Racer<Player>("Player");
        var ui = SparkSingleton<UIManager>.Instance;
        // The trigger opens WaitPanel on contact and closes it after playTime: still open at 0.9
        // s, gone at 1.1 s.
        var close = Trig<TrigToCloseView>(); close.PopMenuName = "WaitPanel"; close.playTime = 1f;
        Engine.Frame();
        Enter(close, player);
        Assert.Equal("WaitPanel", ui.getMenu<MenuBase>().name);
        Engine.Step(0.9f);
        Assert.NotNull(ui.getMenu<MenuBase>());
        Engine.Step(0.2f);
        Assert.Null(ui.getMenu<MenuBase>());

        // The rest runs as a digger battle on a level 100 long, which the black point below is
        // measured against.
        PVPPrepareMenu.selectedPVPType = (int)BattleType.DIGGER_BATTLE;
        var battle = ui.popMenu<BattleMenuLogic>("BattleMenu");
        var cbm = SparkSingleton<ClientBattleManager>.Instance;
        cbm.LevelDistance = 100;
        var ai = Racer<AI>("A", 5);
        cbm.addHero(player);
        cbm.addHero(ai);
        var black = Trig<TrigForBlackTransformation>();
        black.transform.position = new Vector3(25, 0, 0);
        var point = Trig<ChangeModePoint>(); point.time = 3;
        Engine.Frame();

        Enter(point, player);
        Assert.Equal("3", ui.getMenu<CountDownMenu>().timeLabel.text);
        Assert.True(battle.blackPoint.gameObject.activeSelf);
        // blackPoint marks where the transformation trigger sits: x 25 over LevelDistance 100
        // gives 0.25, compared to three decimals. The countdown label shows the point's time, 3.
        Assert.Equal(0.25f, battle.blackPoint.value, 3);

        // In this digger battle, both registered heroes, the player and the AI, become black men,
        // and the player gains a NewRankRecordEffect child.
        Enter(black, player);
        Assert.True(player.IsBlackMan && ai.IsBlackMan);
        Assert.NotNull(player.cachedTransform.Find("NewRankRecordEffect"));
    }

    [Fact]
    public void J39_scenery_animation_plays_while_a_racer_is_inside()
    {
        var player = Racer<Player>("Player");
        var ai = Racer<AI>("A", 1);
        var zone = new GameObject("Zone");
        var tree = new GameObject("Tree");
        tree.transform.parent = zone.transform;
        var anim = tree.AddComponent<Animator>();
        tree.AddComponent<AnimatorCustom>().state = "Sway";
        // The controller hides the tree on the first frame and shows it, playing the
        // AnimatorCustom state, while a racer is inside. It stays active after the player leaves
        // because the AI is still in, and goes inactive in the Empty state only when the AI exits
        // too.
        var ctl = zone.AddComponent<AnimatorCustomController>();
        Engine.Frame();
        Assert.False(tree.activeSelf);

        Enter(ctl, player);
        Assert.True(tree.activeSelf);
        Assert.Equal("Sway", anim.GetCurrentStateName(0));
        Enter(ctl, ai);
        zone.SendMessage("OnTriggerExit2D", player.GetComponent<Collider2D>());
        Assert.True(tree.activeSelf);
        zone.SendMessage("OnTriggerExit2D", ai.GetComponent<Collider2D>());
        Assert.False(tree.activeSelf);
        Assert.Equal("Empty", anim.GetCurrentStateName(0));
    }

    [Fact]
    public void J40_propGlue_throws_five_glue_potions_backwards()
    {
        var hero = Racer<Player>("Player", 2);
        var glue = new GameObject("Glue").AddComponent<propGlue>();
        glue.owner = hero;
        // The glue sits in slot 0 with the hero as owner, so tryUseProp(0) finds and fires it.
        hero.CurrentProp[0] = glue;
        Assert.True(hero.tryUseProp(0));

        var pots = Object.FindObjectsOfType<GluePotion>();
        // Velocities are sorted before comparing, so the five potions may be created in any order.
        // Each flies backwards at -5 to -9 in x and upwards at 1, starting from the hero's x of 2
        // at y 1, z -0.9.
        Assert.Equal(new[] { -9f, -8f, -7f, -6f, -5f }, pots.Select(p => p.GetComponent<Rigidbody2D>().velocity.x).OrderBy(x => x));
        Assert.All(pots, p =>
        {
            Assert.Same(hero, p.owner);
            Assert.Equal(new Vector3(2, 1, -0.9f), p.transform.position);
            Assert.Equal(1f, p.GetComponent<Rigidbody2D>().velocity.y);
        });
        Assert.Equal(PropType.BUTT, glue.propType);
    }

    [Fact]
    public void J42_small_components_destroy_spin_sort_cap_fps_and_place_the_AI()
    {
        var fx = new GameObject("Fx");
        fx.AddComponent<AutoDestroy>().destroyDealyTime = 0.5f;
        var spin = new GameObject("Spin").AddComponent<WaitLoopAni>();
        var ps = new GameObject("Ps");
        ps.AddComponent<ParticleSystem>();
        ps.AddComponent<Renderer>();
        ps.AddComponent<SetParticleSortingLayer>().sortingLayerName = "Effect";
        new GameObject("Fps").AddComponent<TargetFrameRate>();
        // The frame rate is reset after the component is added, so the 30 read after stepping
        // shows the component set it while the Engine ran.
        Application.targetFrameRate = -1;
        var pos = new GameObject("Pos").transform;
        pos.position = new Vector3(7, 3, 0);
        var dbg = new GameObject("AI").AddComponent<AIDebug>();
        dbg.AIInitPos = pos;
        // The clone is checked right after Instantiate with no frame in between, so AIDebug has to
        // place it at AIInitPos during instantiation.
        Assert.Equal(new Vector3(7, 3, 0), Object.Instantiate(dbg.gameObject).transform.position);

        // At 0.45 s the 0.5 s AutoDestroy has not fired, the spinner's z angle reads 210 to one
        // decimal, the renderer is on the Effect layer and the frame rate is 30. The next 0.1 s
        // crosses the delay and destroys fx.
        Engine.Step(0.45f);
        Assert.False(fx == null);
        Assert.Equal(210f, spin.transform.eulerAngles.z, 1);
        Assert.Equal("Effect", ps.GetComponent<Renderer>().sortingLayerName);
        Assert.Equal(30, Application.targetFrameRate);
        Engine.Step(0.1f);
        Assert.True(fx == null);
    }

    [Fact]
    public void J53_AnimationTester_plays_RocketHit_and_knocks_the_hero_down()
    {
        // The Animator sits on an object named HeroWater and the hero on one named Hero@Client,
        // the objects the tester is expected to act on.
        var anim = new GameObject("HeroWater").AddComponent<Animator>();
        var hero = Racer<Hero>("Hero@Client");
        var tester = new GameObject("Tester").AddComponent<AnimationTester>();
        Engine.Frame();
        var log = new StringWriter();
        // Console output is captured so the aniInfos line from playAni can be checked. The finally
        // restores the real writer even if the call throws.
        var console = System.Console.Out;
        System.Console.SetOut(log);
        try { tester.playAni(); Engine.Frame(); }
        finally { System.Console.SetOut(console); }
        Assert.Equal("RocketHit", anim.GetCurrentStateName(0));
        Assert.Contains("aniInfos:RocketHit", log.ToString());

        // hitByRocket knocks the hero down at once, and it stands again within 1.05 s.
        tester.hitByRocket();
        Assert.False(hero.CanStand);
        Engine.Step(1.05f);
        Assert.True(hero.CanStand);
    }

    [Fact]
    public void Level_triggers_act_once_and_only_for_the_player()
    {
        var player = Racer<Player>("Player");
        var ai = Racer<AI>("A", 3);
        var other = Racer<AI>("B", 4);
        Engine.Frame();

        // An AI's contact leaves the target Idle and the player's starts it. After the target is
        // reset to Idle by hand, a second player contact does nothing, so the trigger fires only
        // once.
        var run = Trig<TrigAiToRun>(); run.heroAi = new Hero[] { other };
        Enter(run, ai);
        Assert.Equal(HeroRunStatus.Idle, other.RunStatus);
        Enter(run, player);
        Assert.Equal(HeroRunStatus.Run, other.RunStatus);
        other.RunStatus = HeroRunStatus.Idle;
        Enter(run, player);
        Assert.Equal(HeroRunStatus.Idle, other.RunStatus);

        // AI contacts with the destroy trigger and the change-mode point have no effect: other
        // survives and no CountDownMenu opens.
        var destroy = Trig<TrigDestroyAI>(); destroy.AIs = new List<Hero> { other };
        Enter(destroy, ai);
        var point = Trig<ChangeModePoint>();
        Enter(point, ai);
        Assert.Null(SparkSingleton<UIManager>.Instance.getMenu<CountDownMenu>());
        Enter(Trig<TrigForBlackTransformation>(), player);   // not a digger battle
        Assert.False(player.IsBlackMan);

        // SpawnPos reuses the trigger's own transform. The AI's contact is ignored, and the
        // player's two contacts yield one PickupCurseBox.
        var box = Trig<TrigSpawnCursebox>(); box.SpawnPos = box.transform;
        Enter(box, ai);
        Enter(box, player);
        Enter(box, player);
        Engine.Step(0.6f);
        Assert.False(other == null);
        Assert.Single(Object.FindObjectsOfType<Rigidbody2D>(), b => b.name == "PickupCurseBox");

        // This trigger works the other way round: the player's contact spawns no missile, the
        // first AI's spawns one, and a second AI's adds none.
        var hit = Trig<TrigToHitPlayer>(); hit.propBaseId = PropBaseId.Missile;
        Enter(hit, player);
        Assert.Empty(Object.FindObjectsOfType<AutoTrackHero>());
        Enter(hit, ai);
        Enter(hit, other);
        Assert.Single(Object.FindObjectsOfType<AutoTrackHero>());
    }
}
