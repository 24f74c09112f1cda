/*
 * Sets up a computer-controlled racer from its inspector fields and then plays it by reacting to
 * state changes. Start loads the visual model through InitView before the base Hero starts.
 * InitAIAttr builds hero and optional pet data, gets a prop id table from InitBattleProp,
 * initialises heroAttr and then scales the results by the level's battle ration. The overridden
 * CanUseItem, Controllable, Energy and PetEnergy setters call UseProp at once, or schedule UsePet,
 * UsePetSkill or UseBlackManEnergySkill through Unity's name-based Invoke. UseProp takes the first
 * filled prop slot and may first aim a missile at a human player.
 */
using System.Collections.Generic;
using Spark;
using System.Linq;

/// <summary>
/// A prop id paired with a level; InitBattleProp adds level minus one to the id to get the levelled
/// prop id.
/// </summary>
[System.Serializable]
public class BattleProp
{
	public PropBaseId propId;
	public int level;
	public BattleProp(PropBaseId _propId,int _level){
		propId = _propId;
		level = _level;
	}
}

/// <summary>
/// AI角色
/// </summary>
public class AI : Hero
{
	/// <summary>
	/// HeroView对象(角色形象)
	/// </summary>
	public HeroView AIView;
	
	/// <summary>
	/// AI宠物对象
	/// </summary>
	public PetView AIPetView;
	
	/// <summary>
	/// AI角色编号
	/// </summary>
	public string AITag;
	
	/// <summary>
	/// 表示该AI角色不带宠物
	/// </summary>
	public bool NoPet;
	
	/// <summary>
	/// 水平翻转
	/// </summary>
	public bool HorizontalFlip;
	
	/// <summary>
	/// 角色等级
	/// </summary>
	public int HeroLevel = 1;
	public int HeroStar =1;
	
	/// <summary>
	/// 宠物等级
	/// </summary>
	public int PetLevel = 1;
	public int PetStar = 1;
	
	/// <summary>
	/// 角色名称
	/// </summary>
	public string AIName = "无敌AI";
	
	/// <summary>
	/// 应用道具
	/// </summary>
	public BattleProp[] battleProp;
	
	/// <summary>
	/// 可以使用道具
	/// </summary>
	public bool canUseProp = true;
	
	/// <summary>
	/// 在赛道进度条上显示
	/// </summary>
	public bool ShowOnRunProgBar = true;
	
	/// <summary>
	/// 可以使用宠物
	/// </summary>
	public bool canUsePet = true;
	
	/// <summary>
	/// 可以使用宠物技能
	/// </summary>
	public bool canUsePetSkill = true;
	
	/// <summary>
	/// 开始播放动画
	/// </summary>
	public string StartAnimation;
	
	/// <summary>
	/// 道具杀人机会
	/// </summary>
	public int missileHitPlayerPropability = 33;
	
	/// <summary>
	/// Whenever item use is switched on, UseProp runs at once, so a prop picked up while use was
	/// off gets fired.
	/// </summary>
	public override bool CanUseItem {
		get { return base.CanUseItem; }
		set {
			base.CanUseItem = value;
			if (value == true) {
				UseProp ();
			}	
		}
	}
	
	/// <summary>
	/// Regaining control also calls UseProp; startRun sets this to true, so the AI tries a prop as
	/// soon as the race starts.
	/// </summary>
	public override bool Controllable {
		get {
			return base.Controllable; 
		}
		set { 
			base.Controllable = value;
			if (value == true) {
				UseProp ();
			}	
		}
	}
	
	/// <summary>
	/// Invoke finds methods by name, so these strings must match the private method names. Each set
	/// that reaches the threshold schedules another call: UsePet after 1 second at full energy, and
	/// the black-man skill once energy reaches a quarter, for example 25 of 100.
	/// </summary>
	public override float Energy {
		get {
			return base.Energy;
		}
		set {
			base.Energy = value;
			if (value >= maxEnergy) {
				Invoke ("UsePet", 1f);
			}
			if (IsBlackMan && value >= maxEnergy * 0.25f) {
				Invoke ("UseBlackManEnergySkill", 1f);
			}
		}
	}
	
	/// <summary>
	/// Pet energy is compared with maxEnergy, the same limit used for hero energy, and at that
	/// point UsePetSkill runs half a second later.
	/// </summary>
	public override float PetEnergy {
		get {
			return base.PetEnergy; 
		}
		set {		
			base.PetEnergy = value;
			if (value >= maxEnergy) {
				Invoke ("UsePetSkill", 0.5f);
			}
		}
	}
	
	/// <summary>
	/// heroAttr.Init has to run before MaxStamina is read, and the battle ration is applied after
	/// it, so the ration scales configured values. If AIView has no spec data, the water hero
	/// config is used and the unique prop is -1.
	/// </summary>
	public void InitAIAttr (OneBattleRation battleRation)
    {
        if (heroAttr == null)  {
			heroAttr = GetComponent<HeroAttribute> ();
		}
		int uniquePropId = -1;
		
		// The AIView enum value is used directly as the hero config id.
		int heroid = (int)AIView;
		OneHeroSpecData oneHeroData = HeroConfigData.Instance.GetOneHeroSpecData(heroid);
		if (oneHeroData == null) {
			Spark.SparkLog.Log ("ai " + cachedGameObject.name + " will use default config data(water)");
			heroid = (int)HeroView.HeroWater;
			oneHeroData = HeroConfigData.Instance.GetOneHeroSpecData(heroid);
			uniquePropId = -1;
		} else {
			uniquePropId = oneHeroData.uniquePropId;
		}
		
		int[] propId=InitBattleProp();
		
		URunWebAPI.Models.HeroData heroData=new URunWebAPI.Models.HeroData();
		heroData.configID=heroid;
		heroData.level=HeroLevel;
		heroData.star=HeroStar;
		
		// petData stays null when NoPet is set, and heroAttr.Init receives that null.
		URunWebAPI.Models.PetData petData=null;
		
		if(!NoPet){
			petData=new URunWebAPI.Models.PetData();
			petData.configId=(int)AIPetView;
			petData.level=PetLevel;
			petData.star=PetStar;
		}
		InitBattleBuff(GetCfgBuffData(HeroLevel));
		heroAttr.Init(heroData,petData,uniquePropId,propId);
		maxStamina = heroAttr.MaxStamina;
		stamina = maxStamina;
		addEnergy (heroAttr.initEnergy, 0);
		
		// Speed is added to motor power, and missile is added to the percent chance used in
		// UseProp. staminaRatio multiplies max stamina and Stamina is set to the result.
		// attackRatio minus one is added to the first attack bonus, so a ratio of 1.2 adds 0.2.
		GetComponent<RunMotor> ().Power += battleRation.speed;//游戏等级属性
		missileHitPlayerPropability += battleRation.missile;//游戏等级属性
		Stamina = maxStamina = maxStamina * battleRation.staminaRatio;//游戏等级属性
		heroAttr.attackValueAdd [0] += battleRation.attackRatio - 1;//游戏等级属性
		InitPropCount (1);
	}

#region 道具和技能
    /// <summary>
    /// The view is built before base.Start, so CharacterView is already assigned when the base
    /// class starts.
    /// </summary>
    protected override void Start()
    {
		InitView ();
		base.Start ();
    }
	/// <summary>
	/// Returns an array of PropConfigData.PROP_COUNT entries, one per prop slot. With no configured
	/// props, slot i gets Missile + 10*i. Otherwise only configured slots are filled, unfilled
	/// slots stay 0, and a later entry for the same slot overwrites an earlier one.
	/// </summary>
	public int[] InitBattleProp ()
	{
		if (battleProp == null || battleProp.Length == 0) {
			//初始化道具列表
			int[] list=new int[PropConfigData.PROP_COUNT];
			for (int i = 0; i < PropConfigData.PROP_COUNT; i++) {
				list[i]=(int)PropBaseId.Missile + 10 * i;
			}
			return list;
		}
		
		int[] propId = new int[PropConfigData.PROP_COUNT];
		
		for (int i = 0; i < battleProp.Length; i++) {
			// The slot comes from the tens digit of the id: 1021 % 1000 = 21, 21 / 10 = 2, minus 1
			// gives slot 1. Ids whose slot falls outside the array are logged and skipped.
			int index = (int)battleProp[i].propId % 1000 / 10 - 1;
			if (index < 0 || index > propId.Length - 1) {
				Spark.SparkLog.LogError ("battlePropId:" + battleProp[i].propId + " is config err! index=" + index);
				continue;
			}
			
			// A level below 1 is logged and written back into the config entry as 1.
			if (battleProp[i].level < 1) {
				Spark.SparkLog.LogError ("prop:" + battleProp[i].propId + " level config err:" + battleProp[i].level);
				battleProp [i].level = 1;
			}
			
			// Id 1021 at level 4 gives 1021 + 3 = 1024.
			propId [index] = (int)battleProp[i].propId + (battleProp[i].level - 1);//1021+3
		}
		return propId;
	}
#endregion
	#region 加载角色及宠物的View
	/// <summary>
	/// The server loads one shared CommView prefab, while clients load the hero's own prefab by
	/// name. If the resource is missing, the method logs and returns, leaving CharacterView
	/// unassigned, with no start animation and no flip.
	/// </summary>
	private void InitView ()
	{
		#region 添加View
		string viewName = string.Empty;
		if (SparkNetwork.isServer) {
			viewName = "Server/Character/View/CommView";
		} else {
			viewName = "Client/Character/View/" + HeroConfigData.GetHeroView (AIView);
		}
		UnityEngine.GameObject viewObj = UnityEngine.Resources.Load<UnityEngine.GameObject> (viewName);
		if (viewObj == null) {
			Spark.SparkLog.Log ("AI view is wrong!,no view named:" + viewName);
			return;
		}
		
		UnityEngine.GameObject viewInstance = UnityEngine.GameObject.Instantiate (viewObj) as UnityEngine.GameObject;
		// The instance is parented under ViewHolder/View with its local position and scale reset,
		// so it sits at the holder's origin.
		viewInstance.transform.parent = this.cachedGameObject.FindChild ("ViewHolder/View").transform;
		viewInstance.transform.localPosition = UnityEngine.Vector3.zero;
		viewInstance.transform.localScale = UnityEngine.Vector3.one;
		viewInstance.name = HeroConfigData.GetHeroView (AIView);
		cachedGameObject.name = HeroConfigData.GetHeroView (AIView);

		CharacterView = viewInstance;
		
		#endregion
		
		// When a start animation is named, it plays on the first Animator found in the view's
		// children, if there is one.
		if (StartAnimation != string.Empty) {
			UnityEngine.Animator animator = viewInstance.GetComponentInChildren<UnityEngine.Animator> ();
			if (animator != null) {
				animator.Play (StartAnimation);
			}
		}
		
		// Mirrors the whole view holder by setting its x scale to -1.
		if (HorizontalFlip) {
			this.cachedGameObject.FindChild ("ViewHolder/View").transform.localScale = new UnityEngine.Vector3 (-1, 1, 1);
		}
	}
	#endregion
	/// <summary>
	/// 获取道具
	/// </summary>
	/// <param name="propId">Prop identifier.</param>
	public override PropBase trySetProp (int propId)
	{
		// After the base class stores the picked-up prop, UseProp is scheduled half a second later
		// when prop use is allowed.
		PropBase prop = base.trySetProp (propId);
		
		if (canUseProp) {
			Invoke ("UseProp", 0.5f);
		}
		return prop;
	}
#region 道具和技能
	/// <summary>
	/// 使用道具
	/// </summary>
	/// <returns><c>true</c>, if prop was used, <c>false</c> otherwise.</returns>
	public bool UseProp ()
	{
		if (!canUseProp) {
			return false;
		}
		
		// -1 means there is no prop to use.
		int slot = GetValibleProp ();
		
		if (slot == -1) {
			return false;
		}
		
		//百分之33 的机会导弹会打player
		if (CurrentProp [slot] is propMissile1 
		    && SparkRandom.Random.Next (0, 100) < missileHitPlayerPropability 
			&& !(CurrentProp [slot] as propMissile1).isTargetSet) {
            // Runs only for an untargeted propMissile1 when a draw from 0 to 99 is below
            // missileHitPlayerPropability, a 33% chance by default. On the server, a random non-AI
            // hero outside the owner's friends is chosen, and the target stays unset if there is
            // none. On a client, the local Player is targeted if it is in another group.
            propMissile1 missile = CurrentProp[slot] as propMissile1;
            
            if (SparkNetwork.isServer)
            {
                List<Hero> heros = battleManager.Heros;
                heros = missile.MissileOwner.RemoveFriends(heros);
                List<Hero> playerHeros = heros.Where(h => !(h is AI)).ToList();
                if (playerHeros != null && playerHeros.Count > 0){
                    missile.MissileTarget = playerHeros.PickRandom();
                }
            }
            else
            {
                Hero player = Player.Instance;
                if (missile.MissileOwner.GroupId != player.GroupId)
                {
                   missile.MissileTarget = player;
                }
            }
		}
		
		// Returns false when props are disabled or no slot is filled; otherwise returns whatever
		// tryUseProp returns.
		return tryUseProp (slot);
	}
	
	/// <summary>
	/// Geta the valible prop.
	/// </summary>
	/// <returns>The valible prop.</returns>
	private int GetValibleProp ()
	{
		// Returns the index of the first non-null prop slot, or -1 when the array is null or every
		// slot is empty.
		if (CurrentProp == null) {
			return -1;
		}
		
		for (int i = 0; i < CurrentProp.Length; i++) {
			if (CurrentProp [i] != null) {
				return i;
			}
		}
		
		return -1;
	}
	
	/// <summary>
	/// Scheduled by the Energy setter; mounts the pet unless pet use is off or the AI has no pet.
	/// </summary>
	private void UsePet ()
	{
		if (!canUsePet) {
			return;
		}
		
		if (NoPet) {
			return;
		}
		
		tryMount ();
	}
	
	/// <summary>
	/// The black-man skill is gated by canUsePet, not by a flag of its own.
	/// </summary>
	private void UseBlackManEnergySkill ()
	{
		if (canUsePet) {
			tryDoBlackManSkill1 ();
		}
	}
	
	/// <summary>
	/// Scheduled by the PetEnergy setter, and only runs when pet skills are allowed.
	/// </summary>
	private void UsePetSkill ()
	{
		if (canUsePetSkill) {
			tryDoPetSkill ();
		}
	    
	}
#endregion
    /// <summary>
    /// 角色开始跑动
    /// </summary>
    [RPC]
    public override void startRun()
    {
        // Setting Controllable here goes through the override, so UseProp also fires. The server
        // then forwards this RPC to every peer except the owner.
        this.RunStatus = HeroRunStatus.Run;
        this.CanStand = true;
        this.Controllable = true;

        if (playerAnimator != null) playerAnimator.Play("run");

        this.ShowView();

        if (SparkNetwork.isServer)
        {
            networkView.serverCallRPC("startRun", uLink.RPCMode.OthersExceptOwner);
        }
    }
}
