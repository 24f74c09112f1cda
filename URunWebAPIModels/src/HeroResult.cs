/*
 * Resource results for a hero upgrade, with hero id, current level and spent items, and for
 * evolution, with the soul item spent.
 */
using System.Collections.Generic;

namespace URunWebAPI.Models {
    public class HeroUpgradeResult : ResourceResult {
        public int heroId { get; set; }
        public int currentLevel { get; set; }
        public List<BagItem> costItems { get; set; }
    }

    public class HeroEvoResult : ResourceResult {
        public BagItem costSoul { get; set; }
    }
}
