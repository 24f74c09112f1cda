/*
 * Exercises heroes, AI racers and level triggers: stat and event buffs, AI setup from a battle
 * ration, props, difficulty weighting, rubber-banding, following, climbing and jumping. The
 * constructor resets the engine and seeds UnityEngine.Random, SparkRandom and TrigAiToRandomJump
 * with 1, so random outcomes repeat from run to run. Racer builds a hero as a level holds it, and
 * Carrier adds props to an AI. Enter and Send deliver trigger messages with the other hero's
 * collider. Tests then step time and assert velocities, buffs, props and animator states.
 */
using System.Collections.Generic;
using System.IO;
using System.Linq;
using UnityEngine;
using URunWebAPI.GameConfig;
using Xunit;

public class HeroTests
{
    // listens for the buff-active event Buff101 posts
    class BuffProbe : MonoBehaviour
    {
        public List<object> got = new List<object>();
        /// <summary>
        /// Stores the arg of each OnBuffEffectActive event. J28 registers the probe with
        /// SparkNotification to receive them.
        /// </summary>
        void OnBuffEffectActive(SparkEvent e) { got.Add(e.arg); }
    }

    public HeroTests()
    {
        Engine.Reset();
        Engine.DataPath = Path.Combine(Path.GetTempPath(), "urun-hero-tests-" + System.Guid.NewGuid().ToString("N"));
        uLink.Network.Disconnect();
        UnityEngine.Random.InitState(1);
        SparkRandom.Random = new System.Random(1);
        TrigAiToRandomJump.rnd = new System.Random(1);
    }

    // a racer as a level holds it (tag Player, body, collider, ViewHolder/View, run motor); the player carries its view
    static T Racer<T>(string name, float x = 0) where T : Hero
    {
        var go = new GameObject(name) { tag = "Player" };
        go.transform.position = new Vector3(x, 0, 0);
        var holder = new GameObject("ViewHolder").transform;
        holder.parent = go.transform;
        var view = new GameObject("View").transform;
        view.parent = holder;
        // Only a Player gets the HeroWater view cloned under View. An AI takes its view from
        // AIView, which is HeroFire here, as J29 checks.
        if (typeof(T) == typeof(Player))
            Resources.Load<GameObject>("Client/Character/View/HeroWater").Clone().setParent(view);
        go.AddComponent<Rigidbody2D>();
        go.AddComponent<BoxCollider2D>();
        go.AddComponent<RunMotor>();
        var hero = go.AddComponent<T>();
        if (hero is AI ai)
        {
            ai.AIView = HeroView.HeroFire;
            // The start animation is empty by default; J29 sets it to "ready" to see it played.
            ai.StartAnimation = "";
        }
        return hero;
    }

    // an AI that carries the given props and keeps what it gets
    static AI Carrier(string name, float x, params PropBaseId[] props)
    {
        var ai = Racer<AI>(name, x);
        ai.canUseProp = false;
        ai.battleProp = props.Select(p => new BattleProp(p, 1)).ToArray();
        ai.InitAIAttr(new OneBattleRation());
        return ai;
    }

    static void Send(Component trig, string msg, Component other) =>
        trig.gameObject.SendMessage(msg, other.GetComponent<Collider2D>());

    static void Enter(Component trig, Component other) => Send(trig, "OnTriggerEnter2D", other);

    static T Trig<T>() where T : Component => new GameObject(typeof(T).Name).AddComponent<T>();

    /// <summary>
    /// Reads the flat list as effect/value pairs: Buffs(1, 20, 10, 30) gives effect 1 with value 20
    /// and effect 10 with value 30. A trailing odd value is dropped by the integer division.
    /// </summary>
    static List<BuffProperty> Buffs(params int[] effectVal) =>
        Enumerable.Range(0, effectVal.Length / 2).Select(i => new BuffProperty { effect = effectVal[2 * i], val = effectVal[2 * i + 1] }).ToList();

    static float Vx(Hero h) => h.cachedRigidBody2D.velocity.x;

    static List<Hero> Heros => SparkSingleton<ClientBattleManager>.Instance.Heros;

    [Fact]
    public void J27_stat_buffs_change_the_heros_attributes()
    {
        var hero = Racer<Hero>("H");

        // Percent values become fractions: effect 1 with 20 adds 0.2 to hitValueAdd[0], and effect
        // 10 with 30 adds 0.3 to attackValueAdd[3] and attaches Buff10. Effect 100 with 2 sets
        // propBattleReduceTime to 2.
        hero.InitBattleBuff(Buffs(1, 20, 10, 30, 100, 2, 1004, 7));

        Assert.NotNull(hero.GetComponent<Buff10>());
        var attr = hero.heroAttr;
        Assert.Equal(0.2f, attr.hitValueAdd[0], 3);
        Assert.Equal(0.3f, attr.attackValueAdd[3], 3);
        Assert.Equal(0f, attr.attackValueAdd[0]);
        Assert.Equal(2f, attr.propBattleReduceTime);
        Assert.Equal(0.1f, attr.critical[0], 3);
        Assert.Equal(0.5f, attr.critical[1], 3);

        // from the table: a level-2 HeroFire (a girl) gets the +5% and +8% rows, not the male-only or Thunder-only ones
        var ai = Racer<AI>("A");
        ai.HeroLevel = 2;
        ai.InitAIAttr(new OneBattleRation { attackRatio = 1 });
        // The two rows that apply give 0.05 + 0.08 = 0.13.
        Assert.Equal(0.13f, ai.heroAttr.hitValueAdd[0], 3);
        // Of Buff2, Buff3 and Buff4, only Buff3 is attached for this hero.
        Assert.Equal(new[] { false, true, false }, new Component[] { ai.GetComponent<Buff2>(), ai.GetComponent<Buff3>(), ai.GetComponent<Buff4>() }.Select(b => b != null));
    }

    [Fact]
    public void J28_event_buffs_react_to_countdown_pickup_use_and_effect_add()
    {
        var player = Racer<Player>("P");
        player.gameObject.AddComponent<uLink.NetworkView>();
        // Buffs 101 (value 3), 1000, 1001 and 1005 react to events rather than change stats at
        // set-up.
        player.InitBattleBuff(Buffs(101, 3, 1000, 0, 1001, 0, 1005, 0));
        var probe = new GameObject("probe").AddComponent<BuffProbe>();
        SparkNotification.Instance.AddListener(probe, EvtType.OnBuffEffectActive);
        var point = Trig<ChangeModePoint>();
        point.time = 5;

        // Entering the countdown point, with time 5, makes Buff101 post one active event whose
        // param is 3.
        Enter(point, player);
        var active = (BuffActiveData)Assert.Single(probe.got);
        Assert.Equal(101, active.buffId);
        Assert.Equal(3f, active.param);

        // Picking up prop 1000 after the run starts puts one shield under ShieldHolder and raises
        // speed from 8 to 8.8, which is 8 × 1.1. Setting prop 1070 and using slot 1 brings the
        // speed back to 8.
        player.startRun();
        var pickup = Trig<PickupProp>();
        pickup.propId = 1000;
        Enter(pickup, player);
        Engine.Frame();
        Assert.Equal(1, player.currentView.ShieldHolder.childCount);
        Assert.Equal(8.8f, Vx(player), 3);
        player.trySetProp(1070);
        player.tryUseProp(1);
        Engine.Frame();
        Assert.Equal(8f, Vx(player), 3);

        // A lightning hit leaves the attack bonus at 0. Four rocket hits raise attackValueAdd[0]
        // to 0.3, and it falls back to 0 after 5.1 s.
        player.hitByLightening();
        Assert.Equal(0f, player.heroAttr.attackValueAdd[0], 3);
        for (int i = 0; i < 4; i++)
            player.hitByRocket(1f);
        Assert.Equal(0.3f, player.heroAttr.attackValueAdd[0], 3);
        Engine.Step(5.1f);
        Assert.Equal(0f, player.heroAttr.attackValueAdd[0], 3);

        // An EFFECT_ADD event for this player with isDie set puts prop 1060 in slot 1.
        SparkNotification.Instance.Post(Hero.EFFECT_ADD, Hero.EFFECT_ADD, new DebuffEffectData { owner = player, isDie = true });
        Assert.Equal(1060, player.CurrentProp[1].propId);
    }

    [Fact]
    public void J29_AI_sets_up_from_its_ration_and_uses_props_pet_and_skills()
    {
        var player = Racer<Player>("P");
        var ai = Racer<AI>("A", 5);
        ai.GroupId = 1;
        ai.StartAnimation = "ready";
        ai.HorizontalFlip = true;

        // The ration is expected to give Power 10, Stamina 200, an attack bonus of 0.5, one prop
        // and a starting Energy of 5. The AI is renamed to its view, HeroFire, and Buff1 is
        // attached.
        ai.InitAIAttr(new OneBattleRation { speed = 2, missile = 67, staminaRatio = 2, attackRatio = 1.5f });
        Engine.Frame();

        var view = ai.cachedGameObject.FindChild("ViewHolder/View").transform;
        Assert.Same(view, ai.CharacterView.transform.parent);
        Assert.Equal("HeroFire", ai.name);
        // HorizontalFlip mirrors the view, so its localScale.x is -1.
        Assert.Equal(-1f, view.localScale.x);
        Assert.Equal("ready", ai.currentAnimator.GetCurrentStateName(0));
        Assert.Equal(10f, ai.GetComponent<RunMotor>().Power);
        Assert.Equal(200f, ai.Stamina);
        Assert.Equal(0.5f, ai.heroAttr.attackValueAdd[0], 3);
        Assert.Equal(5f, ai.Energy);
        Assert.NotNull(ai.GetComponent<Buff1>());
        Assert.Single(ai.CurrentProp);

        ai.startRun();
        Assert.Equal("run", ai.currentAnimator.GetCurrentStateName(0));
        // While the AI is not controllable it keeps prop 1010. Once control returns it fires the
        // prop as a missile that tracks the player. After 0.8 s more, the player can no longer
        // stand.
        ai.Controllable = false;
        ai.trySetProp(1010);
        Engine.Step(0.6f);
        Assert.NotNull(ai.CurrentProp[0]);
        ai.Controllable = true;
        Assert.Null(ai.CurrentProp[0]);
        Assert.Same(player, Object.FindObjectOfType<AutoTrackHero>().missileTarget);
        Engine.Step(0.8f);
        Assert.False(player.CanStand);

        // Full Energy of 100 is spent within 1.1 s, and full PetEnergy within 0.6 s. As a black
        // man, an Energy of 30 drops to 5.
        ai.Energy = 100;
        Engine.Step(1.1f);
        Assert.Equal(0f, ai.Energy);
        ai.PetEnergy = 100;
        Engine.Step(0.6f);
        Assert.Equal(0f, ai.PetEnergy);
        ai.IsBlackMan = true;
        ai.Energy = 30;
        Engine.Step(1.1f);
        Assert.Equal(5f, ai.Energy);
    }

    [Fact]
    public void AI_without_pet_or_leave_to_use_things_keeps_its_energy_and_props()
    {
        var ai = Racer<AI>("A");
        ai.NoPet = true;
        ai.canUseProp = false;
        ai.canUsePetSkill = false;
        // With NoPet set, Energy starts at 0 instead of 5. With props and pet skills also off, the
        // held prop, Energy and PetEnergy stay untouched.
        ai.InitAIAttr(new OneBattleRation());
        Assert.Equal(0f, ai.Energy);

        ai.trySetProp(1020);
        ai.Energy = 100;
        ai.PetEnergy = 100;
        Engine.Step(1.1f);

        Assert.NotNull(ai.CurrentProp[0]);
        Assert.Equal(100f, ai.Energy);
        Assert.Equal(100f, ai.PetEnergy);
    }

    [Fact]
    public void J30_AutoGetProp_gives_the_AI_a_prop_of_its_level_on_its_timer()
    {
        var ai = Racer<AI>("A");
        ai.canUseProp = false;
        ai.battleProp = new[] { new BattleProp(PropBaseId.Missile, 3) };
        ai.InitAIAttr(new OneBattleRation());
        // Eight prop slots and a 1-to-1 s timer: no prop has arrived by 0.9 s. By 8.1 s every slot
        // is filled, since a null slot would throw in the Select below, and only level-3 ids
        // appear, among them 1012 and 1111.
        ai.InitPropCount(8);
        ai.gameObject.AddComponent<AutoGetProp>().SetRandomTime(1, 1);

        Engine.Step(0.9f);
        Assert.All(ai.CurrentProp, Assert.Null);
        Engine.Step(7.2f);

        var ids = ai.CurrentProp.Select(p => p.propId).ToList();
        Assert.All(ids, id => Assert.Contains(id, new[] { 1012, 1020, 1030, 1040, 1050, 1060, 1070, 1111 }));
        Assert.Contains(1012, ids);
        Assert.Contains(1111, ids);
    }

    [Fact]
    public void J31_DifficultyControl_weighs_props_and_missile_targets_by_difficulty()
    {
        SparkSingleton<UserAttrManager>.Instance.UserAttack = 1100; // far above level 1's 100: K = 0
        var player = Racer<Player>("P", 30);
        var shooter = Carrier("S", 0, PropBaseId.Missile);
        var autoGet = shooter.gameObject.AddComponent<AutoGetProp>();
        var ahead = Carrier("A", 40, PropBaseId.Octopus, PropBaseId.Magnet);
        var behind = Carrier("B", 20, PropBaseId.Octopus, PropBaseId.Speed);
        var inZone = Carrier("Z", 10, PropBaseId.Octopus, PropBaseId.Speed);
        // Heros is the list the zone weighs. The player is at 30, ahead at 40, behind at 20,
        // inZone at 10 and the shooter at 0.
        Heros.AddRange(new Hero[] { player, shooter, ahead, behind, inZone });
        var pickup = Trig<PickupProp>();
        // Init is expected to switch the pickup to config-driven AI triggering, clearing
        // trigAiTag, and to destroy the shooter's AutoGetProp.
        pickup.trigAiTag.Add("x");
        var zone = Trig<DifficultyControl>();
        Enter(zone, inZone);

        zone.Init(1, false);
        // With K = 0, after 9.1 s: the hero ahead holds 1040, the one behind holds 1060 and the
        // one in the zone holds 1030. The shooter's missile targets the hero ahead of the player.
        Engine.Step(9.1f);

        Assert.True(pickup.ConfigAiTrig);
        Assert.Empty(pickup.trigAiTag);
        Assert.True(autoGet == null);
        Assert.Equal(1040, ahead.CurrentProp[0].propId);
        Assert.Equal(1060, behind.CurrentProp[0].propId);
        Assert.Equal(1030, inZone.CurrentProp[0].propId);
        Assert.Same(ahead, Assert.IsType<propMissile1>(shooter.CurrentProp[0]).MissileTarget);
    }

    [Fact]
    public void DifficultyControl_a_weak_player_raises_K_and_flips_the_weights()
    {
        SparkSingleton<UserAttrManager>.Instance.UserAttack = -5000; // K clamps to 100
        var player = Racer<Player>("P", 30);
        var ahead = Carrier("A", 40, PropBaseId.Octopus, PropBaseId.Magnet);
        Heros.AddRange(new Hero[] { player, ahead });

        Trig<DifficultyControl>().Init(1, false);
        Engine.Step(9.1f);

        // With K = 100, the hero ahead gets 1030 instead of the 1040 it gets at K = 0.
        Assert.Equal(1030, ahead.CurrentProp[0].propId);
    }

    // rubber-banding over level 1 (recommend 100): returns the trigger after Init
    static TrigToAdjustAIPower Adjust(params Hero[] heros)
    {
        // Heroes already in the list stay there, so Adjust() with no arguments runs Init on a new
        // trigger over the heroes already added.
        Heros.AddRange(heros);
        foreach (var h in heros)
            h.startRun();
        var trig = new GameObject("adjust");
        // The collider starts disabled so the test can see Init(false) enable it.
        trig.AddComponent<BoxCollider2D>().enabled = false;
        var adjust = trig.AddComponent<TrigToAdjustAIPower>();
        adjust.Init(false);
        Engine.Frame();
        return adjust;
    }

    [Fact]
    public void J32_rubber_banding_speeds_up_AIs_behind_and_slows_those_ahead()
    {
        SparkSingleton<UserAttrManager>.Instance.UserAttack = 100;
        var player = Racer<Player>("P", 10);
        var behind = Racer<AI>("B", 0);
        var ahead = Racer<AI>("A", 20);

        var adjust = Adjust(player, behind, ahead);
        Assert.True(adjust.GetComponent<BoxCollider2D>().enabled);
        // At UserAttack 100, equal to level 1's recommended value, an AI behind the player runs at
        // 10.4 and one ahead at 4, against a base of 8.
        Assert.Equal(10.4f, Vx(behind), 3);
        Assert.Equal(4f, Vx(ahead), 3);

        // Inside the trigger both AIs are set back to 8. Once the AI ahead is moved to x = 9,
        // behind the player, leaving the trigger gives it 10.4 again.
        Enter(adjust, behind);
        Enter(adjust, ahead);
        Engine.Frame();
        Assert.Equal(8f, Vx(behind), 3);
        Assert.Equal(8f, Vx(ahead), 3);

        ahead.cachedTransform.position = new Vector3(player.cachedTransform.position.x - 1, 0, 0);
        Send(adjust, "OnTriggerExit2D", ahead);
        Engine.Frame();
        Assert.Equal(10.4f, Vx(ahead), 3);

        // Reset restores the base speed of 8 and turns off both the component and its collider.
        adjust.DisableAndResetAll();
        Engine.Frame();
        Assert.Equal(8f, Vx(ahead), 3);
        Assert.False(adjust.enabled || adjust.GetComponent<BoxCollider2D>().enabled);
    }

    [Fact]
    public void Rubber_banding_spares_strong_and_weak_players_and_black_men_and_teach_level_is_level_1()
    {
        var pve = SparkSingleton<PVELevelConfig>.Instance;
        pve.level = 2; // recommend 200, but a teach level counts as level 1 (100)
        pve.IsTeachLevel = true;
        SparkSingleton<UserAttrManager>.Instance.UserAttack = 1100;
        var player = Racer<Player>("P", 10);
        var behind = Racer<AI>("B", 0);
        var ahead = Racer<AI>("A", 20);
        var blackMan = Racer<AI>("M", 30);
        blackMan.gameObject.AddComponent<EscapeBlackMan>();

        var adjust = Adjust(player, behind, ahead, blackMan);
        // With a strong player, at 1100 against 100, the AI behind is not boosted and stays at 8.
        // The AI ahead is still slowed to 4, and the black man stays at 8.
        Assert.Equal(8f, Vx(behind), 3);
        Assert.Equal(4f, Vx(ahead), 3);
        Assert.Equal(8f, Vx(blackMan), 3);
        adjust.DisableAndResetAll();

        pve.IsTeachLevel = false;
        pve.level = 1;
        // With a weak player at -100, the AI behind is boosted to 10.4 but the AI ahead is left at
        // 8.
        SparkSingleton<UserAttrManager>.Instance.UserAttack = -100;
        Adjust();
        Assert.Equal(10.4f, Vx(behind), 3);
        Assert.Equal(8f, Vx(ahead), 3);
    }

    [Fact]
    public void J33_AIFollow_keeps_the_AI_behind_the_player_between_the_triggers()
    {
        var player = Racer<Player>("P", 10);
        var ai = Racer<AI>("A", 0);
        ai.gameObject.AddComponent<AIClimb>();
        ai.gameObject.SetActive(false);
        // AIFollow is added while the object is inactive and is disabled before reactivation, so
        // it starts off.
        var follow = ai.gameObject.AddComponent<AIFollow>();
        follow.enabled = false;
        ai.gameObject.SetActive(true);
        var start = Trig<TrigAiToFollow>();
        start.Follower = follow;
        start.ReadyAnimationName = "ready";
        // Before any trigger fires, the AI plays the trigger's ReadyAnimationName.
        Engine.Step(0.3f);
        Assert.Equal("ready", ai.currentAnimator.GetCurrentStateName(0));

        // The AI entering does not start following; only the player entering does.
        Enter(start, ai);
        Assert.False(follow.enabled);
        Enter(start, player);
        Engine.Step(0.1f);
        Assert.True(follow.enabled);
        Assert.Equal(HeroRunStatus.Run, ai.RunStatus);
        Assert.Equal("run", ai.currentAnimator.GetCurrentStateName(0));
        // Following turns off items, props, pet use and pet mounting, and adds one shield to the
        // AI.
        Assert.False(ai.CanUseItem || ai.canUseProp || ai.canUsePet || ai.CanMountPet);
        Assert.Equal(1, ai.currentView.ShieldHolder.childCount);
        // The follower is placed 2 units behind the player (10 → 8). It keeps that gap when the
        // player moves ahead (50 → 48), but stays put when the player moves back to 40.
        Assert.Equal(8f, ai.cachedTransform.position.x, 3);

        player.cachedTransform.position = new Vector3(50, 0, 0);
        Engine.Frame();
        Assert.Equal(48f, ai.cachedTransform.position.x, 3);
        player.cachedTransform.position = new Vector3(40, 0, 0);
        Engine.Frame();
        Assert.Equal(48f, ai.cachedTransform.position.x, 3);

        var stop = Trig<TrigAiToStop>();
        stop.Follower = follow;
        // The stop trigger disables following, the run motor and climbing, and makes the body
        // kinematic.
        Enter(stop, player);
        Assert.False(follow.enabled);
        Assert.False(ai.GetComponent<RunMotor>().enabled);
        Assert.False(ai.GetComponent<AIClimb>().enabled);
        Assert.True(ai.cachedRigidBody2D.isKinematic);
    }

    [Fact]
    public void J34_AIs_get_climbing_jump_when_stuck_or_told_and_not_when_disabled()
    {
        var player = Racer<Player>("P");
        var stuck = Racer<AI>("S", 5);
        var runner = Racer<AI>("R", 10);
        runner.startRun();
        var ability = Trig<GetClimbAbility>();
        // The stuck AI enters twice but gets only one AIClimb, and the player gets none.
        foreach (var h in new Hero[] { stuck, stuck, runner, player })
            Enter(ability, h);
        Assert.Single(stuck.GetComponents<AIClimb>());
        Assert.Null(player.GetComponent<AIClimb>());

        // After 2.1 s the AI that never started running jumps with a vertical velocity of 10,
        // while the running AI does not.
        Engine.Step(2.1f);
        Assert.Equal(10f, stuck.cachedRigidBody2D.velocity.y);
        Assert.Equal(0f, runner.cachedRigidBody2D.velocity.y);

        var climber = Racer<AI>("C", 20);
        climber.gameObject.AddComponent<AIClimb>();
        var autoClimb = Racer<AI>("AC", 30);
        autoClimb.gameObject.AddComponent<AutoClimb>();
        autoClimb.startRun();
        autoClimb.CanStand = false; // blocked: does not move
        autoClimb.RunStatus = HeroRunStatus.Run;
        Engine.Frame();
        // The disable-jump trigger keeps autoClimb on the ground at 0.5 s, and it jumps by 1.5 s.
        // The climber, once set Climbing, does not jump until 3.1 s.
        var noJump = Trig<TrigAiToDisableJump>();
        Enter(noJump, climber);
        Enter(noJump, autoClimb);
        Engine.Step(0.5f);
        Assert.Equal(0f, autoClimb.cachedRigidBody2D.velocity.y);
        climber.Climbing = true;
        Engine.Step(1f);
        Assert.Equal(10f, autoClimb.cachedRigidBody2D.velocity.y);
        Assert.Equal(0f, climber.cachedRigidBody2D.velocity.y);
        Engine.Step(1.6f);
        Assert.Equal(10f, climber.cachedRigidBody2D.velocity.y);

        var a = Racer<AI>("A1", 40);
        var b = Racer<AI>("A2", 40);
        var jump = Trig<TrigAiToJump>();
        // Only heroes listed in heroAi jump, and the listed player still does not.
        jump.heroAi = new List<Hero> { a, player };
        foreach (var h in new Hero[] { a, b, player })
            Enter(jump, h);
        Assert.Equal(10f, a.cachedRigidBody2D.velocity.y);
        Assert.Equal(0f, b.cachedRigidBody2D.velocity.y);
        Assert.Equal(0f, player.cachedRigidBody2D.velocity.y);
    }

    [Fact]
    public void TrigAiToRandomJump_jumps_by_the_chance_of_the_AIs_tag()
    {
        var trig = Trig<TrigAiToRandomJump>();
        // Each tag maps to a jump chance in percent; the local function Jumps counts upward
        // velocities over 1000 entries.
        trig.AIList = new List<AIJump> { new AIJump { jumpTag = "never", jumpRandom = 0 }, new AIJump { jumpTag = "half", jumpRandom = 50 } };
        var follower = Racer<AI>("F");
        follower.AITag = "other";
        follower.gameObject.AddComponent<AIFollow>().enabled = false;
        var ai = Racer<AI>("A");

        int Jumps(AI who, string tag)
        {
            who.AITag = tag;
            int n = 0;
            for (int i = 0; i < 1000; i++)
            {
                who.cachedRigidBody2D.velocity = Vector2.zero;
                Enter(trig, who);
                if (who.cachedRigidBody2D.velocity.y > 0) n++;
            }
            return n;
        }

        // An unlisted tag jumped in all 1000 entries. "half" jumped about half the time with the
        // seeded random, and "never" did not jump. An AI carrying an AIFollow, even a disabled
        // one, does not jump even when its tag is unlisted.
        Assert.Equal(1000, Jumps(ai, "unlisted"));
        Assert.InRange(Jumps(ai, "half"), 440, 580);
        Assert.Equal(0, Jumps(ai, "never"));
        Assert.Equal(0, Jumps(follower, "unlisted"));
    }
}
