/*
 * Farm reward result holding the farm ticket, the LevelFarm state and nested lists of item and
 * equipment rewards.
 */
using System.Collections.Generic;

namespace URunWebAPI.Models {
    public class FarmResult : RewardResult {
        public int farmTicket { get; set; }
        public LevelFarm levelFarm { get; set; }
        public List<List<BagItem>> FarmRewards { get; set; }
        public List<List<EquipData>> EquipRewards { get; set; }

        public FarmResult()
            : base() {
            // Only the outer lists are created here; callers must add each inner list.
            FarmRewards = new List<List<BagItem>>();
            EquipRewards = new List<List<EquipData>>();
        }
    }
}
