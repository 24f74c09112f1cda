/*
 * Result types for PvE levels and rewards: LevelStartResult extends the energy result with a
 * token, hard flag and unlocked level, LevelCompleteResult and GrowthTaskCompleteResult build on
 * RewardResult, whose reward list starts empty, and RewardResult itself extends ResourceResult.
 */
using System.Collections.Generic;
using ProtoBuf;
using URunWebAPI.Core;
namespace URunWebAPI.Models {
    public class LevelStartResult : EnergyResult {
        public string Token { get; set; }
        public bool IsHard { get; set; }
        public int UnlockedLevel { get; set; }

        /// <summary>
        /// Copies only Success, Message and Stamia from the stamina result; Token, IsHard,
        /// UnlockedLevel and Energy keep their defaults.
        /// </summary>
        public LevelStartResult(StaminaResult sr) {
            Success = sr.Success;
            Message = sr.Message;
            Stamia = sr.Stamia;
        }

        public LevelStartResult() {
        }
    }
    
    public class LevelCompleteResult : RewardResult {
        public List<int> TaskCompleteStatus { get; set; }
        public bool IsNewRecord { get; set; }
        public bool IsHard { get; set; }
        //完成的最高关，用来显示进度
        public int BestLevel { get; set; }
        public int StarBestLevel { get; set; }
        public AccountLvExpChange AccLvExp { get; set; }
        public int easyStar { get; set; }

        public LevelCompleteResult()
            : base() {
            // Both lists start empty, so callers can add to them at once.
            TaskCompleteStatus = new List<int>();
            Rewards = new List<BagItem>();
        }
    }

    public class GrowthTaskCompleteResult : RewardResult {
        public int NextTaskId { get; set; }
        public uint NextDbId { get; set; }
    }

    public class RewardResult : ResourceResult {
        public List<BagItem> Rewards { get; set; }
        /// <summary>
        /// Equips has no initializer and stays null until assigned.
        /// </summary>
        public List<EquipData> Equips { get; set; }

        public RewardResult()
            : base() {
            Rewards = new List<BagItem>();
        }
    }

    public class AllRewardResult : ResourceResult {
        public List<RewardResult> rewardResult { get; set; }
        public int diamonds { get; set; }
    }

    /// <summary>
    /// Plain per-racer summary that inherits from no result type, so it has no success flag or
    /// message.
    /// </summary>
    public class PVPBountyRaceResult {
        public string name { get; set; }
        public int gold { get; set; }
        public int diamond { get; set; }
        public int rank { get; set; }
        public bool dropped { get; set; }
        public bool finished { get; set; }
    }
}
