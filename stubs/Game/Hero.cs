// Stand-in for the game's Hero: a racer (player or AI) with its run state, energy, props, buffs and stats.
using System;
using System.Collections.Generic;
using UnityEngine;
using URunWebAPI.GameConfig;

public class Hero : SparkBehaviour
{
    public const string EFFECT_ADD = "onEffectAdd";

    const float BASE_POWER = 8f;

    public HeroRunStatus RunStatus = HeroRunStatus.Idle;
    public BattleManager battleManager;
    public PropBase[] CurrentProp = new PropBase[2];
    public GameObject CharacterView;
    public bool CanMountPet = true;
    public bool Climbing;
    public int GroupId;
    public bool IsBlackMan;
    public float maxEnergy = 100f;
    public float maxStamina = 100f;
    public float stamina = 100f;

    private HeroAttribute attr;
    private bool canStand = true;
    private bool controllable = true;
    private bool canUseItem = true;
    private float energy;
    private float petEnergy;
    private float powerRatio = 1f;
    private float speedRatio = 1f;
    private GameObject propEffect;
    protected float jumpSpeed = 10f;

    public HeroAttribute heroAttr
    {
        get
        {
            if (attr == null)
            {
                attr = GetComponent<HeroAttribute>();
                if (attr == null)
                {
                    attr = gameObject.AddComponent<HeroAttribute>();
                }
            }
            return attr;
        }
        set { attr = value; }
    }

    public HeroViewComp currentView
    {
        get { return GetComponentInChildren<HeroViewComp>(); }
    }

    public Animator currentAnimator
    {
        get { return GetComponentInChildren<Animator>(); }
    }

    public Animator playerAnimator
    {
        get { return GetComponentInChildren<Animator>(); }
    }

    // false stops the hero where it is; true lets it run on
    public bool CanStand
    {
        get { return canStand; }
        set
        {
            canStand = value;
            if (!value && cachedRigidBody2D != null)
            {
                cachedRigidBody2D.velocity = Vector2.zero;
            }
        }
    }

    public virtual bool CanUseItem
    {
        get { return canUseItem; }
        set { canUseItem = value; }
    }

    public virtual bool Controllable
    {
        get { return controllable; }
        set { controllable = value; }
    }

    public virtual float Energy
    {
        get { return energy; }
        set { energy = value; }
    }

    public virtual float PetEnergy
    {
        get { return petEnergy; }
        set { petEnergy = value; }
    }

    public float Stamina
    {
        get { return stamina; }
        set { stamina = value; }
    }

    // forward speed: the RunMotor's power (or the base power) times the power and speed ratios
    float RunSpeed
    {
        get
        {
            var motor = GetComponent<RunMotor>();
            return (motor != null ? motor.Power : BASE_POWER) * powerRatio * speedRatio;
        }
    }

    protected virtual void Start()
    {
        if (CharacterView == null && currentView != null)
        {
            CharacterView = currentView.cachedGameObject;
        }
    }

    protected void FixedUpdate()
    {
        if (RunStatus != HeroRunStatus.Run || !canStand || cachedRigidBody2D == null)
        {
            return;
        }
        var motor = GetComponent<RunMotor>();
        if (motor == null || motor.enabled)
        {
            cachedRigidBody2D.velocity = new Vector2(RunSpeed, cachedRigidBody2D.velocity.y);
        }
    }

    public virtual void startRun()
    {
        RunStatus = HeroRunStatus.Run;
        CanStand = true;
        Controllable = true;
        if (cachedRigidBody2D != null)
        {
            cachedRigidBody2D.velocity = new Vector2(RunSpeed, cachedRigidBody2D.velocity.y);
        }
    }

    public void doJump()
    {
        if (!Controllable || cachedRigidBody2D == null)
        {
            return;
        }
        cachedRigidBody2D.velocity = new Vector2(cachedRigidBody2D.velocity.x, jumpSpeed);
    }

    public void ShowView()
    {
        if (CharacterView != null)
        {
            CharacterView.SetActive(true);
        }
    }

    public void changeBasePower(float ratio)
    {
        powerRatio *= ratio;
    }

    public void restoreBasePower(float ratio)
    {
        powerRatio /= ratio;
    }

    public void changeMaxSpeed(float ratio)
    {
        speedRatio *= ratio;
    }

    public void restoreMaxSpeed(float ratio)
    {
        speedRatio /= ratio;
    }

    // type 0: the hero's energy, otherwise the pet's
    public void addEnergy(float energy, int type)
    {
        if (type == 0)
        {
            Energy += energy;
        }
        else
        {
            PetEnergy += energy;
        }
    }

    public void tryMount()
    {
        if (CanMountPet && Energy >= maxEnergy)
        {
            Energy = 0;
        }
    }

    public void tryDoPetSkill()
    {
        if (PetEnergy >= maxEnergy)
        {
            PetEnergy = 0;
        }
    }

    public void tryDoBlackManSkill1()
    {
        if (IsBlackMan && Energy >= maxEnergy * 0.25f)
        {
            Energy -= maxEnergy * 0.25f;
        }
    }

    public void InitPropCount(int count)
    {
        CurrentProp = new PropBase[count];
    }

    // puts the prop of that id into the first free slot
    public virtual PropBase trySetProp(int propId)
    {
        int slot = 0;
        while (slot < CurrentProp.Length && CurrentProp[slot] != null)
        {
            slot++;
        }
        if (slot == CurrentProp.Length)
        {
            return null;
        }
        var go = new GameObject("Prop" + propId);
        go.transform.parent = cachedTransform;
        PropBase prop = propId / 10 * 10 == (int)PropBaseId.Missile ? go.AddComponent<propMissile1>() : go.AddComponent<PropBase>();
        prop.propId = propId;
        prop.owner = this;
        CurrentProp[slot] = prop;
        SetPropData data = new SetPropData();
        data.propId = propId;
        NotificationCenter.DefaultCenter().PostNotification(this, "OnPlayerPickUpPropEvt", data);
        return prop;
    }

    public void trySetUniqueProp()
    {
        if (heroAttr.uniquePropId > 0)
        {
            trySetProp(heroAttr.uniquePropId);
        }
    }

    // uses the prop in the slot and empties it
    public bool tryUseProp(int slot)
    {
        if (!CanUseItem || !Controllable || slot < 0 || slot >= CurrentProp.Length || CurrentProp[slot] == null)
        {
            return false;
        }
        NotificationCenter.DefaultCenter().PostNotification(this, "OnPlayerUsePropEvt", slot);
        var prop = CurrentProp[slot];
        CurrentProp[slot] = null;
        prop.useProp();
        return true;
    }

    // the buffs of the hero's level: BuffPropertyConfig rows with lv <= level that apply to this hero (an AI is its AIView)
    public object GetCfgBuffData(int level)
    {
        int heroCfgId = this is AI ? (int)((AI)this).AIView : URunWebAPI.Models.UserData.Instance.currentHeroCfg;
        var buffs = new List<BuffProperty>();
        foreach (var buff in BuffPropertyConfig.Instance.Values)
        {
            if (buff.lv <= level && buff.IsBuffActive(heroCfgId) && BattleBuffBase.Effect2Comp.ContainsKey(buff.effect))
            {
                buffs.Add(buff);
            }
        }
        return buffs;
    }

    // adds each buff's component, gives it its value and puts it on this hero
    public void InitBattleBuff(object buffData)
    {
        var buffs = buffData as List<BuffProperty>;
        if (buffs == null)
        {
            return;
        }
        foreach (var buff in buffs)
        {
            var comp = (BattleBuffBase)gameObject.AddComponent(BattleBuffBase.Effect2Comp[buff.effect]);
            comp.initValues(buff.val);
            comp.addToHero(this);
        }
    }

    // the heroes of other groups
    public List<Hero> RemoveFriends(List<Hero> heros)
    {
        return heros.FindAll(h => h.GroupId != GroupId);
    }

    // digger battle: the hero changes between runner and black man
    public void networkOnTransfrom()
    {
        IsBlackMan = !IsBlackMan;
    }

    public void setPropEffect(string effectName)
    {
        setPropEffect(effectName, 0f);
    }

    // shows Client/Character/Effect/<effectName> on the hero, for time seconds when time > 0
    public void setPropEffect(string effectName, float time)
    {
        var prefab = Resources.Load<GameObject>("Client/Character/Effect/" + effectName);
        if (prefab == null)
        {
            return;
        }
        ClearPropEffect();
        propEffect = prefab.Clone();
        propEffect.setParent(currentView != null ? currentView.ShieldHolder : cachedTransform);
        if (time > 0)
        {
            CancelInvoke("ClearPropEffect");
            Invoke("ClearPropEffect", time);
        }
    }

    protected void ClearPropEffect()
    {
        if (propEffect != null)
        {
            Destroy(propEffect);
        }
        propEffect = null;
    }

    public void hitByRocket(float time)
    {
        KnockDown(time, "RocketHit");
        SparkNotification.Instance.Post(EFFECT_ADD, EFFECT_ADD, new DebuffEffectData { owner = this, debuffType = 1 });
    }

    public void hitByLightening()
    {
        KnockDown(1f, "LighteningHit");
        SparkNotification.Instance.Post(EFFECT_ADD, EFFECT_ADD, new DebuffEffectData { owner = this, debuffType = 2 });
    }

    // the hero stops and plays the animation, then gets up after time
    void KnockDown(float time, string animation)
    {
        CanStand = false;
        if (playerAnimator != null)
        {
            playerAnimator.Play(animation);
        }
        CancelInvoke("GetUp");
        Invoke("GetUp", time);
    }

    protected void GetUp()
    {
        CanStand = true;
    }
}
