/*
 * Adds protobuf-tagged fields 12 to 16 to the partial EquipData, and defines its enchant combos as
 * lists of category/tier pairs.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace URunWebAPI.Models {
    public partial class EquipData {
        /// <summary>
        /// Tags must be unique within EquipData, so its other partial parts cannot reuse 12 to 16.
        /// </summary>
        [ProtoMember(12)]
        public int EquipConfig { get; set; }
        [ProtoMember(13)]
        public bool IsLocked { get; set; }
        [ProtoMember(14)]
        public int Level { get; set; }
        [ProtoMember(15)]
        public int Star { get; set; }
        [ProtoMember(16)]
        public List<EquipEnchantCombo> Combos { get; set; }
    }

    [ProtoContract]
    public class EquipEnchantCombo {
        [ProtoMember(1)]
        public List<EquipEnchant> Enchants { get; set; }
    }

    [ProtoContract]
    public class EquipEnchant {
        [ProtoMember(1)]
        public int Category { get; set; }
        [ProtoMember(2)]
        public int Tier { get; set; }
    }
}
