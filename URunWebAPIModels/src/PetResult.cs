/*
 * Resource results for a pet upgrade, with pet id, current level and spent items, and for
 * evolution, with the new config id and the soul item spent.
 */
using System.Collections.Generic;

namespace URunWebAPI.Models {
    public class PetUpgradeResult : ResourceResult {
        public int petId { get; set; }
        public int currentLevel { get; set; }
        public List<BagItem> costItems { get; set; }
    }

    public class PetEvoResult : ResourceResult {
        public int NewConfigId { get; set; }
        public BagItem costSoul { get; set; }
    }
}
