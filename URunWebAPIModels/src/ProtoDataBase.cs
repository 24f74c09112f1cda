/*
 * Defines the protobuf-net contracts for a player's saved state, with UserData as the root that
 * holds lists and sub-objects of the other types declared here. Only members marked with
 * ProtoMember are written or read. The rest, such as the static Instance, the friend and mail
 * lists and the daily task status lists, live only in memory. A new record gets its main
 * collections from init, and the CurrentHero and CurrentPet lookups then match the selected
 * configuration ids against those lists. Helpers such as LevelData.starNum and
 * HeroData.getEquipIds derive values from stored fields without adding anything to the wire
 * format.
 */
using System.Collections.Generic;
using System.Linq;

using ProtoBuf;

namespace URunWebAPI.Models
{
    /// <summary>
    /// Each ProtoMember number identifies a field in the encoded bytes. Changing a number, or
    /// giving a retired number to a different member, makes stored data decode into the wrong
    /// member or be skipped.
    /// </summary>
    [ProtoContract]
	public class UserData
	{
        /// <summary>
        /// These two fields have no ProtoMember attribute, so the friend list and mail list are not
        /// part of the encoded record and stay unset after decoding.
        /// </summary>
        public UserFriendList friendList;
        public List<MailListData> mailList;

		/// <summary>
		/// Protobuf-net ignores this because it is static. It holds one UserData shared by the
		/// whole process, not one per caller.
		/// </summary>
		public static UserData Instance { get; set; }
		[ProtoMember(1)]
		public ulong id { get; set; }
		[ProtoMember(2)]
		public int diamond { get; set; }
		[ProtoMember(3)]
		public int gold { get; set; }
		[ProtoMember(4)]
		public int level { get; set; }
		[ProtoMember(5)]
		public int exp { get; set; }
		
        [ProtoMember(6)]
		public string name { get; set; }
		
		/// <summary>
		/// These are ushort, so they range from 0 to 65535. CurrentHero and CurrentPet below match
		/// them against HeroData.configID and PetData.configId.
		/// </summary>
		[ProtoMember(7)]
		public ushort currentPetCfg { get; set; }
		[ProtoMember(8)]
		public ushort currentHeroCfg { get; set; }
		/// <summary>
		/// A byte, so values range from 0 to 255.
		/// </summary>
		[ProtoMember(9)]
		public byte unlockedScene { get; set; }

        [ProtoMember(10)]
        public int hp { get; set; }
        [ProtoMember(11)]
        public int maxHp { get; set; }
        [ProtoMember(12)]
        public int bestLevel { get; set; }

        [ProtoMember(13)]
        public int starBestLevel { get; set; }
        [ProtoMember(14)]
        public int dust { get; set; }

        [ProtoMember(16)]
        public int lastHpRestore { get; set; }
        [ProtoMember(17)]
        public int pvpRank { get; set; }
        [ProtoMember(19)]
        public int pvpPoint { get; set; }
        [ProtoMember(20)]
        public int growthTask { get; set; }
        [ProtoMember(21)]
        public int dailyTaskNum { get; set; }

        [ProtoMember(22)]
        public short mistGamePlayed { get; set; }
        [ProtoMember(23)]
        public bool mistGoldPlayed { get; set; }
        [ProtoMember(24)]
        public short brawlPlayed { get; set; }
        [ProtoMember(25)]
        public short rankPlayed { get; set; }
        [ProtoMember(26)]
        public short goldPlayed { get; set; }
        [ProtoMember(27)]
        public List<HeroData> Heroes { get; set; }
        [ProtoMember(28)]
        public List<PetData> Pets { get; set; }
        [ProtoMember(29)]
        public List<EquipData> Equips { get; set; }
        [ProtoMember(30)]
        public List<ItemData> Items { get; set; }
        [ProtoMember(31)]
        public List<PropData> Props { get; set; }
        [ProtoMember(32)]
        public List<LevelData> Levels { get; set; }
        [ProtoMember(33)]
        public List<int> OpenedTreasureBoxes { get; set; }
        /// <summary>
        /// These three lists have no tag and never reach the wire. They use the in-memory
        /// DailyTaskStatus type, while TaskStatuses below is the form that gets serialized.
        /// </summary>
        public List<DailyTaskStatus> DailyTaskStatuses { get; set; }
        public List<DailyTaskStatus> GrowthTaskStatuses { get; set; }
        public List<DailyTaskStatus> ActiveTaskStatuses { get; set; }
        [ProtoMember(34)]
        public List<TaskStatus> TaskStatuses { get; set; }
        [ProtoMember(35)]
        public RankTaskStatus rankTask { get; set; }
        [ProtoMember(36)]
        public MistInfo MistInfo { get; set; }
        [ProtoMember(37)]
        public List<PvPRecord> PvPRecords { get; set; }
        [ProtoMember(38)]
        public uint pvpGoldTotal { get; set; }
        [ProtoMember(39)]
        public uint pvpDiamondTotal { get; set; }

        [ProtoMember(40)]
        public int charm { get; set; }
        [ProtoMember(41)]
        public CheckInData checkInData { get; set; }
        [ProtoMember(42)]
        public List<LevelFarm> LevelFarmData { get; set; }
        [ProtoMember(43)]
        public LotteryBoxData lotteryBoxData { get; set; }
        [ProtoMember(44)]
        public WeekCheckData weekCheckData { get; set; }
        [ProtoMember(45)]
        public short friendHp { get; set; }
        [ProtoMember(46)]
        public bool dailyHp1 { get; set; }
        [ProtoMember(47)]
        public bool dailyHp2 { get; set; }
        [ProtoMember(48)]
        public bool dailyHp3 { get; set; }
        [ProtoMember(49)]
        public int registerTime { get; set; }
        [ProtoMember(50)]
        public ushort dailyHp { get; set; }

        [ProtoMember(53)]
        public int blackManPlayed { get; set; }

        [ProtoMember(54)]
        public int todayExpGot { get; set; }
        [ProtoMember(55)]
        public int energy { get; set; }
        [ProtoMember(56)]
        public int todayEnergyGot { get; set; }
        [ProtoMember(57)]
        public List<LimitBox> limitBox { get; set; }
        [ProtoMember(58)]
        public int unlockLevel { get; set; }

        [ProtoMember(59)]
        public List<int> finishedGuides { get; set; }
        [ProtoMember(60)]
        public List<int> unfinishedGuides { get; set; }

        [ProtoMember(61)]
        public ushort dailyEnergy { get; set; }

        [ProtoMember(62)]
        public int prop0 { get; set; }
        [ProtoMember(63)]
        public int prop1 { get; set; }
        [ProtoMember(64)]
        public int prop2 { get; set; }
        [ProtoMember(65)]
        public int prop3 { get; set; }
        [ProtoMember(66)]
        public int prop4 { get; set; }
        [ProtoMember(67)]
        public int prop5 { get; set; }
        [ProtoMember(68)]
        public int prop6 { get; set; }

        [ProtoMember(69)]
        public int UserRegisterTime { get; set; }
        [ProtoMember(70)]
        public int tail { get; set; }

        [ProtoMember(71)]
        public int unlockLevelHard { get; set; }

        [ProtoMember(72)]
        public int diamondLotteryCount { get; set; }
        [ProtoMember(73)]
        public int costRMB { get; set; }
        [ProtoMember(74)]
        public int lastVer { get; set; }

        [ProtoMember(75)]
        public int bountyScore { get; set; }

        /// <summary>
        /// Members from here to the end of the class have no ProtoMember attribute. Any value
        /// stored in them is lost after encoding and decoding the record.
        /// </summary>
        public SignData signData { get; set; }
        public string signDataNew { get; set; }

        public int lastRareTimes { get; set; }
        public int lastLessRareTimes { get; set; }
        public int rareGetTimes { get; set; }

        public List<LotteryGroupGetData> lotteryGroupGetData { get; set; }
        public bool isRename{ get; set; }

        /// <summary>
        /// Replaces twelve collections with new empty lists and discards their contents.
        /// DailyTaskStatuses, GrowthTaskStatuses, ActiveTaskStatuses, finishedGuides and
        /// unfinishedGuides are left as they were. Heroes and Pets must be non-null before
        /// CurrentHero or CurrentPet is read, and calling this method is one way to ensure that.
        /// </summary>
        public void init()
        {
            Heroes = new List<HeroData>();
            Equips = new List<EquipData>();
            Items = new List<ItemData>();
            Props = new List<PropData>();
            Pets = new List<PetData>();
            Levels = new List<LevelData>();
            OpenedTreasureBoxes = new List<int>();
            TaskStatuses = new List<TaskStatus>();
            PvPRecords = new List<PvPRecord>();
            LevelFarmData = new List<LevelFarm>();
            limitBox = new List<LimitBox>();
            lotteryGroupGetData = new List<LotteryGroupGetData>();
        }

		/// <summary>
		/// UserID returns id and Passport returns name. They are read-only, follow any change to
		/// those fields and are not serialized themselves.
		/// </summary>
		public ulong UserID
		{
			get { return id; }
		}
		public string Passport
		{
			get { return name; }
		}

        /// <summary>
        /// SingleOrDefault returns null when no hero's configID equals currentHeroCfg. It throws
        /// InvalidOperationException when two or more match, so configID must be unique within
        /// Heroes. The ushort is widened to int for the comparison; for example, currentHeroCfg
        /// 1001 matches a hero whose configID is 1001.
        /// </summary>
        public HeroData CurrentHero
        {
            get
            {
                return Heroes.SingleOrDefault(h => h.configID == currentHeroCfg);
            }
        }

        /// <summary>
        /// Pets follow the same rule: at most one entry per configId. The property returns null
        /// when no pet's configId equals currentPetCfg.
        /// </summary>
        public PetData CurrentPet
        {
            get
            {
                return Pets.SingleOrDefault(p => p.configId == currentPetCfg);
            }
        }
    }

    /// <summary>
    /// An in-memory task record with no ProtoContract. It inherits val from TaskStatusBase and
    /// mirrors the shape of TaskStatus.
    /// </summary>
    public class DailyTaskStatus : TaskStatusBase
    {
		public int id { get; set; }
		public int type { get; set; }
        public int task { get; set; }
		public bool rewardGot { get; set; }
    }

    public class TaskStatusBase
    {
        public int val { get; set; }
    }

    /// <summary>
    /// The serialized counterpart of DailyTaskStatus. Here id is uint and task is short, so copying
    /// between the two types needs casts, and a task value must fit in the short range to survive.
    /// </summary>
    [ProtoContract]
    public class TaskStatus
    {
        [ProtoMember(1)]
        public uint id { get; set; }
        [ProtoMember(2)]
        public int type { get; set; }
        [ProtoMember(3)]
        public short task { get; set; }
        [ProtoMember(4)]
        public int val { get; set; }
        [ProtoMember(5)]
        public bool rewardGot { get; set; }
    }

    [ProtoContract]
    public class LotteryGroupGetData
    {
        public int times { get; set; }
        public int lgroup { get; set; }
    }

    [ProtoContract]
    public partial class HeroData
    {
        [ProtoMember(1)]
        public uint id { get; set; }
        [ProtoMember(2)]
        public int configID { get; set; }
        [ProtoMember(3)]
        public int level { get; set; }
        [ProtoMember(4)]
        public int star { get; set; }
        [ProtoMember(5)]
        public bool unlocked { get; set; }
        
        [ProtoMember(13)]
        public int equip0 { get; set; }
        [ProtoMember(14)]
        public int equip1 { get; set; }
        [ProtoMember(15)]
        public int equip2 { get; set; }
        [ProtoMember(16)]
        public int equip3 { get; set; }

        [ProtoMember(17)]
        public bool expireUnlocked { get; set; }
        [ProtoMember(18)]
        public int expire { get; set; }

        /// <summary>
        /// Builds a new four-element array on every call, in slot order equip0, equip1, equip2,
        /// equip3. Writing to the returned array does not change the hero.
        /// </summary>
        public int[] getEquipIds() { return new int[] { equip0, equip1, equip2, equip3 }; }

        /// <summary>
        /// A public field with no ProtoMember attribute. It starts true on each newly constructed
        /// HeroData and is not stored in the encoded data.
        /// </summary>
        public bool needRecalculate = true;
    }

    [ProtoContract]
    public partial class EquipData
    {
        [ProtoMember(1)]
        public uint id { get; set; }
        [ProtoMember(2)]
        public ushort equip { get; set; }
        [ProtoMember(3)]
        public uint hero { get; set; }

        [ProtoMember(4)]
        public ushort attr1 { get; set; }
        [ProtoMember(5)]
        public ushort attr2 { get; set; }
        [ProtoMember(6)]
        public byte enchant { get; set; }
        [ProtoMember(7)]
        public bool locked { get; set; }

        [ProtoMember(8)]
        public byte enchantAttr1 { get; set; }
        [ProtoMember(9)]
        public byte enchantAttr2 { get; set; }
        [ProtoMember(10)]
        public uint exp { get; set; }

		[ProtoMember(11)]
		public byte evoCount { get; set; }
    }

    [ProtoContract]
    public partial class PetData
    {
        [ProtoMember(1)]
        public int configId { get; set; }
        [ProtoMember(2)]
        public int level { get; set; }
        [ProtoMember(3)]
        public int star { get; set; }
        [ProtoMember(4)]
        public bool unlocked { get; set; }

        [ProtoMember(5)]
        public bool expireUnlocked { get; set; }
        [ProtoMember(6)]
        public int expire { get; set; }
    }

    [ProtoContract]
    public class ItemData
    {
        [ProtoMember(2)]
        public int itemId { get; set; }
        [ProtoMember(3)]
        public int count { get; set; }
    }

    [ProtoContract]
    public class PropData
    {
        [ProtoMember(1)]
        public uint id { get; set; }
        [ProtoMember(2)]
        public int propCfg { get; set; }
        [ProtoMember(3)]
        public bool unlocked { get; set; }

        [ProtoMember(4)]
        public bool expireUnlocked { get; set; }
        [ProtoMember(5)]
        public int expire { get; set; }

    }

    [ProtoContract]
    public class LevelData
    {
        [ProtoMember(3)]
        public ushort level { get; set; }
        [ProtoMember(4)]
        public float bestTime { get; set; }
        [ProtoMember(5)]
        public bool task0 { get; set; }
        [ProtoMember(6)]
        public bool task1 { get; set; }
        [ProtoMember(7)]
        public bool task2 { get; set; }

        [ProtoMember(12)]
        public byte easyStar { get; set; }

        /// <summary>
        /// Counts the completed tasks, giving a value from 0 to 3. For example, task0 true, task1
        /// false and task2 true gives 1 + 0 + 1 = 2. Because it is get-only and has no tag, it is
        /// recomputed on every read and never serialized.
        /// </summary>
        public int starNum
        {
            get { return (task0 ? 1 : 0) + (task1 ? 1 : 0) + (task2 ? 1 : 0); }
        }
    }

    [ProtoContract]
    public class MistInfo : ResourceResult
    {
        [ProtoMember(1)]
        public List<int> tasks { get; set; }
        [ProtoMember(2)]
        public int hp { get; set; }
        [ProtoMember(3)]
        public int stage { get; set; }
        [ProtoMember(4)]
        public int level { get; set; }

        /// <summary>
        /// Starts tasks as an empty list, so code can add to a new MistInfo without a null check
        /// first.
        /// </summary>
        public MistInfo()
        {
            tasks = new List<int>();
        }
    }

    [ProtoContract]
    public class LevelFarm
    {
        [ProtoMember(2)]
        public ushort level { get; set; }
        /// <summary>
        /// The count, count2, reset and reset2 fields are bytes, so they hold 0 to 255. A larger
        /// int value cast into them wraps; for example, 256 becomes 0.
        /// </summary>
        [ProtoMember(3)]
        public byte count { get; set; }
        [ProtoMember(4)]
        public byte count2 { get; set; }
        [ProtoMember(5)]
        public byte reset { get; set; }
        [ProtoMember(6)]
        public byte reset2 { get; set; }
    }

    [ProtoContract]
    public class LimitBox
    {
        [ProtoMember(2)]
        public ushort boxType { get; set; }
        [ProtoMember(3)]
        public ushort todayGot { get; set; }
    }

    /// <summary>
    /// UserData.signData has no tag, so a SignData is encoded only when it is serialized directly,
    /// not as part of a UserData.
    /// </summary>
    [ProtoContract]
    public class SignData
    {
        [ProtoMember(1)]
        public int userId { get; set; }
        [ProtoMember(2)]
        public int configId { get; set; }
        [ProtoMember(3)]
        public long lastTime { get; set; }
        [ProtoMember(4)]
        public int signInDay { get; set; }
        [ProtoMember(5)]
        public int loot { get; set; }
        [ProtoMember(6)]
        public int ver { get; set; }
    }

    /// <summary>
    /// A plain value struct with public fields and no contract. Assigning it copies all three
    /// fields, so changing a copy leaves the original unchanged.
    /// </summary>
    public struct ResourceStruct
    {
        public int HP;
        public int Gold;
        public int Diamond;
    }
}
