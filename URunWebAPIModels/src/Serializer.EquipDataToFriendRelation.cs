/*
 * Encodes and decodes equipment, empty result and farm messages, and friend data and messages as
 * Protocol Buffers, using protobuf-net's low-level ProtoWriter and ProtoReader with a hand-written
 * routine for each type. Each Write routine checks the exact runtime type. It then emits each
 * field that differs from its default, tagged with a fixed field number, and nests child messages
 * inside length-delimited sub-items. Each Read routine loops over field headers until its message
 * ends and creates the target object lazily, so it can merge into an object the caller passes in.
 * It skips unknown field numbers. Nested and repeated fields call the matching Write or Read
 * overload for the element type, so the field numbers here must match those overloads and any
 * other peer that parses the same bytes.
 */
namespace URunWebAPI.Models {
    using System;
    
    
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel {
        
        /// <summary>
        /// Serializes every EquipData field as a varint under field numbers 1 to 11, in ascending
        /// order. Fields holding their default value (0 or false) are left out entirely. Reading
        /// the bytes into a fresh object therefore restores those fields to their defaults without
        /// any data on the wire.
        /// </summary>
        private static void Write(EquipData instance, ProtoBuf.ProtoWriter dest) {
            // instance must not be null, because GetType is called on it. A derived type is
            // rejected rather than written, since only the EquipData fields listed below would
            // reach the stream and any subclass data would be silently lost.
            if (instance.GetType() != typeof(EquipData)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipData), instance.GetType());
            }
            // Each field is written as a header and then a value. For varint fields the header is
            // (field number << 3) | 0. For example, id = 5 gives the bytes 08 05, while id = 0
            // writes nothing and the reader keeps whatever id its target already holds.
            uint msgFieldValue_id = instance.id;
            if ((msgFieldValue_id != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_id, dest);
            }
            // The ushort, byte and uint fields all share the varint wire type. A small value costs
            // one byte no matter how wide the C# type is: equip = 100 is one byte, and equip = 300
            // takes two.
            ushort msgFieldValue_equip = instance.equip;
            if ((msgFieldValue_equip != default(ushort))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt16(msgFieldValue_equip, dest);
            }
            uint msgFieldValue_hero = instance.hero;
            if ((msgFieldValue_hero != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_hero, dest);
            }
            ushort msgFieldValue_attr1 = instance.attr1;
            if ((msgFieldValue_attr1 != default(ushort))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt16(msgFieldValue_attr1, dest);
            }
            ushort msgFieldValue_attr2 = instance.attr2;
            if ((msgFieldValue_attr2 != default(ushort))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt16(msgFieldValue_attr2, dest);
            }
            // enchant, enchantAttr1, enchantAttr2 and evoCount are byte fields. On the wire they
            // are ordinary varints, so the reader's byte conversion is the only place their 0 to
            // 255 range applies.
            byte msgFieldValue_enchant = instance.enchant;
            if ((msgFieldValue_enchant != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_enchant, dest);
            }
            // A bool is written only when true, as the varint 1 under field 7 (header byte 0x38).
            // False is never emitted, so a reader merging into an existing object cannot turn
            // locked from true back to false.
            bool msgFieldValue_locked = instance.locked;
            if (msgFieldValue_locked) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(msgFieldValue_locked, dest);
            }
            byte msgFieldValue_enchantAttr1 = instance.enchantAttr1;
            if ((msgFieldValue_enchantAttr1 != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_enchantAttr1, dest);
            }
            byte msgFieldValue_enchantAttr2 = instance.enchantAttr2;
            if ((msgFieldValue_enchantAttr2 != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_enchantAttr2, dest);
            }
            uint msgFieldValue_exp = instance.exp;
            if ((msgFieldValue_exp != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_exp, dest);
            }
            // evoCount is the last field, number 11. A new field would need a number not used
            // above, added both here and in the reader's dispatch chain.
            byte msgFieldValue_evoCount = instance.evoCount;
            if ((msgFieldValue_evoCount != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_evoCount, dest);
            }
        }
        
        /// <summary>
        /// Deserializes an EquipData, merging into instance when the caller supplies one and
        /// otherwise creating a new object. Each field number from 1 to 11 assigns one property,
        /// and a field that repeats in the stream simply overwrites the earlier value. The method
        /// returns a non-null object in every case, including a zero-length message.
        /// </summary>
        private static EquipData Read(EquipData instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            // ReadFieldHeader returns a field number greater than 0 while fields remain in the
            // current message or sub-item, and returns 0 at its end. That is why the loop also
            // stops correctly when this call is nested inside a parent's StartSubItem and
            // EndSubItem.
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    // The object is created only when the first field arrives, so a
                    // caller-supplied instance is reused. NoteObject registers the new object with
                    // the reader right after it is made and before the field value is consumed.
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The value is assigned directly, so a merged instance loses its previous id.
                    // Fields absent from the stream, such as ones written as 0, keep their
                    // previous values.
                    instance.id = source.ReadUInt32();
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.equip = source.ReadUInt16();
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.hero = source.ReadUInt32();
                    continue;
                }
                if ((fieldNumber == 4)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.attr1 = source.ReadUInt16();
                    continue;
                }
                if ((fieldNumber == 5)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.attr2 = source.ReadUInt16();
                    continue;
                }
                if ((fieldNumber == 6)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.enchant = source.ReadByte();
                    continue;
                }
                if ((fieldNumber == 7)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.locked = source.ReadBoolean();
                    continue;
                }
                if ((fieldNumber == 8)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.enchantAttr1 = source.ReadByte();
                    continue;
                }
                if ((fieldNumber == 9)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.enchantAttr2 = source.ReadByte();
                    continue;
                }
                if ((fieldNumber == 10)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.exp = source.ReadUInt32();
                    continue;
                }
                if ((fieldNumber == 11)) {
                    if ((instance == null)) {
                        instance = new EquipData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.evoCount = source.ReadByte();
                    continue;
                }
                // Any field number outside 1 to 11 still causes the object to be created and is
                // then skipped by SkipField, which uses the wire type of that header. A newer
                // writer can therefore add fields without breaking this reader.
                if ((instance == null)) {
                    instance = new EquipData();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
            }
            // This handles a message with no fields at all, for example an EquipData whose every
            // property was default when written. Such a message has zero length, so the loop never
            // runs and the object must be created here.
            if ((instance == null)) {
                instance = new EquipData();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// EquipResult has no serialized fields, so after the subtype check nothing is written. Its
        /// sub-item or message body is empty.
        /// </summary>
        private static void Write(EquipResult instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(EquipResult)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(EquipResult), instance.GetType());
            }
        }
        
        /// <summary>
        /// Every field of an EquipResult message is skipped, because none is mapped. The result is
        /// the caller's instance, or a new EquipResult if none was given, even when the stream
        /// carried data.
        /// </summary>
        private static EquipResult Read(EquipResult instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((instance == null)) {
                    instance = new EquipResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
            }
            if ((instance == null)) {
                instance = new EquipResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// FarmResttimes carries no fields on the wire. Writing it only enforces that the object is
        /// exactly FarmResttimes and not a subclass.
        /// </summary>
        private static void Write(FarmResttimes instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(FarmResttimes)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FarmResttimes), instance.GetType());
            }
        }
        
        /// <summary>
        /// Consumes and discards all fields of a FarmResttimes message and returns a non-null
        /// object, which is new unless one was passed in.
        /// </summary>
        private static FarmResttimes Read(FarmResttimes instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((instance == null)) {
                    instance = new FarmResttimes();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
            }
            if ((instance == null)) {
                instance = new FarmResttimes();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// FarmResult writes no fields. An instance serializes to an empty message body after the
        /// exact-type check.
        /// </summary>
        private static void Write(FarmResult instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(FarmResult)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FarmResult), instance.GetType());
            }
        }
        
        /// <summary>
        /// Skips each field found and always returns an object, creating a FarmResult when instance
        /// is null.
        /// </summary>
        private static FarmResult Read(FarmResult instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((instance == null)) {
                    instance = new FarmResult();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
            }
            if ((instance == null)) {
                instance = new FarmResult();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// Serializes a FriendData in field-number order: scalars 1 to 4, then 9 to 17, then the
        /// repeated fields 18 to 22. Numbers 5 to 8 are never written here. Nested messages and
        /// list items are wrapped as length-delimited sub-items and encoded by the Write overloads
        /// for their element types.
        /// </summary>
        private static void Write(FriendData instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(FriendData)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendData), instance.GetType());
            }
            uint msgFieldValue_id = instance.id;
            if ((msgFieldValue_id != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_id, dest);
            }
            // Strings are skipped only when null. An empty string is still written, as header 0x12
            // followed by length 0, so a reader can tell "empty" from "absent".
            string msgFieldValue_name = instance.name;
            if ((msgFieldValue_name == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString(msgFieldValue_name, dest);
            }
            // hero and pet use wire type String, meaning length-delimited, with header (3 << 3) |
            // 2 = 0x1A for hero. The nested HeroData bytes go between StartSubItem and EndSubItem
            // so the reader knows where the child ends.
            HeroData msgFieldValue_hero = instance.hero;
            if ((msgFieldValue_hero != null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.String, dest);
                // The token returned by StartSubItem must be passed to the matching EndSubItem
                // after the child's fields are written. That is what closes the sub-item and lets
                // the writer record its length, so the two calls must stay paired and in order.
                ProtoBuf.SubItemToken token_hero = ProtoBuf.ProtoWriter.StartSubItem(msgFieldValue_hero, dest);
                Write(msgFieldValue_hero, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_hero, dest);
            }
            PetData msgFieldValue_pet = instance.pet;
            if ((msgFieldValue_pet != null)) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_pet = ProtoBuf.ProtoWriter.StartSubItem(msgFieldValue_pet, dest);
                Write(msgFieldValue_pet, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_pet, dest);
            }
            // Signed ints use WriteInt32 as plain varints, not zigzag encoding. A positive pvpRank
            // such as 7 costs one byte, while any negative value costs ten bytes under the
            // standard protobuf int32 encoding.
            int msgFieldValue_pvpRank = instance.pvpRank;
            if ((msgFieldValue_pvpRank != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_pvpRank, dest);
            }
            int msgFieldValue_pvpPoint = instance.pvpPoint;
            if ((msgFieldValue_pvpPoint != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_pvpPoint, dest);
            }
            int msgFieldValue_action = instance.action;
            if ((msgFieldValue_action != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_action, dest);
            }
            int msgFieldValue_level = instance.level;
            if ((msgFieldValue_level != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_level, dest);
            }
            uint msgFieldValue_pvpGoldTotal = instance.pvpGoldTotal;
            if ((msgFieldValue_pvpGoldTotal != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(13, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_pvpGoldTotal, dest);
            }
            uint msgFieldValue_pvpDiamondTotal = instance.pvpDiamondTotal;
            if ((msgFieldValue_pvpDiamondTotal != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(14, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_pvpDiamondTotal, dest);
            }
            // isOnline follows the same rule as other bools: it is written as 1 under field 15
            // only when true, and false produces no bytes.
            bool msgFieldValue_isOnline = instance.isOnline;
            if (msgFieldValue_isOnline) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(15, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean(msgFieldValue_isOnline, dest);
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
            // Each list element gets its own field-18 header and sub-item, so a list of three
            // equips produces three separate field-18 entries in order. The header (18 << 3) | 2 =
            // 146 needs two varint bytes, 0x92 0x01. A null list and an empty list both write
            // nothing and cannot be told apart on the wire.
            System.Collections.Generic.List<EquipData> arrElem_equips = instance.equips;
            if ((arrElem_equips == null)) {
            }
            else {
                for (int i = 0; (i < arrElem_equips.Count); i = (i + 1)) {
                    ProtoBuf.ProtoWriter.WriteFieldHeader(18, ProtoBuf.WireType.String, dest);
                    ProtoBuf.SubItemToken token_equips = ProtoBuf.ProtoWriter.StartSubItem(arrElem_equips[i], dest);
                    // Each element is passed to the EquipData writer, which calls GetType on it.
                    // Every element of equips, and likewise of the other lists below, must
                    // therefore be non-null.
                    Write(arrElem_equips[i], dest);
                    ProtoBuf.ProtoWriter.EndSubItem(token_equips, dest);
                }
            }
            // otherHeroes and otherPets hold the same element type and use the same
            // FriendHeroPetInfo writer. Only their field numbers, 19 and 20, tell the reader which
            // list an element belongs to.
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
            // battleProps is written unpacked: one varint header (22 << 3) | 0 = 176, encoded as
            // B0 01, before every value. For example, [3, 300] becomes B0 01 03 B0 01 AC 02. The
            // reader also accepts the packed form.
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
        
        /// <summary>
        /// Deserializes a FriendData by dispatching on field number. Scalars overwrite, strings
        /// overwrite only when non-null, nested hero and pet merge into existing objects, and
        /// repeated fields append to any list already present. Unknown numbers, including 5 to 8,
        /// are skipped. The method returns a non-null object even for an empty message.
        /// </summary>
        private static FriendData Read(FriendData instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.id = source.ReadUInt32();
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Only a non-null string from ReadString replaces the stored name, so a merged
                    // instance keeps its previous name if the reader produces null.
                    string msgFieldValue_name;
                    msgFieldValue_name = source.ReadString();
                    if ((msgFieldValue_name != null)) {
                        instance.name = msgFieldValue_name;
                    }
                    continue;
                }
                if ((fieldNumber == 3)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The current hero is passed into the nested read, so a FriendData merged over
                    // an existing one fills that same HeroData object instead of always
                    // allocating. The result is stored only when non-null, and the sub-item token
                    // bounds the nested read to the child's bytes.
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
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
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
                // After field 4 the dispatch jumps to 9. Headers numbered 5 to 8 fall through to
                // the SkipField path at the end of the loop.
                if ((fieldNumber == 9)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.pvpRank = source.ReadInt32();
                    continue;
                }
                if ((fieldNumber == 10)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.pvpPoint = source.ReadInt32();
                    continue;
                }
                if ((fieldNumber == 11)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.action = source.ReadInt32();
                    continue;
                }
                if ((fieldNumber == 12)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.level = source.ReadInt32();
                    continue;
                }
                if ((fieldNumber == 13)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.pvpGoldTotal = source.ReadUInt32();
                    continue;
                }
                if ((fieldNumber == 14)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.pvpDiamondTotal = source.ReadUInt32();
                    continue;
                }
                if ((fieldNumber == 15)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.isOnline = source.ReadBoolean();
                    continue;
                }
                if ((fieldNumber == 16)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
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
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.charm = source.ReadInt32();
                    continue;
                }
                if ((fieldNumber == 18)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Incoming items are appended to whatever list the instance already has; the
                    // list is never cleared. Merging a friend that has two equips with a message
                    // carrying three equips yields five. When the property was null, a new list is
                    // made here.
                    System.Collections.Generic.List<EquipData> oldArr_equips = instance.equips;
                    System.Collections.Generic.List<EquipData> arrElem_equips = oldArr_equips;
                    if ((oldArr_equips == null)) {
                        oldArr_equips = new System.Collections.Generic.List<EquipData>();
                    }
                    // FieldNumber is saved so the do-while can keep consuming while the next
                    // header has the same number. TryReadFieldHeader advances past a matching
                    // header, or leaves it in place and returns false, so a run of three field-18
                    // entries is read in one pass.
                    int num18 = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_equips = ProtoBuf.ProtoReader.StartSubItem(source);
                        // Each element is read with a null target, so every item becomes a new
                        // EquipData object rather than merging into an earlier one.
                        EquipData item = Read(((EquipData)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_equips, source);
                        oldArr_equips.Add(item);
                    }
                    while (source.TryReadFieldHeader(num18));
                    // The property is assigned only when a new list was created. If field 18
                    // appears in two separate runs with other fields in between, the second run
                    // finds the list made by the first and keeps appending, so all items from both
                    // runs end up in it.
                    if (arrElem_equips != oldArr_equips) {
                        instance.equips = oldArr_equips;
                    }
                    continue;
                }
                if ((fieldNumber == 19)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // The same append-and-run logic as for equips applies to field 19. Items
                    // decode through the FriendHeroPetInfo reader and are added to otherHeroes.
                    System.Collections.Generic.List<FriendHeroPetInfo> oldArr_otherHeroes = instance.otherHeroes;
                    System.Collections.Generic.List<FriendHeroPetInfo> arrElem_otherHeroes = oldArr_otherHeroes;
                    if ((oldArr_otherHeroes == null)) {
                        oldArr_otherHeroes = new System.Collections.Generic.List<FriendHeroPetInfo>();
                    }
                    int num19 = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_otherHeroes = ProtoBuf.ProtoReader.StartSubItem(source);
                        FriendHeroPetInfo item = Read(((FriendHeroPetInfo)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_otherHeroes, source);
                        oldArr_otherHeroes.Add(item);
                    }
                    while (source.TryReadFieldHeader(num19));
                    if (arrElem_otherHeroes != oldArr_otherHeroes) {
                        instance.otherHeroes = oldArr_otherHeroes;
                    }
                    continue;
                }
                if ((fieldNumber == 20)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // Field 20 fills otherPets with the same element reader as field 19. Only the
                    // field number routes each item to the right list.
                    System.Collections.Generic.List<FriendHeroPetInfo> oldArr_otherPets = instance.otherPets;
                    System.Collections.Generic.List<FriendHeroPetInfo> arrElem_otherPets = oldArr_otherPets;
                    if ((oldArr_otherPets == null)) {
                        oldArr_otherPets = new System.Collections.Generic.List<FriendHeroPetInfo>();
                    }
                    int num20 = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_otherPets = ProtoBuf.ProtoReader.StartSubItem(source);
                        FriendHeroPetInfo item = Read(((FriendHeroPetInfo)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_otherPets, source);
                        oldArr_otherPets.Add(item);
                    }
                    while (source.TryReadFieldHeader(num20));
                    if (arrElem_otherPets != oldArr_otherPets) {
                        instance.otherPets = oldArr_otherPets;
                    }
                    continue;
                }
                if ((fieldNumber == 21)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // PvP records arrive as field-21 sub-items. They are appended to any existing
                    // pvpRecords list, each as a freshly read PvPRecord.
                    System.Collections.Generic.List<PvPRecord> oldArr_pvpRecords = instance.pvpRecords;
                    System.Collections.Generic.List<PvPRecord> arrElem_pvpRecords = oldArr_pvpRecords;
                    if ((oldArr_pvpRecords == null)) {
                        oldArr_pvpRecords = new System.Collections.Generic.List<PvPRecord>();
                    }
                    int num21 = source.FieldNumber;
                    do {
                        ProtoBuf.SubItemToken token_pvpRecords = ProtoBuf.ProtoReader.StartSubItem(source);
                        PvPRecord item = Read(((PvPRecord)(null)), source);
                        ProtoBuf.ProtoReader.EndSubItem(token_pvpRecords, source);
                        oldArr_pvpRecords.Add(item);
                    }
                    while (source.TryReadFieldHeader(num21));
                    if (arrElem_pvpRecords != oldArr_pvpRecords) {
                        instance.pvpRecords = oldArr_pvpRecords;
                    }
                    continue;
                }
                if ((fieldNumber == 22)) {
                    if ((instance == null)) {
                        instance = new FriendData();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    // battleProps also appends to an existing list, and creates one only when the
                    // property is null.
                    System.Collections.Generic.List<int> oldArr_battleProps = instance.battleProps;
                    System.Collections.Generic.List<int> arrElem_battleProps = oldArr_battleProps;
                    if ((oldArr_battleProps == null)) {
                        oldArr_battleProps = new System.Collections.Generic.List<int>();
                    }
                    // A varint wire type means the unpacked form, one header per value, which is
                    // what Write above produces. A String wire type means a packed block. For
                    // example, packed [3, 300] arrives as header B2 01, length 03, then 03 AC 02.
                    if ((source.WireType != ProtoBuf.WireType.String)) {
                        int num22 = source.FieldNumber;
                        do {
                            oldArr_battleProps.Add(source.ReadInt32());
                        }
                        while (source.TryReadFieldHeader(num22));
                    }
                    else {
                        ProtoBuf.SubItemToken token_battleProps = ProtoBuf.ProtoReader.StartSubItem(source);
                        // HasSubValue returns true while bytes remain inside the packed sub-item.
                        // Every varint up to the block's length is read as an int, and EndSubItem
                        // then returns the reader to the parent message.
                        while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source)) {
                            oldArr_battleProps.Add(source.ReadInt32());
                        }
                        ProtoBuf.ProtoReader.EndSubItem(token_battleProps, source);
                    }
                    if (arrElem_battleProps != oldArr_battleProps) {
                        instance.battleProps = oldArr_battleProps;
                    }
                    continue;
                }
                // A header with an unmapped number still forces the FriendData to exist before the
                // field is skipped. A message made only of unknown fields therefore returns a new,
                // default-valued object rather than null.
                if ((instance == null)) {
                    instance = new FriendData();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
            }
            // A zero-length FriendData, where every field was default or null when written,
            // reaches here with no object yet. It is created so the method never returns null.
            if ((instance == null)) {
                instance = new FriendData();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// FriendHeroPetInfo carries two signed varints, configID as field 1 and level as field 2.
        /// Each is left out when 0, and negative values cost ten bytes as with the other int32
        /// fields.
        /// </summary>
        private static void Write(FriendHeroPetInfo instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(FriendHeroPetInfo)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendHeroPetInfo), instance.GetType());
            }
            int msgFieldValue_configID = instance.configID;
            if ((msgFieldValue_configID != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_configID, dest);
            }
            int msgFieldValue_level = instance.level;
            if ((msgFieldValue_level != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_level, dest);
            }
        }
        
        /// <summary>
        /// Reads configID and level, overwriting the target's values. Other field numbers are
        /// skipped. FriendData's reader always passes null here, so each hero or pet entry is a new
        /// object.
        /// </summary>
        private static FriendHeroPetInfo Read(FriendHeroPetInfo instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((instance == null)) {
                        instance = new FriendHeroPetInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.configID = source.ReadInt32();
                    continue;
                }
                if ((fieldNumber == 2)) {
                    if ((instance == null)) {
                        instance = new FriendHeroPetInfo();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    instance.level = source.ReadInt32();
                    continue;
                }
                if ((instance == null)) {
                    instance = new FriendHeroPetInfo();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
            }
            if ((instance == null)) {
                instance = new FriendHeroPetInfo();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// FriendMessage writes two strings, message as field 1 and extra as field 2. Each is
        /// written whenever non-null, including empty strings, and omitted when null.
        /// </summary>
        private static void Write(FriendMessage instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(FriendMessage)) {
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
        
        /// <summary>
        /// Reads the two string fields into the target, keeping the previous value when ReadString
        /// gives null. Unmapped fields are skipped, and an empty message yields a new
        /// FriendMessage.
        /// </summary>
        private static FriendMessage Read(FriendMessage instance, ProtoBuf.ProtoReader source) {
            int fieldNumber;
            while (((fieldNumber = source.ReadFieldHeader()) > 0)) {
                if ((fieldNumber == 1)) {
                    if ((instance == null)) {
                        instance = new FriendMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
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
                        instance = new FriendMessage();
                        ProtoBuf.ProtoReader.NoteObject(instance, source);
                    }
                    string msgFieldValue_extra;
                    msgFieldValue_extra = source.ReadString();
                    if ((msgFieldValue_extra != null)) {
                        instance.extra = msgFieldValue_extra;
                    }
                    continue;
                }
                if ((instance == null)) {
                    instance = new FriendMessage();
                    ProtoBuf.ProtoReader.NoteObject(instance, source);
                }
                source.SkipField();
            }
            if ((instance == null)) {
                instance = new FriendMessage();
                ProtoBuf.ProtoReader.NoteObject(instance, source);
            }
            return instance;
        }
        
        /// <summary>
        /// FriendRelation writes the ids and timestamps as varints and embeds the full FriendData
        /// as sub-item field 5. The nested friend, with its lists, is encoded by the FriendData
        /// writer above inside this message's bytes.
        /// </summary>
        private static void Write(FriendRelation instance, ProtoBuf.ProtoWriter dest) {
            if (instance.GetType() != typeof(FriendRelation)) {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(FriendRelation), instance.GetType());
            }
            uint msgFieldValue_friend = instance.friend;
            if ((msgFieldValue_friend != default(uint))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(msgFieldValue_friend, dest);
            }
            // relation is a byte written as a varint under field 2. A value of 0 is omitted, so a
            // reader sees 0 only by its absence.
            byte msgFieldValue_relation = instance.relation;
            if ((msgFieldValue_relation != default(byte))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte(msgFieldValue_relation, dest);
            }
            // last_send and last_mist are signed ints under fields 3 and 4. Zero is omitted, and
            // negative values take the ten-byte int32 varint form.
            int msgFieldValue_last_send = instance.last_send;
            if ((msgFieldValue_last_send != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_last_send, dest);
            }
            int msgFieldValue_last_mist = instance.last_mist;
            if ((msgFieldValue_last_mist != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_last_mist, dest);
            }
            // A null data writes nothing. Otherwise header (5 << 3) | 2 = 0x2A opens a sub-item,
            // and the StartSubItem and EndSubItem pair around the FriendData write sets the
            // boundary a reader uses to stop at the end of the friend.
            FriendData msgFieldValue_data = instance.data;
            if ((msgFieldValue_data == null)) {
            }
            else {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.SubItemToken token_data = ProtoBuf.ProtoWriter.StartSubItem(msgFieldValue_data, dest);
                Write(msgFieldValue_data, dest);
                ProtoBuf.ProtoWriter.EndSubItem(token_data, dest);
            }
            // time is the last field, number 6, written after the nested friend. Its value goes
            // only into the outer FriendRelation message, not into the FriendData sub-item.
            int msgFieldValue_time = instance.time;
            if ((msgFieldValue_time != default(int))) {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32(msgFieldValue_time, dest);
            }
        }
    }
}
