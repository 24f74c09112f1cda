namespace URunWebAPI.Models {
    using System;
    
    
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
        
        private static void Write(EquipData instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(EquipData))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipData), instance.GetType());
            }
            uint msgFieldValue_id = instance.id;
            if ((msgFieldValue_id != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_id, dest);
            }
            else {
            }
            ushort msgFieldValue_equip = instance.equip;
            if ((msgFieldValue_equip != default(ushort))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt16(msgFieldValue_equip, dest);
            }
            else {
            }
            uint msgFieldValue_hero = instance.hero;
            if ((msgFieldValue_hero != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_hero, dest);
            }
            else {
            }
            ushort msgFieldValue_attr1 = instance.attr1;
            if ((msgFieldValue_attr1 != default(ushort))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt16(msgFieldValue_attr1, dest);
            }
            else {
            }
            ushort msgFieldValue_attr2 = instance.attr2;
            if ((msgFieldValue_attr2 != default(ushort))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt16(msgFieldValue_attr2, dest);
            }
            else {
            }
            byte msgFieldValue_enchant = instance.enchant;
            if ((msgFieldValue_enchant != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_enchant, dest);
            }
            else {
            }
            bool msgFieldValue_locked = instance.locked;
            if (msgFieldValue_locked) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(msgFieldValue_locked, dest);
            }
            else {
            }
            byte msgFieldValue_enchantAttr1 = instance.enchantAttr1;
            if ((msgFieldValue_enchantAttr1 != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_enchantAttr1, dest);
            }
            else {
            }
            byte msgFieldValue_enchantAttr2 = instance.enchantAttr2;
            if ((msgFieldValue_enchantAttr2 != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_enchantAttr2, dest);
            }
            else {
            }
            uint msgFieldValue_exp = instance.exp;
            if ((msgFieldValue_exp != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_exp, dest);
            }
            else {
            }
            byte msgFieldValue_evoCount = instance.evoCount;
            if ((msgFieldValue_evoCount != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_evoCount, dest);
            }
            else {
            }
        }
        
        private static EquipData Read(EquipData instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((instance == null)) {
                        EquipData tmp1 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp1, source);
                        instance = tmp1;
                    }
                    uint msgFieldValue_id;
                    msgFieldValue_id = source.ReadUInt32();
                    instance.id = msgFieldValue_id;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((instance == null)) {
                        EquipData tmp2 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp2, source);
                        instance = tmp2;
                    }
                    ushort msgFieldValue_equip;
                    msgFieldValue_equip = source.ReadUInt16();
                    instance.equip = msgFieldValue_equip;
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((instance == null)) {
                        EquipData tmp3 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp3, source);
                        instance = tmp3;
                    }
                    uint msgFieldValue_hero;
                    msgFieldValue_hero = source.ReadUInt32();
                    instance.hero = msgFieldValue_hero;
                    continue;
                }
                if ((fieldNumber == 4)) {
                    if ((instance == null)) {
                        EquipData tmp4 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp4, source);
                        instance = tmp4;
                    }
                    ushort msgFieldValue_attr1;
                    msgFieldValue_attr1 = source.ReadUInt16();
                    instance.attr1 = msgFieldValue_attr1;
                    continue;
                }
                if ((fieldNumber == 5)) {
                    if ((instance == null)) {
                        EquipData tmp5 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp5, source);
                        instance = tmp5;
                    }
                    ushort msgFieldValue_attr2;
                    msgFieldValue_attr2 = source.ReadUInt16();
                    instance.attr2 = msgFieldValue_attr2;
                    continue;
                }
                if ((fieldNumber == 6)) {
                    if ((instance == null)) {
                        EquipData tmp6 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp6, source);
                        instance = tmp6;
                    }
                    byte msgFieldValue_enchant;
                    msgFieldValue_enchant = source.ReadByte();
                    instance.enchant = msgFieldValue_enchant;
                    continue;
                }
                if ((fieldNumber == 7)) {
                    if ((instance == null)) {
                        EquipData tmp7 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp7, source);
                        instance = tmp7;
                    }
                    bool msgFieldValue_locked;
                    msgFieldValue_locked = source.ReadBoolean();
                    instance.locked = msgFieldValue_locked;
                    continue;
                }
                if ((fieldNumber == 8)) {
                    if ((instance == null)) {
                        EquipData tmp8 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp8, source);
                        instance = tmp8;
                    }
                    byte msgFieldValue_enchantAttr1;
                    msgFieldValue_enchantAttr1 = source.ReadByte();
                    instance.enchantAttr1 = msgFieldValue_enchantAttr1;
                    continue;
                }
                if ((fieldNumber == 9)) {
                    if ((instance == null)) {
                        EquipData tmp9 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp9, source);
                        instance = tmp9;
                    }
                    byte msgFieldValue_enchantAttr2;
                    msgFieldValue_enchantAttr2 = source.ReadByte();
                    instance.enchantAttr2 = msgFieldValue_enchantAttr2;
                    continue;
                }
                if ((fieldNumber == 10)) {
                    if ((instance == null)) {
                        EquipData tmp10 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp10, source);
                        instance = tmp10;
                    }
                    uint msgFieldValue_exp;
                    msgFieldValue_exp = source.ReadUInt32();
                    instance.exp = msgFieldValue_exp;
                    continue;
                }
                if ((fieldNumber == 11)) {
                    if ((instance == null)) {
                        EquipData tmp11 = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(tmp11, source);
                        instance = tmp11;
                    }
                    byte msgFieldValue_evoCount;
                    msgFieldValue_evoCount = source.ReadByte();
                    instance.evoCount = msgFieldValue_evoCount;
                    continue;
                }
                if ((instance == null)) {
                    EquipData tmp12 = new EquipData();
                    ProtoBuf.ProtoReader.NoteObject(tmp12, source);
                    instance = tmp12;
                }
                source.SkipField();
            }
            if ((instance == null)) {
                EquipData tmp13 = new EquipData();
                ProtoBuf.ProtoReader.NoteObject(tmp13, source);
                instance = tmp13;
            }
            return instance;
        }
        
        private static void Write(EquipResult instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(EquipResult))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipResult), instance.GetType());
            }
        }
        
        private static EquipResult Read(EquipResult instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((instance == null)) {
                    EquipResult tmp15 = new EquipResult();
                    ProtoBuf.ProtoReader.NoteObject(tmp15, source);
                    instance = tmp15;
                }
                source.SkipField();
            }
            if ((instance == null)) {
                EquipResult tmp16 = new EquipResult();
                ProtoBuf.ProtoReader.NoteObject(tmp16, source);
                instance = tmp16;
            }
            return instance;
        }
        
        private static void Write(FarmResttimes instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(FarmResttimes))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FarmResttimes), instance.GetType());
            }
        }
        
        private static FarmResttimes Read(FarmResttimes instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((instance == null)) {
                    FarmResttimes tmp18 = new FarmResttimes();
                    ProtoBuf.ProtoReader.NoteObject(tmp18, source);
                    instance = tmp18;
                }
                source.SkipField();
            }
            if ((instance == null)) {
                FarmResttimes tmp19 = new FarmResttimes();
                ProtoBuf.ProtoReader.NoteObject(tmp19, source);
                instance = tmp19;
            }
            return instance;
        }
        
        private static void Write(FarmResult instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(FarmResult))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FarmResult), instance.GetType());
            }
        }
        
        private static FarmResult Read(FarmResult instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((instance == null)) {
                    FarmResult tmp21 = new FarmResult();
                    ProtoBuf.ProtoReader.NoteObject(tmp21, source);
                    instance = tmp21;
                }
                source.SkipField();
            }
            if ((instance == null)) {
                FarmResult tmp22 = new FarmResult();
                ProtoBuf.ProtoReader.NoteObject(tmp22, source);
                instance = tmp22;
            }
            return instance;
        }
        
        private static void Write(FriendData instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(FriendData))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendData), instance.GetType());
            }
            uint msgFieldValue_id = instance.id;
            if ((msgFieldValue_id != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_id, dest);
            }
            else {
            }
            string msgFieldValue_name = instance.name;
            if ((msgFieldValue_name == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(msgFieldValue_name, dest);
            }
            HeroData msgFieldValue_hero = instance.hero;
            if ((msgFieldValue_hero != null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_hero = ProtoBuf.ProtoWriter.StartSubItem(msgFieldValue_hero, dest);
                Write(msgFieldValue_hero, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_hero, dest);
            }
            else {
            }
            PetData msgFieldValue_pet = instance.pet;
            if ((msgFieldValue_pet != null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_pet = ProtoBuf.ProtoWriter.StartSubItem(msgFieldValue_pet, dest);
                Write(msgFieldValue_pet, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_pet, dest);
            }
            else {
            }
            int msgFieldValue_pvpRank = instance.pvpRank;
            if ((msgFieldValue_pvpRank != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_pvpRank, dest);
            }
            else {
            }
            int msgFieldValue_pvpPoint = instance.pvpPoint;
            if ((msgFieldValue_pvpPoint != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_pvpPoint, dest);
            }
            else {
            }
            int msgFieldValue_action = instance.action;
            if ((msgFieldValue_action != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_action, dest);
            }
            else {
            }
            int msgFieldValue_level = instance.level;
            if ((msgFieldValue_level != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_level, dest);
            }
            else {
            }
            uint msgFieldValue_pvpGoldTotal = instance.pvpGoldTotal;
            if ((msgFieldValue_pvpGoldTotal != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_pvpGoldTotal, dest);
            }
            else {
            }
            uint msgFieldValue_pvpDiamondTotal = instance.pvpDiamondTotal;
            if ((msgFieldValue_pvpDiamondTotal != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_pvpDiamondTotal, dest);
            }
            else {
            }
            bool msgFieldValue_isOnline = instance.isOnline;
            if (msgFieldValue_isOnline) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(msgFieldValue_isOnline, dest);
            }
            else {
            }
            string msgFieldValue_ani = instance.ani;
            if ((msgFieldValue_ani == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(16, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(msgFieldValue_ani, dest);
            }
            int msgFieldValue_charm = instance.charm;
            if ((msgFieldValue_charm != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(17, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_charm, dest);
            }
            else {
            }
            System.Collections.Generic.List<EquipData> arrElem_equips = instance.equips;
            if ((arrElem_equips == null)) {
            }
            else {
                for (int i = 0; (i < arrElem_equips.Count); i = (i + 1)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token_equips = ProtoBuf.ProtoWriter.StartSubItem(arrElem_equips[i], dest);
                    Write(arrElem_equips[i], dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token_equips, dest);
                }
            }
            System.Collections.Generic.List<FriendHeroPetInfo> arrElem_otherHeroes = instance.otherHeroes;
            if ((arrElem_otherHeroes == null)) {
            }
            else {
                for (int i = 0; (i < arrElem_otherHeroes.Count); i = (i + 1)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(19, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token_otherHeroes = ProtoBuf.ProtoWriter.StartSubItem(arrElem_otherHeroes[i], dest);
                    Write(arrElem_otherHeroes[i], dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token_otherHeroes, dest);
                }
            }
            System.Collections.Generic.List<FriendHeroPetInfo> arrElem_otherPets = instance.otherPets;
            if ((arrElem_otherPets == null)) {
            }
            else {
                for (int i = 0; (i < arrElem_otherPets.Count); i = (i + 1)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(20, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token_otherPets = ProtoBuf.ProtoWriter.StartSubItem(arrElem_otherPets[i], dest);
                    Write(arrElem_otherPets[i], dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token_otherPets, dest);
                }
            }
            System.Collections.Generic.List<PvPRecord> arrElem_pvpRecords = instance.pvpRecords;
            if ((arrElem_pvpRecords == null)) {
            }
            else {
                for (int i = 0; (i < arrElem_pvpRecords.Count); i = (i + 1)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(21, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token_pvpRecords = ProtoBuf.ProtoWriter.StartSubItem(arrElem_pvpRecords[i], dest);
                    Write(arrElem_pvpRecords[i], dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token_pvpRecords, dest);
                }
            }
            System.Collections.Generic.List<int> arrElem_battleProps = instance.battleProps;
            if ((arrElem_battleProps == null)) {
            }
            else {
                for (int i = 0; (i < arrElem_battleProps.Count); i = (i + 1)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(22, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32(arrElem_battleProps[i], dest);
                }
            }
        }
        
        private static FriendData Read(FriendData instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((instance == null)) {
                        FriendData tmp27 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp27, source);
                        instance = tmp27;
                    }
                    uint msgFieldValue_id;
                    msgFieldValue_id = source.ReadUInt32();
                    instance.id = msgFieldValue_id;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((instance == null)) {
                        FriendData tmp28 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp28, source);
                        instance = tmp28;
                    }
                    string msgFieldValue_name;
                    msgFieldValue_name = source.ReadString();
                    if ((msgFieldValue_name != null)) {
                        instance.name = msgFieldValue_name;
                    }
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((instance == null)) {
                        FriendData tmp29 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp29, source);
                        instance = tmp29;
                    }
                    HeroData prevValue_hero = instance.hero;
                    ProtoBuf.SubItemToken token_hero = ProtoBuf.ProtoReader.StartSubItem(source);
                    HeroData msgFieldValue_hero = Read(((HeroData)(prevValue_hero)), source);
                    ProtoBuf.ProtoReader.EndSubItem(token_hero, source);
                    if ((msgFieldValue_hero != null)) {
                        instance.hero = msgFieldValue_hero;
                    }
                    continue;
                }
                if ((fieldNumber == 4)) {
                    if ((instance == null)) {
                        FriendData tmp30 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp30, source);
                        instance = tmp30;
                    }
                    PetData prevValue_pet = instance.pet;
                    ProtoBuf.SubItemToken token_pet = ProtoBuf.ProtoReader.StartSubItem(source);
                    PetData msgFieldValue_pet = Read(((PetData)(prevValue_pet)), source);
                    ProtoBuf.ProtoReader.EndSubItem(token_pet, source);
                    if ((msgFieldValue_pet != null)) {
                        instance.pet = msgFieldValue_pet;
                    }
                    continue;
                }
                if ((fieldNumber == 9)) {
                    if ((instance == null)) {
                        FriendData tmp31 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp31, source);
                        instance = tmp31;
                    }
                    int msgFieldValue_pvpRank;
                    msgFieldValue_pvpRank = source.ReadInt32();
                    instance.pvpRank = msgFieldValue_pvpRank;
                    continue;
                }
                if ((fieldNumber == 10)) {
                    if ((instance == null)) {
                        FriendData tmp32 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp32, source);
                        instance = tmp32;
                    }
                    int msgFieldValue_pvpPoint;
                    msgFieldValue_pvpPoint = source.ReadInt32();
                    instance.pvpPoint = msgFieldValue_pvpPoint;
                    continue;
                }
                if ((fieldNumber == 11)) {
                    if ((instance == null)) {
                        FriendData tmp33 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp33, source);
                        instance = tmp33;
                    }
                    int msgFieldValue_action;
                    msgFieldValue_action = source.ReadInt32();
                    instance.action = msgFieldValue_action;
                    continue;
                }
                if ((fieldNumber == 12)) {
                    if ((instance == null)) {
                        FriendData tmp34 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp34, source);
                        instance = tmp34;
                    }
                    int msgFieldValue_level;
                    msgFieldValue_level = source.ReadInt32();
                    instance.level = msgFieldValue_level;
                    continue;
                }
                if ((fieldNumber == 13)) {
                    if ((instance == null)) {
                        FriendData tmp35 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp35, source);
                        instance = tmp35;
                    }
                    uint msgFieldValue_pvpGoldTotal;
                    msgFieldValue_pvpGoldTotal = source.ReadUInt32();
                    instance.pvpGoldTotal = msgFieldValue_pvpGoldTotal;
                    continue;
                }
                if ((fieldNumber == 14)) {
                    if ((instance == null)) {
                        FriendData tmp36 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp36, source);
                        instance = tmp36;
                    }
                    uint msgFieldValue_pvpDiamondTotal;
                    msgFieldValue_pvpDiamondTotal = source.ReadUInt32();
                    instance.pvpDiamondTotal = msgFieldValue_pvpDiamondTotal;
                    continue;
                }
                if ((fieldNumber == 15)) {
                    if ((instance == null)) {
                        FriendData tmp37 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp37, source);
                        instance = tmp37;
                    }
                    bool msgFieldValue_isOnline;
                    msgFieldValue_isOnline = source.ReadBoolean();
                    instance.isOnline = msgFieldValue_isOnline;
                    continue;
                }
                if ((fieldNumber == 16)) {
                    if ((instance == null)) {
                        FriendData tmp38 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp38, source);
                        instance = tmp38;
                    }
                    string msgFieldValue_ani;
                    msgFieldValue_ani = source.ReadString();
                    if ((msgFieldValue_ani != null)) {
                        instance.ani = msgFieldValue_ani;
                    }
                    continue;
                }
                if ((fieldNumber == 17)) {
                    if ((instance == null)) {
                        FriendData tmp39 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp39, source);
                        instance = tmp39;
                    }
                    int msgFieldValue_charm;
                    msgFieldValue_charm = source.ReadInt32();
                    instance.charm = msgFieldValue_charm;
                    continue;
                }
                if ((fieldNumber == 18)) {
                    if ((instance == null)) {
                        FriendData tmp40 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp40, source);
                        instance = tmp40;
                    }
                    System.Collections.Generic.List<EquipData> oldArr_equips = instance.equips;
                    System.Collections.Generic.List<EquipData> arrElem_equips = oldArr_equips;
                    if ((oldArr_equips == null)) {
                        oldArr_equips = new System.Collections.Generic.List<EquipData>();
                    }
                    int num18 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<EquipData> tmp42 = oldArr_equips;
                        ProtoBuf.SubItemToken token_equips = ProtoBuf.ProtoReader.StartSubItem(source);
                        EquipData tmp41 = Read(((EquipData)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_equips, source);
                        tmp42.Add(tmp41);
                    }
                    while (source.TryReadFieldHeader(num18));
                    if ((object)(arrElem_equips) != (object)(oldArr_equips)) {
                        instance.equips = oldArr_equips;
                    }
                    continue;
                }
                if ((fieldNumber == 19)) {
                    if ((instance == null)) {
                        FriendData tmp43 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp43, source);
                        instance = tmp43;
                    }
                    System.Collections.Generic.List<FriendHeroPetInfo> oldArr_otherHeroes = instance.otherHeroes;
                    System.Collections.Generic.List<FriendHeroPetInfo> arrElem_otherHeroes = oldArr_otherHeroes;
                    if ((oldArr_otherHeroes == null)) {
                        oldArr_otherHeroes = new System.Collections.Generic.List<FriendHeroPetInfo>();
                    }
                    int num19 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<FriendHeroPetInfo> tmp45 = oldArr_otherHeroes;
                        ProtoBuf.SubItemToken token_otherHeroes = ProtoBuf.ProtoReader.StartSubItem(source);
                        FriendHeroPetInfo tmp44 = Read(((FriendHeroPetInfo)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_otherHeroes, source);
                        tmp45.Add(tmp44);
                    }
                    while (source.TryReadFieldHeader(num19));
                    if ((object)(arrElem_otherHeroes) != (object)(oldArr_otherHeroes)) {
                        instance.otherHeroes = oldArr_otherHeroes;
                    }
                    continue;
                }
                if ((fieldNumber == 20)) {
                    if ((instance == null)) {
                        FriendData tmp46 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp46, source);
                        instance = tmp46;
                    }
                    System.Collections.Generic.List<FriendHeroPetInfo> oldArr_otherPets = instance.otherPets;
                    System.Collections.Generic.List<FriendHeroPetInfo> arrElem_otherPets = oldArr_otherPets;
                    if ((oldArr_otherPets == null)) {
                        oldArr_otherPets = new System.Collections.Generic.List<FriendHeroPetInfo>();
                    }
                    int num20 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<FriendHeroPetInfo> tmp48 = oldArr_otherPets;
                        ProtoBuf.SubItemToken token_otherPets = ProtoBuf.ProtoReader.StartSubItem(source);
                        FriendHeroPetInfo tmp47 = Read(((FriendHeroPetInfo)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_otherPets, source);
                        tmp48.Add(tmp47);
                    }
                    while (source.TryReadFieldHeader(num20));
                    if ((object)(arrElem_otherPets) != (object)(oldArr_otherPets)) {
                        instance.otherPets = oldArr_otherPets;
                    }
                    continue;
                }
                if ((fieldNumber == 21)) {
                    if ((instance == null)) {
                        FriendData tmp49 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp49, source);
                        instance = tmp49;
                    }
                    System.Collections.Generic.List<PvPRecord> oldArr_pvpRecords = instance.pvpRecords;
                    System.Collections.Generic.List<PvPRecord> arrElem_pvpRecords = oldArr_pvpRecords;
                    if ((oldArr_pvpRecords == null)) {
                        oldArr_pvpRecords = new System.Collections.Generic.List<PvPRecord>();
                    }
                    int num21 = source.FieldNumber;
                    do {
                        System.Collections.Generic.List<PvPRecord> tmp51 = oldArr_pvpRecords;
                        ProtoBuf.SubItemToken token_pvpRecords = ProtoBuf.ProtoReader.StartSubItem(source);
                        PvPRecord tmp50 = Read(((PvPRecord)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_pvpRecords, source);
                        tmp51.Add(tmp50);
                    }
                    while (source.TryReadFieldHeader(num21));
                    if ((object)(arrElem_pvpRecords) != (object)(oldArr_pvpRecords)) {
                        instance.pvpRecords = oldArr_pvpRecords;
                    }
                    continue;
                }
                if ((fieldNumber == 22)) {
                    if ((instance == null)) {
                        FriendData tmp52 = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(tmp52, source);
                        instance = tmp52;
                    }
                    System.Collections.Generic.List<int> oldArr_battleProps = instance.battleProps;
                    System.Collections.Generic.List<int> arrElem_battleProps = oldArr_battleProps;
                    if ((oldArr_battleProps == null)) {
                        oldArr_battleProps = new System.Collections.Generic.List<int>();
                    }
                    if ((source.WireType != ProtoBuf.WireType.String)) {
                        int num22 = source.FieldNumber;
                        do {
                            int tmp53 = source.ReadInt32();
                            oldArr_battleProps.Add(tmp53);
                        }
                        while (source.TryReadFieldHeader(num22));
                    }
                    else {
                        ProtoBuf.SubItemToken token_battleProps = ProtoBuf.ProtoReader.StartSubItem(source);
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                            int tmp54 = source.ReadInt32();
                            oldArr_battleProps.Add(tmp54);
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token_battleProps, source);
                    }
                    if ((object)(arrElem_battleProps) != (object)(oldArr_battleProps)) {
                        instance.battleProps = oldArr_battleProps;
                    }
                    continue;
                }
                if ((instance == null)) {
                    FriendData tmp55 = new FriendData();
                    ProtoBuf.ProtoReader.NoteObject(tmp55, source);
                    instance = tmp55;
                }
                source.SkipField();
            }
            if ((instance == null)) {
                FriendData tmp56 = new FriendData();
                ProtoBuf.ProtoReader.NoteObject(tmp56, source);
                instance = tmp56;
            }
            return instance;
        }
        
        private static void Write(FriendHeroPetInfo instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(FriendHeroPetInfo))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendHeroPetInfo), instance.GetType());
            }
            int msgFieldValue_configID = instance.configID;
            if ((msgFieldValue_configID != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_configID, dest);
            }
            else {
            }
            int msgFieldValue_level = instance.level;
            if ((msgFieldValue_level != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_level, dest);
            }
            else {
            }
        }
        
        private static FriendHeroPetInfo Read(FriendHeroPetInfo instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((instance == null)) {
                        FriendHeroPetInfo tmp58 = new FriendHeroPetInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp58, source);
                        instance = tmp58;
                    }
                    int msgFieldValue_configID;
                    msgFieldValue_configID = source.ReadInt32();
                    instance.configID = msgFieldValue_configID;
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((instance == null)) {
                        FriendHeroPetInfo tmp59 = new FriendHeroPetInfo();
                        ProtoBuf.ProtoReader.NoteObject(tmp59, source);
                        instance = tmp59;
                    }
                    int msgFieldValue_level;
                    msgFieldValue_level = source.ReadInt32();
                    instance.level = msgFieldValue_level;
                    continue;
                }
                if ((instance == null)) {
                    FriendHeroPetInfo tmp60 = new FriendHeroPetInfo();
                    ProtoBuf.ProtoReader.NoteObject(tmp60, source);
                    instance = tmp60;
                }
                source.SkipField();
            }
            if ((instance == null)) {
                FriendHeroPetInfo tmp61 = new FriendHeroPetInfo();
                ProtoBuf.ProtoReader.NoteObject(tmp61, source);
                instance = tmp61;
            }
            return instance;
        }
        
        private static void Write(FriendMessage instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(FriendMessage))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendMessage), instance.GetType());
            }
            string msgFieldValue_message = instance.message;
            if ((msgFieldValue_message == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(msgFieldValue_message, dest);
            }
            string msgFieldValue_extra = instance.extra;
            if ((msgFieldValue_extra == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(msgFieldValue_extra, dest);
            }
        }
        
        private static FriendMessage Read(FriendMessage instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((instance == null)) {
                        FriendMessage tmp63 = new FriendMessage();
                        ProtoBuf.ProtoReader.NoteObject(tmp63, source);
                        instance = tmp63;
                    }
                    string msgFieldValue_message;
                    msgFieldValue_message = source.ReadString();
                    if ((msgFieldValue_message != null)) {
                        instance.message = msgFieldValue_message;
                    }
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((instance == null)) {
                        FriendMessage tmp64 = new FriendMessage();
                        ProtoBuf.ProtoReader.NoteObject(tmp64, source);
                        instance = tmp64;
                    }
                    string msgFieldValue_extra;
                    msgFieldValue_extra = source.ReadString();
                    if ((msgFieldValue_extra != null)) {
                        instance.extra = msgFieldValue_extra;
                    }
                    continue;
                }
                if ((instance == null)) {
                    FriendMessage tmp65 = new FriendMessage();
                    ProtoBuf.ProtoReader.NoteObject(tmp65, source);
                    instance = tmp65;
                }
                source.SkipField();
            }
            if ((instance == null)) {
                FriendMessage tmp66 = new FriendMessage();
                ProtoBuf.ProtoReader.NoteObject(tmp66, source);
                instance = tmp66;
            }
            return instance;
        }
        
        private static void Write(FriendRelation instance, ProtoBuf.ProtoWriter dest) {
            if ((object)(instance.GetType()) != (object)(typeof(FriendRelation))) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendRelation), instance.GetType());
            }
            uint msgFieldValue_friend = instance.friend;
            if ((msgFieldValue_friend != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_friend, dest);
            }
            else {
            }
            byte msgFieldValue_relation = instance.relation;
            if ((msgFieldValue_relation != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_relation, dest);
            }
            else {
            }
            int msgFieldValue_last_send = instance.last_send;
            if ((msgFieldValue_last_send != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_last_send, dest);
            }
            else {
            }
            int msgFieldValue_last_mist = instance.last_mist;
            if ((msgFieldValue_last_mist != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_last_mist, dest);
            }
            else {
            }
            FriendData msgFieldValue_data = instance.data;
            if ((msgFieldValue_data == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_data = ProtoBuf.ProtoWriter.StartSubItem(msgFieldValue_data, dest);
                Write(msgFieldValue_data, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_data, dest);
            }
            int msgFieldValue_time = instance.time;
            if ((msgFieldValue_time != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_time, dest);
            }
            else {
            }
        }
    }
}
