/*
 * Decodes one protobuf-net UserData message from a ProtoReader into a UserData object, one field
 * at a time. The Read method loops over field headers and switches on each field number. Scalars
 * are stored straight into the object. Nested messages and repeated fields go to the Read
 * overloads for their own types, each bracketed by StartSubItem and EndSubItem on the same reader.
 * The object is built lazily on the first header and registered with the reader, or the caller's
 * instance is filled in place. Unknown field numbers are skipped, and the result is never null,
 * even for an empty message.
 */
namespace URunWebAPI.Models
{
    using System;
    using System.Collections.Generic;
    using System.Runtime.CompilerServices;
    using System.Security;

    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {
        /// <summary>
        /// Reads fields until ReadFieldHeader reports none left, filling the passed obj or creating
        /// one. The reader must be positioned at the message's first field header. When this
        /// message is nested, the caller opens the sub-item first, so the loop stops at that length
        /// boundary. Scalars overwrite what obj held, repeated fields are appended to existing
        /// lists, and nested messages are given their current instance. Every path out of the loop
        /// creates obj if it is still null, so the return value is never null.
        /// </summary>
        private static UserData Read(UserData obj, ProtoBuf.ProtoReader reader)
        {
            // Holds the field number of the header just read. ReadFieldHeader also records that
            // header's wire type on the reader, which the packed-list cases and SkipField consult.
            int field;
            // ReadFieldHeader returns 0 once the message or the enclosing sub-item is exhausted,
            // and that ends the loop. Any positive value is a field number to dispatch.
            while ((field = reader.ReadFieldHeader()) > 0)
            {
                // Each case ends in continue, so only field numbers without a case reach the skip
                // code below the switch. Numbers 15, 18, 51 and 52, and anything above 75, have no
                // case here.
                switch (field)
                {
                    // Field 1 carries id as an unsigned 64-bit varint.
                    case 1:
                        // This guard repeats in every case. An instance is made only when obj is
                        // still null, so a caller-supplied obj is filled in place rather than
                        // replaced, and whichever field arrives first creates the object.
                        if (obj == null)
                        {
                            obj = new UserData();
                            // NoteObject hands the freshly built instance to the reader before any
                            // of its fields are set. Keep this call directly after construction in
                            // every copy of the guard.
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Scalars simply overwrite. If the same field number appears twice, the
                        // later value wins, and a value already present in a caller-supplied obj
                        // is replaced.
                        obj.id = reader.ReadUInt64();
                        continue;

                    // Fields 2 to 5 are plain signed 32-bit varints, each written straight into
                    // its member with no range check in this method.
                    case 2:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.diamond = reader.ReadInt32();
                        continue;

                    case 3:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.gold = reader.ReadInt32();
                        continue;

                    case 4:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.level = reader.ReadInt32();
                        continue;

                    case 5:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.exp = reader.ReadInt32();
                        continue;

                    // Field 6 is the only string field. Its block is braced because it declares a
                    // local.
                    case 6:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // ReadString consumes a length-delimited field and decodes its bytes
                            // as text.
                            string name = reader.ReadString();
                            // The null check means name is assigned only when the reader yields a
                            // string. Otherwise whatever obj.name already held is kept.
                            if (name != null)
                            {
                                obj.name = name;
                            }
                            continue;
                        }

                    // Fields 7 and 8 are read with ReadUInt16. The varint from the wire is
                    // narrowed to a 16-bit unsigned value by the reader, not by this code.
                    case 7:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.currentPetCfg = reader.ReadUInt16();
                        continue;

                    case 8:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.currentHeroCfg = reader.ReadUInt16();
                        continue;

                    case 9:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // unlockedScene is a single byte on the object but still travels as a
                        // varint. ReadByte performs the narrowing.
                        obj.unlockedScene = reader.ReadByte();
                        continue;

                    case 10:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.hp = reader.ReadInt32();
                        continue;

                    // Fields 10 to 14 are signed 32-bit varints, read and stored one for one.
                    case 11:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.maxHp = reader.ReadInt32();
                        continue;

                    case 12:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.bestLevel = reader.ReadInt32();
                        continue;

                    case 13:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.starBestLevel = reader.ReadInt32();
                        continue;

                    case 14:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.dust = reader.ReadInt32();
                        continue;

                    // There is no case 15. A field 15 in the stream falls through to SkipField
                    // after the switch, and the same happens to field 18 further down.
                    case 16:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.lastHpRestore = reader.ReadInt32();
                        continue;

                    case 17:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.pvpRank = reader.ReadInt32();
                        continue;

                    case 19:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.pvpPoint = reader.ReadInt32();
                        continue;

                    case 20:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.growthTask = reader.ReadInt32();
                        continue;

                    case 21:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.dailyTaskNum = reader.ReadInt32();
                        continue;

                    // From here most labels are hexadecimal: 0x16 is field 22, 0x17 is 23, and so
                    // on upward. Decimal 30, 40, 50, 60 and 68 are mixed in among them.
                    case 0x16:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // ReadInt16 narrows the varint to a signed 16-bit counter. Fields 24, 25
                        // and 26 below use the same read.
                        obj.mistGamePlayed = reader.ReadInt16();
                        continue;

                    case 0x17:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        // Field 23 is a boolean sent as a varint and read with ReadBoolean. Fields
                        // 46, 47 and 48 use the same read.
                        obj.mistGoldPlayed = reader.ReadBoolean();
                        continue;

                    case 0x18:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.brawlPlayed = reader.ReadInt16();
                        continue;

                    case 0x19:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.rankPlayed = reader.ReadInt16();
                        continue;

                    case 0x1a:
                        if (obj == null)
                        {
                            obj = new UserData();
                            ProtoBuf.ProtoReader.NoteObject(obj, reader);
                        }
                        obj.goldPlayed = reader.ReadInt16();
                        continue;

                    // Field 27 is a repeated nested message. The same pattern serves Pets, Equips,
                    // Items, Props, Levels, TaskStatuses, PvPRecords, LevelFarmData and limitBox
                    // below.
                    case 0x1b:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // The current list is fetched first so incoming heroes are appended to
                            // whatever obj already holds, not put in its place.
                            List<HeroData> heroes = obj.Heroes;
                            // source keeps the original reference. The code checks it afterwards
                            // to tell whether a new list was created and must be stored on obj.
                            List<HeroData> source = heroes;
                            if (heroes == null)
                            {
                                heroes = new List<HeroData>();
                            }
                            // The field number is captured before the loop because
                            // TryReadFieldHeader compares each following header against it.
                            // Example: headers 27, 27, 28 in a row give two heroes. The second 27
                            // is consumed here and read, while 28 is left unread for the outer
                            // ReadFieldHeader and the Pets case.
                            int fieldNumber = reader.FieldNumber;
                            // A do-while is needed because the outer loop has already consumed the
                            // first element's header, so at least one element must be read before
                            // checking for another.
                            do
                            {
                                // StartSubItem reads the element's length prefix and limits the
                                // reader to those bytes. The returned token must go to the
                                // matching EndSubItem in the same order.
                                ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // Passing null makes the HeroData overload build a fresh element
                                // each time, so no two list entries start from the same instance.
                                heroes.Add(Read((HeroData) null, reader));
                                // EndSubItem closes the element and restores the enclosing
                                // message's limit. Without it, the next header read would still be
                                // bounded by the element's length.
                                ProtoBuf.ProtoReader.EndSubItem(token, reader);
                            }
                            while (reader.TryReadFieldHeader(fieldNumber));
                            // The list is written back only if it was newly created. An existing
                            // list has already been filled through the same reference, so
                            // reassigning it is unnecessary.
                            if (source != heroes)
                            {
                                obj.Heroes = heroes;
                            }
                            continue;
                        }
                    // Field 28 reads PetData elements with the same pattern. A null obj.Pets is
                    // replaced by the new list only after all consecutive field 28 entries are
                    // read.
                    case 0x1c:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            List<PetData> pets = obj.Pets;
                            List<PetData> list3 = pets;
                            if (pets == null)
                            {
                                pets = new List<PetData>();
                            }
                            int num3 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token2 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                pets.Add(Read((PetData) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token2, reader);
                            }
                            while (reader.TryReadFieldHeader(num3));
                            if (list3 != pets)
                            {
                                obj.Pets = pets;
                            }
                            continue;
                        }
                    // Field 29 reads EquipData elements the same way, appending to any existing
                    // Equips list.
                    case 0x1d:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            List<EquipData> equips = obj.Equips;
                            List<EquipData> list4 = equips;
                            if (equips == null)
                            {
                                equips = new List<EquipData>();
                            }
                            int num4 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token3 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                equips.Add(Read((EquipData) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token3, reader);
                            }
                            while (reader.TryReadFieldHeader(num4));
                            if (list4 != equips)
                            {
                                obj.Equips = equips;
                            }
                            continue;
                        }
                    // Field 30, written in decimal among the hex labels, collects ItemData
                    // elements.
                    case 30:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            List<ItemData> items = obj.Items;
                            List<ItemData> list5 = items;
                            if (items == null)
                            {
                                items = new List<ItemData>();
                            }
                            int num5 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token4 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                items.Add(Read((ItemData) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token4, reader);
                            }
                            while (reader.TryReadFieldHeader(num5));
                            if (list5 != items)
                            {
                                obj.Items = items;
                            }
                            continue;
                        }
                    // Field 31 collects PropData elements, one sub-item per header.
                    case 0x1f:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            List<PropData> props = obj.Props;
                            List<PropData> list6 = props;
                            if (props == null)
                            {
                                props = new List<PropData>();
                            }
                            int num6 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token5 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                props.Add(Read((PropData) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token5, reader);
                            }
                            while (reader.TryReadFieldHeader(num6));
                            if (list6 != props)
                            {
                                obj.Props = props;
                            }
                            continue;
                        }
                    // Field 32 collects LevelData elements, one sub-item per header.
                    case 0x20:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            List<LevelData> levels = obj.Levels;
                            List<LevelData> list7 = levels;
                            if (levels == null)
                            {
                                levels = new List<LevelData>();
                            }
                            int num7 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token6 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                levels.Add(Read((LevelData) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token6, reader);
                            }
                            while (reader.TryReadFieldHeader(num7));
                            if (list7 != levels)
                            {
                                obj.Levels = levels;
                            }
                            continue;
                        }
                    // Field 33 is a repeated int32. Unlike the message lists, it accepts both
                    // encodings: packed in one block, or one header per value.
                    case 0x21:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            List<int> openedTreasureBoxes = obj.OpenedTreasureBoxes;
                            List<int> list8 = openedTreasureBoxes;
                            if (openedTreasureBoxes == null)
                            {
                                openedTreasureBoxes = new List<int>();
                            }
                            // A wire type other than String means unpacked. Each value carries its
                            // own header, so this loop mirrors the message lists but reads a bare
                            // varint per element instead of a sub-item.
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                int num8 = reader.FieldNumber;
                                do
                                {
                                    openedTreasureBoxes.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(num8));
                            }
                            else
                            {
                                // Wire type String means packed: one length-delimited block of
                                // back-to-back varints, opened as a sub-item so its end can be
                                // detected.
                                ProtoBuf.SubItemToken token7 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                // HasSubValue stays true while bytes remain in the block. Example:
                                // a block of length 3 holding the one-byte varints 5, 7 and 9 adds
                                // three entries, then stops at the block end.
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    openedTreasureBoxes.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token7, reader);
                            }
                            // Same write-back rule as the message lists: only a newly created list
                            // is stored on obj.
                            if (list8 != openedTreasureBoxes)
                            {
                                obj.OpenedTreasureBoxes = openedTreasureBoxes;
                            }
                            continue;
                        }
                    // Field 34 reads TaskStatus elements as a repeated nested message, with the
                    // same append and write-back behaviour.
                    case 0x22:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            List<TaskStatus> taskStatuses = obj.TaskStatuses;
                            List<TaskStatus> list9 = taskStatuses;
                            if (taskStatuses == null)
                            {
                                taskStatuses = new List<TaskStatus>();
                            }
                            int num9 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token8 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                taskStatuses.Add(Read((TaskStatus) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token8, reader);
                            }
                            while (reader.TryReadFieldHeader(num9));
                            if (list9 != taskStatuses)
                            {
                                obj.TaskStatuses = taskStatuses;
                            }
                            continue;
                        }
                    // Field 35 is a single nested message, not a list, so it has no do-while loop.
                    case 0x23:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Unlike list elements, the existing rankTask is handed to its Read
                            // overload instead of null. That overload therefore receives the
                            // current instance, whether it came from a caller-supplied obj or an
                            // earlier field 35.
                            RankTaskStatus rankTask = obj.rankTask;
                            // The token brackets the nested read, so the inner loop stops at the
                            // nested message's length boundary instead of running into UserData's
                            // remaining fields.
                            ProtoBuf.SubItemToken token9 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            RankTaskStatus status2 = Read(rankTask, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token9, reader);
                            RankTaskStatus status3 = status2;
                            // The result is stored only when non-null, so a null return leaves the
                            // current rankTask untouched.
                            if (status3 != null)
                            {
                                obj.rankTask = status3;
                            }
                            continue;
                        }
                    // Field 36 fills MistInfo through the CommonResult reader.
                    case 0x24:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            MistInfo info = obj.MistInfo;
                            ProtoBuf.SubItemToken token10 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            // Casting the existing MistInfo to CommonResult picks the CommonResult
                            // overload of Read. Its result is cast back to MistInfo, so that
                            // overload must return a MistInfo or null here, or the cast throws
                            // InvalidCastException.
                            MistInfo info2 = (MistInfo) Read((CommonResult) info, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token10, reader);
                            MistInfo info3 = info2;
                            if (info3 != null)
                            {
                                // As with rankTask, only a non-null result replaces the current
                                // MistInfo.
                                obj.MistInfo = info3;
                            }
                            continue;
                        }
                    case 0x25:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 37 collects PvPRecord elements, appended to any existing
                            // PvPRecords list.
                            List<PvPRecord> pvPRecords = obj.PvPRecords;
                            List<PvPRecord> list12 = pvPRecords;
                            if (pvPRecords == null)
                            {
                                pvPRecords = new List<PvPRecord>();
                            }
                            int num10 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token11 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                pvPRecords.Add(Read((PvPRecord) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token11, reader);
                            }
                            while (reader.TryReadFieldHeader(num10));
                            if (list12 != pvPRecords)
                            {
                                obj.PvPRecords = pvPRecords;
                            }
                            continue;
                        }
                    case 0x26:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Fields 38 and 39 are unsigned 32-bit varints read with ReadUInt32.
                            obj.pvpGoldTotal = reader.ReadUInt32();
                            continue;
                        }
                    case 0x27:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.pvpDiamondTotal = reader.ReadUInt32();
                            continue;
                        }
                    case 40:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 40 is a signed 32-bit varint.
                            obj.charm = reader.ReadInt32();
                            continue;
                        }
                    case 0x29:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 41 is a single nested message handled like rankTask: current
                            // instance in, non-null result written back.
                            CheckInData checkInData = obj.checkInData;
                            ProtoBuf.SubItemToken token12 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            CheckInData data2 = Read(checkInData, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token12, reader);
                            CheckInData data3 = data2;
                            if (data3 != null)
                            {
                                obj.checkInData = data3;
                            }
                            continue;
                        }
                    case 0x2a:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 42 collects LevelFarm elements with the repeated-message
                            // pattern.
                            List<LevelFarm> levelFarmData = obj.LevelFarmData;
                            List<LevelFarm> list14 = levelFarmData;
                            if (levelFarmData == null)
                            {
                                levelFarmData = new List<LevelFarm>();
                            }
                            int num11 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token13 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                levelFarmData.Add(Read((LevelFarm) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token13, reader);
                            }
                            while (reader.TryReadFieldHeader(num11));
                            if (list14 != levelFarmData)
                            {
                                obj.LevelFarmData = levelFarmData;
                            }
                            continue;
                        }
                    // Fields 43 and 44 are single nested messages. Each passes its current
                    // instance to its Read overload and keeps the old value if null comes back.
                    case 0x2b:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            LotteryBoxData lotteryBoxData = obj.lotteryBoxData;
                            ProtoBuf.SubItemToken token14 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            LotteryBoxData data5 = Read(lotteryBoxData, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token14, reader);
                            LotteryBoxData data6 = data5;
                            if (data6 != null)
                            {
                                obj.lotteryBoxData = data6;
                            }
                            continue;
                        }
                    case 0x2c:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            WeekCheckData weekCheckData = obj.weekCheckData;
                            ProtoBuf.SubItemToken token15 = ProtoBuf.ProtoReader.StartSubItem(reader);
                            WeekCheckData data8 = Read(weekCheckData, reader);
                            ProtoBuf.ProtoReader.EndSubItem(token15, reader);
                            WeekCheckData data9 = data8;
                            if (data9 != null)
                            {
                                obj.weekCheckData = data9;
                            }
                            continue;
                        }
                    case 0x2d:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // friendHp is a signed 16-bit value narrowed by ReadInt16.
                            obj.friendHp = reader.ReadInt16();
                            continue;
                        }
                    case 0x2e:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Fields 46, 47 and 48 are three independent booleans. Each is
                            // overwritten only when its own field number appears.
                            obj.dailyHp1 = reader.ReadBoolean();
                            continue;
                        }
                    case 0x2f:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.dailyHp2 = reader.ReadBoolean();
                            continue;
                        }
                    case 0x30:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.dailyHp3 = reader.ReadBoolean();
                            continue;
                        }
                    case 0x31:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 49 fills registerTime, which is a different member from
                            // UserRegisterTime at field 69.
                            obj.registerTime = reader.ReadInt32();
                            continue;
                        }
                    // Case 50 is followed directly by case 53. Fields 51 and 52 have no case and
                    // are skipped.
                    case 50:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // dailyHp uses ReadUInt16, so the reader narrows it to a 16-bit
                            // unsigned value.
                            obj.dailyHp = reader.ReadUInt16();
                            continue;
                        }
                    case 0x35:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Fields 53 to 56 are signed 32-bit varints stored one for one.
                            obj.blackManPlayed = reader.ReadInt32();
                            continue;
                        }
                    case 0x36:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.todayExpGot = reader.ReadInt32();
                            continue;
                        }
                    case 0x37:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.energy = reader.ReadInt32();
                            continue;
                        }
                    case 0x38:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.todayEnergyGot = reader.ReadInt32();
                            continue;
                        }
                    case 0x39:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 57 collects LimitBox elements. The list is only assigned back
                            // when obj.limitBox started out null.
                            List<LimitBox> limitBox = obj.limitBox;
                            List<LimitBox> list16 = limitBox;
                            if (limitBox == null)
                            {
                                limitBox = new List<LimitBox>();
                            }
                            int num12 = reader.FieldNumber;
                            do
                            {
                                ProtoBuf.SubItemToken token16 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                limitBox.Add(Read((LimitBox) null, reader));
                                ProtoBuf.ProtoReader.EndSubItem(token16, reader);
                            }
                            while (reader.TryReadFieldHeader(num12));
                            if (list16 != limitBox)
                            {
                                obj.limitBox = limitBox;
                            }
                            continue;
                        }
                    case 0x3a:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 58 is a signed 32-bit varint.
                            obj.unlockLevel = reader.ReadInt32();
                            continue;
                        }
                    case 0x3b:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 59 is another repeated int32 that accepts packed and unpacked
                            // input, exactly like field 33.
                            List<int> finishedGuides = obj.finishedGuides;
                            List<int> list17 = finishedGuides;
                            if (finishedGuides == null)
                            {
                                finishedGuides = new List<int>();
                            }
                            // The wire type recorded by the outer header read decides the branch.
                            // Any type other than String is read as one varint per header.
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                int num13 = reader.FieldNumber;
                                do
                                {
                                    finishedGuides.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(num13));
                            }
                            else
                            {
                                // Packed form: all values sit in one length-delimited block, read
                                // until HasSubValue reports the block is used up.
                                ProtoBuf.SubItemToken token17 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    finishedGuides.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token17, reader);
                            }
                            if (list17 != finishedGuides)
                            {
                                obj.finishedGuides = finishedGuides;
                            }
                            continue;
                        }
                    case 60:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 60 repeats the packed-or-unpacked handling for
                            // unfinishedGuides, appending to any list already on obj.
                            List<int> unfinishedGuides = obj.unfinishedGuides;
                            List<int> list18 = unfinishedGuides;
                            if (unfinishedGuides == null)
                            {
                                unfinishedGuides = new List<int>();
                            }
                            if (reader.WireType != ProtoBuf.WireType.String)
                            {
                                int num14 = reader.FieldNumber;
                                do
                                {
                                    unfinishedGuides.Add(reader.ReadInt32());
                                }
                                while (reader.TryReadFieldHeader(num14));
                            }
                            else
                            {
                                ProtoBuf.SubItemToken token18 = ProtoBuf.ProtoReader.StartSubItem(reader);
                                while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, reader))
                                {
                                    unfinishedGuides.Add(reader.ReadInt32());
                                }
                                ProtoBuf.ProtoReader.EndSubItem(token18, reader);
                            }
                            if (list18 != unfinishedGuides)
                            {
                                obj.unfinishedGuides = unfinishedGuides;
                            }
                            continue;
                        }
                    case 0x3d:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 61 is a 16-bit unsigned value read with ReadUInt16.
                            obj.dailyEnergy = reader.ReadUInt16();
                            continue;
                        }
                    // Fields 62 to 68 fill prop0 through prop6 in order. Case 68 is written in
                    // decimal.
                    case 0x3e:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.prop0 = reader.ReadInt32();
                            continue;
                        }
                    case 0x3f:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.prop1 = reader.ReadInt32();
                            continue;
                        }
                    case 0x40:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.prop2 = reader.ReadInt32();
                            continue;
                        }
                    case 0x41:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.prop3 = reader.ReadInt32();
                            continue;
                        }
                    case 0x42:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.prop4 = reader.ReadInt32();
                            continue;
                        }
                    case 0x43:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.prop5 = reader.ReadInt32();
                            continue;
                        }
                    case 68:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.prop6 = reader.ReadInt32();
                            continue;
                        }
                    case 0x45:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Field 69 fills UserRegisterTime as a signed 32-bit varint.
                            obj.UserRegisterTime = reader.ReadInt32();
                            continue;
                        }
                    case 0x46:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            // Fields 70 to 74 are signed 32-bit varints with no narrowing.
                            obj.tail = reader.ReadInt32();
                            continue;
                        }
                    case 0x47:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.unlockLevelHard = reader.ReadInt32();
                            continue;
                        }
                    case 0x48:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.diamondLotteryCount = reader.ReadInt32();
                            continue;
                        }
                    case 0x49:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.costRMB = reader.ReadInt32();
                            continue;
                        }
                    case 0x4a:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.lastVer = reader.ReadInt32();
                            continue;
                        }
                    // Field 75 is the highest number handled. Any larger field number falls
                    // through to SkipField.
                    case 0x4b:
                        {
                            if (obj == null)
                            {
                                obj = new UserData();
                                ProtoBuf.ProtoReader.NoteObject(obj, reader);
                            }
                            obj.bountyScore = reader.ReadInt32();
                            continue;
                        }
                }
                // This is reached only when a field number matched no case. The object is still
                // created here, so a message made only of unknown fields yields an instance.
                if (obj == null)
                {
                    obj = new UserData();
                    ProtoBuf.ProtoReader.NoteObject(obj, reader);
                }
                // SkipField uses the wire type from the last header to discard that field's
                // payload, leaving the reader at the next header. The skipped data is not stored
                // on obj.
                reader.SkipField();
            }
            // Reached with obj still null only when the caller passed null and the message had no
            // fields at all, for example a zero-length sub-item.
            if (obj == null)
            {
                obj = new UserData();
                ProtoBuf.ProtoReader.NoteObject(obj, reader);
            }
            // When the caller supplied an instance, that same reference comes back, filled in
            // place. Otherwise it is the object created and registered above.
            return obj;
        }
    }
}
