/*
 * Resource result for an equipment action, returning the equipment and the items it cost.
 */
using System.Collections.Generic;

namespace URunWebAPI.Models {
    public class EquipResult : ResourceResult {
        public EquipData equip { get; set; }
        public List<BagItem> costItems { get; set; }
    }
}
