/*
 * Converts game model objects to and from protobuf wire format with protobuf-net's low-level
 * ProtoReader and ProtoWriter, one Write and one Read overload per type, all static members of the
 * partial Serializer model. Every Write first rejects subclasses and then emits only fields
 * holding a non-default value, each under a fixed field number. The matching Read maps those same
 * numbers back onto fields and passes unknown numbers to SkipField. Write and Read must agree on
 * every number: a mismatch sends data to the skip branch, where it is dropped without error.
 * Nested messages, such as FriendRelation's data, go through the overload for their own type,
 * bracketed by a sub-item token.
 */
using System;
using ProtoBuf;
using ProtoBuf.Meta;

namespace URunWebAPI.Models {
    public sealed partial class Serializer : TypeModel {
        /// <summary>
        /// Fills a FriendRelation from the reader, merging into obj when the caller passes one and
        /// creating a fresh instance otherwise. Fields absent from the stream keep whatever value
        /// obj already had, because only numbers that arrive are assigned.
        /// </summary>
        private static FriendRelation Read(FriendRelation obj, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                // The instance is created inside the loop, on the first field, so an existing obj
                // is reused untouched. NoteObject is called right after construction so the
                // reader's reference tracking knows the object before any nested reads run.
                if (obj == null) {
                    obj = new FriendRelation();
                    ProtoReader.NoteObject(obj, reader);
                }
                switch (field) {
                    case 1:
                        obj.friend = reader.ReadUInt32();
                        break;
                    case 2:
                        // Field 2 is read as a byte, so the writer for this type is expected to
                        // encode relation within byte range.
                        obj.relation = reader.ReadByte();
                        break;
                    case 3:
                        obj.last_send = reader.ReadInt32();
                        break;
                    case 4:
                        obj.last_mist = reader.ReadInt32();
                        break;
                    case 5:
                        // StartSubItem scopes the reader to the length-prefixed nested message, so
                        // the inner Read stops at its end rather than consuming the parent's later
                        // fields. EndSubItem must get the same token to restore the outer
                        // position.
                        SubItemToken token = ProtoReader.StartSubItem(reader);
                        // Passes the current obj.data so a second occurrence of field 5 merges
                        // into the existing FriendData instead of replacing it.
                        FriendData data = Read(obj.data, reader);
                        ProtoReader.EndSubItem(token, reader);
                        // Only a non-null result overwrites obj.data, so an earlier value survives
                        // if the nested read yields nothing.
                        if (data != null) {
                            obj.data = data;
                        }
                        break;
                    case 6:
                        obj.time = reader.ReadInt32();
                        break;
                    // Unknown field numbers are skipped rather than rejected, so a stream from a
                    // newer schema still loads its known fields.
                    default:
                        reader.SkipField();
                        break;
                }
            }
            // A message with no fields never enters the loop. This fallback still returns a
            // non-null object, so callers always receive an instance even for a zero-length
            // message.
            if (obj == null) {
                obj = new FriendRelation();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes no fields for GroupRankReward. Only the exact-type check runs, so any instance
        /// serializes as an empty message.
        /// </summary>
        private static void Write(GroupRankReward obj, ProtoWriter writer) {
            // An exact GetType comparison rejects derived types, whose extra members this
            // hand-written layout would not encode.
            if (obj.GetType() != typeof(GroupRankReward)) {
                ThrowUnexpectedSubtype(typeof(GroupRankReward), obj.GetType());
            }
        }

        /// <summary>
        /// Consumes and discards every field, so the returned GroupRankReward holds only its
        /// constructed or previously set state.
        /// </summary>
        private static GroupRankReward Read(GroupRankReward obj, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (obj == null) {
                    obj = new GroupRankReward();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
            }
            if (obj == null) {
                obj = new GroupRankReward();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// As with the other field-less writers, only the subtype check runs, and
        /// GrowthTaskCompleteResult produces an empty message body.
        /// </summary>
        private static void Write(GrowthTaskCompleteResult obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(GrowthTaskCompleteResult)) {
                ThrowUnexpectedSubtype(typeof(GrowthTaskCompleteResult), obj.GetType());
            }
        }

        /// <summary>
        /// Every incoming field is skipped. The result is the caller's obj or a new
        /// GrowthTaskCompleteResult.
        /// </summary>
        private static GrowthTaskCompleteResult Read(GrowthTaskCompleteResult obj, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (obj == null) {
                    obj = new GrowthTaskCompleteResult();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
            }
            if (obj == null) {
                obj = new GrowthTaskCompleteResult();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Omits each field at its default (0 or false), so a HeroData with only id = 7 and level =
        /// 3 emits just fields 1 and 3.
        /// </summary>
        private static void Write(HeroData obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(HeroData)) {
                ThrowUnexpectedSubtype(typeof(HeroData), obj.GetType());
            }
            uint id = obj.id;
            // The zero check means that reading the output into a pre-filled HeroData leaves a
            // stale non-zero id in place. A zero was never sent to overwrite it.
            if (id != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteUInt32(id, writer);
            }
            int configID = obj.configID;
            if (configID != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(configID, writer);
            }
            int level = obj.level;
            if (level != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(level, writer);
            }
            int star = obj.star;
            if (star != 0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteInt32(star, writer);
            }
            bool unlocked = obj.unlocked;
            // Booleans are written only when true. A false unlocked is conveyed by the field's
            // absence.
            if (unlocked) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(unlocked, writer);
            }
            int equip0 = obj.equip0;
            if (equip0 != 0) {
                // Field numbers jump from 5 to 13 for the equipment slots. The reader's cases 13
                // to 16 must use these same numbers.
                ProtoWriter.WriteFieldHeader(13, WireType.Variant, writer);
                ProtoWriter.WriteInt32(equip0, writer);
            }
            int equip1 = obj.equip1;
            if (equip1 != 0) {
                ProtoWriter.WriteFieldHeader(14, WireType.Variant, writer);
                ProtoWriter.WriteInt32(equip1, writer);
            }
            int equip2 = obj.equip2;
            if (equip2 != 0) {
                ProtoWriter.WriteFieldHeader(15, WireType.Variant, writer);
                ProtoWriter.WriteInt32(equip2, writer);
            }
            int equip3 = obj.equip3;
            if (equip3 != 0) {
                ProtoWriter.WriteFieldHeader(16, WireType.Variant, writer);
                ProtoWriter.WriteInt32(equip3, writer);
            }
            bool expireUnlocked = obj.expireUnlocked;
            if (expireUnlocked) {
                ProtoWriter.WriteFieldHeader(17, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(expireUnlocked, writer);
            }
            int expire = obj.expire;
            if (expire != 0) {
                ProtoWriter.WriteFieldHeader(18, WireType.Variant, writer);
                ProtoWriter.WriteInt32(expire, writer);
            }
        }

        /// <summary>
        /// Decodes HeroData field by field into obj or a new instance. Each case mirrors one number
        /// written by the HeroData writer above.
        /// </summary>
        private static HeroData Read(HeroData obj, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (obj == null) {
                    obj = new HeroData();
                    ProtoReader.NoteObject(obj, reader);
                }
                switch (field) {
                    case 1:
                        obj.id = reader.ReadUInt32();
                        break;
                    case 2:
                        obj.configID = reader.ReadInt32();
                        break;
                    case 3:
                        obj.level = reader.ReadInt32();
                        break;
                    case 4:
                        obj.star = reader.ReadInt32();
                        break;
                    case 5:
                        obj.unlocked = reader.ReadBoolean();
                        break;
                    // Cases 13 to 18 pair with the writer's equipment and expiry headers. Numbers
                    // 6 to 12 are not mapped, so they fall to SkipField.
                    case 13:
                        obj.equip0 = reader.ReadInt32();
                        break;
                    case 14:
                        obj.equip1 = reader.ReadInt32();
                        break;
                    case 15:
                        obj.equip2 = reader.ReadInt32();
                        break;
                    case 16:
                        obj.equip3 = reader.ReadInt32();
                        break;
                    case 17:
                        obj.expireUnlocked = reader.ReadBoolean();
                        break;
                    case 18:
                        obj.expire = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) {
                obj = new HeroData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Emits no HeroEvoResult fields. The check runs before anything is written, so a subtype
        /// fails without producing partial output.
        /// </summary>
        private static void Write(HeroEvoResult obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(HeroEvoResult)) {
                ThrowUnexpectedSubtype(typeof(HeroEvoResult), obj.GetType());
            }
        }

        /// <summary>
        /// Discards all fields of a HeroEvoResult message while still honouring the create-or-merge
        /// contract.
        /// </summary>
        private static HeroEvoResult Read(HeroEvoResult obj, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (obj == null) {
                    obj = new HeroEvoResult();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
            }
            if (obj == null) {
                obj = new HeroEvoResult();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes an empty HeroUpgradeResult message after the subtype check.
        /// </summary>
        private static void Write(HeroUpgradeResult obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(HeroUpgradeResult)) {
                ThrowUnexpectedSubtype(typeof(HeroUpgradeResult), obj.GetType());
            }
        }

        /// <summary>
        /// Skips every field. An empty message still yields a new HeroUpgradeResult.
        /// </summary>
        private static HeroUpgradeResult Read(HeroUpgradeResult obj, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (obj == null) {
                    obj = new HeroUpgradeResult();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
            }
            if (obj == null) {
                obj = new HeroUpgradeResult();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// ItemData numbering starts at 2, and field 1 is not written.
        /// </summary>
        private static void Write(ItemData obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(ItemData)) {
                ThrowUnexpectedSubtype(typeof(ItemData), obj.GetType());
            }
            int itemId = obj.itemId;
            // A zero itemId or count is left out, so an ItemData of (0, 0) serializes to zero
            // bytes.
            if (itemId != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteInt32(itemId, writer);
            }
            int count = obj.count;
            if (count != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteInt32(count, writer);
            }
        }

        /// <summary>
        /// Fills itemId from field 2 and count from field 3. A field 1, if present, is skipped like
        /// any unknown number.
        /// </summary>
        private static ItemData Read(ItemData obj, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (obj == null) {
                    obj = new ItemData();
                    ProtoReader.NoteObject(obj, reader);
                }
                switch (field) {
                    case 2:
                        obj.itemId = reader.ReadInt32();
                        break;
                    case 3:
                        obj.count = reader.ReadInt32();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) {
                obj = new ItemData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Subtype check only, so LevelCompleteResult goes out as an empty message.
        /// </summary>
        private static void Write(LevelCompleteResult obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LevelCompleteResult)) {
                ThrowUnexpectedSubtype(typeof(LevelCompleteResult), obj.GetType());
            }
        }

        /// <summary>
        /// All LevelCompleteResult fields are skipped.
        /// </summary>
        private static LevelCompleteResult Read(LevelCompleteResult obj, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (obj == null) {
                    obj = new LevelCompleteResult();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
            }
            if (obj == null) {
                obj = new LevelCompleteResult();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes LevelData using fields 3 to 7 and 12, omitting defaults.
        /// </summary>
        private static void Write(LevelData obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LevelData)) {
                ThrowUnexpectedSubtype(typeof(LevelData), obj.GetType());
            }
            ushort level = obj.level;
            // WriteUInt16 is used for the ushort level, so values up to 65535 pass.
            if (level != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt16(level, writer);
            }
            float bestTime = obj.bestTime;
            // The float comparison treats -0f as equal to 0f, so negative zero is omitted like
            // zero. NaN compares unequal to 0f, so a NaN bestTime is written.
            if (bestTime != 0f) {
                // Fixed32 is the wire type for a 4-byte float. The reader's ReadSingle expects
                // exactly this encoding for field 4.
                ProtoWriter.WriteFieldHeader(4, WireType.Fixed32, writer);
                ProtoWriter.WriteSingle(bestTime, writer);
            }
            bool task0 = obj.task0;
            if (task0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(task0, writer);
            }
            bool task1 = obj.task1;
            if (task1) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(task1, writer);
            }
            bool task2 = obj.task2;
            if (task2) {
                ProtoWriter.WriteFieldHeader(7, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(task2, writer);
            }
            byte easyStar = obj.easyStar;
            if (easyStar != 0) {
                // easyStar sits at field 12, leaving 8 to 11 unused here. The reader maps case 12
                // back to easyStar.
                ProtoWriter.WriteFieldHeader(12, WireType.Variant, writer);
                ProtoWriter.WriteByte(easyStar, writer);
            }
        }

        /// <summary>
        /// Reads LevelData by field number into obj or a new instance. Missing task flags stay at
        /// their existing value, which is false on a fresh object.
        /// </summary>
        private static LevelData Read(LevelData obj, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (obj == null) {
                    obj = new LevelData();
                    ProtoReader.NoteObject(obj, reader);
                }
                switch (field) {
                    case 3:
                        obj.level = reader.ReadUInt16();
                        break;
                    case 4:
                        obj.bestTime = reader.ReadSingle();
                        break;
                    case 5:
                        obj.task0 = reader.ReadBoolean();
                        break;
                    case 6:
                        obj.task1 = reader.ReadBoolean();
                        break;
                    case 7:
                        obj.task2 = reader.ReadBoolean();
                        break;
                    case 12:
                        obj.easyStar = reader.ReadByte();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) {
                obj = new LevelData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes LevelFarm: a ushort level at field 2 and four byte counters at fields 3 to 6,
        /// each only when non-zero.
        /// </summary>
        private static void Write(LevelFarm obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LevelFarm)) {
                ThrowUnexpectedSubtype(typeof(LevelFarm), obj.GetType());
            }
            ushort level = obj.level;
            if (level != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt16(level, writer);
            }
            byte count = obj.count;
            // A byte counter of 0 is omitted, so a farm with nothing counted or reset sends just
            // its level.
            if (count != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteByte(count, writer);
            }
            byte count2 = obj.count2;
            if (count2 != 0) {
                ProtoWriter.WriteFieldHeader(4, WireType.Variant, writer);
                ProtoWriter.WriteByte(count2, writer);
            }
            byte reset = obj.reset;
            if (reset != 0) {
                ProtoWriter.WriteFieldHeader(5, WireType.Variant, writer);
                ProtoWriter.WriteByte(reset, writer);
            }
            byte reset2 = obj.reset2;
            if (reset2 != 0) {
                ProtoWriter.WriteFieldHeader(6, WireType.Variant, writer);
                ProtoWriter.WriteByte(reset2, writer);
            }
        }

        /// <summary>
        /// Reads LevelFarm fields 2 to 6 with ReadUInt16 and ReadByte to match the writer's widths.
        /// </summary>
        private static LevelFarm Read(LevelFarm obj, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (obj == null) {
                    obj = new LevelFarm();
                    ProtoReader.NoteObject(obj, reader);
                }
                switch (field) {
                    case 2:
                        obj.level = reader.ReadUInt16();
                        break;
                    case 3:
                        obj.count = reader.ReadByte();
                        break;
                    case 4:
                        obj.count2 = reader.ReadByte();
                        break;
                    case 5:
                        obj.reset = reader.ReadByte();
                        break;
                    case 6:
                        obj.reset2 = reader.ReadByte();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) {
                obj = new LevelFarm();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Emits an empty LevelStartResult message once the exact-type check passes.
        /// </summary>
        private static void Write(LevelStartResult obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LevelStartResult)) {
                ThrowUnexpectedSubtype(typeof(LevelStartResult), obj.GetType());
            }
        }

        /// <summary>
        /// Skips all fields of a LevelStartResult and returns obj or a new instance.
        /// </summary>
        private static LevelStartResult Read(LevelStartResult obj, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (obj == null) {
                    obj = new LevelStartResult();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
            }
            if (obj == null) {
                obj = new LevelStartResult();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes LimitBox's two ushort counters at fields 2 and 3, skipping zeros. Field 1 is not
        /// used.
        /// </summary>
        private static void Write(LimitBox obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LimitBox)) {
                ThrowUnexpectedSubtype(typeof(LimitBox), obj.GetType());
            }
            ushort boxType = obj.boxType;
            if (boxType != 0) {
                ProtoWriter.WriteFieldHeader(2, WireType.Variant, writer);
                ProtoWriter.WriteUInt16(boxType, writer);
            }
            ushort todayGot = obj.todayGot;
            if (todayGot != 0) {
                ProtoWriter.WriteFieldHeader(3, WireType.Variant, writer);
                ProtoWriter.WriteUInt16(todayGot, writer);
            }
        }

        /// <summary>
        /// Reads boxType and todayGot back from fields 2 and 3 into obj or a new LimitBox.
        /// </summary>
        private static LimitBox Read(LimitBox obj, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (obj == null) {
                    obj = new LimitBox();
                    ProtoReader.NoteObject(obj, reader);
                }
                switch (field) {
                    case 2:
                        obj.boxType = reader.ReadUInt16();
                        break;
                    case 3:
                        obj.todayGot = reader.ReadUInt16();
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) {
                obj = new LimitBox();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes LoginPacket's two strings at fields 1 and 2 and the Guid token at field 3.
        /// </summary>
        private static void Write(LoginPacket obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LoginPacket)) {
                ThrowUnexpectedSubtype(typeof(LoginPacket), obj.GetType());
            }
            string passport = obj.passport;
            // Only a null string is omitted. An empty string still gets a header and a zero-length
            // payload, so the reader can tell "" apart from absent.
            if (passport != null) {
                ProtoWriter.WriteFieldHeader(1, WireType.String, writer);
                ProtoWriter.WriteString(passport, writer);
            }
            string password = obj.password;
            if (password != null) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                ProtoWriter.WriteString(password, writer);
            }
            Guid token = obj.token;
            // A token equal to Guid.Empty is omitted, the Guid counterpart of skipping zero.
            if (token != Guid.Empty) {
                // The header uses WireType.String because BclHelpers.WriteGuid encodes the Guid as
                // a length-delimited nested value, not a raw 16-byte field.
                ProtoWriter.WriteFieldHeader(3, WireType.String, writer);
                BclHelpers.WriteGuid(token, writer);
            }
        }

        /// <summary>
        /// Reads LoginPacket's strings and token into obj or a new instance. One local holds each
        /// string before assignment.
        /// </summary>
        private static LoginPacket Read(LoginPacket obj, ProtoReader reader) {
            int field;
            while ((field = reader.ReadFieldHeader()) > 0) {
                if (obj == null) {
                    obj = new LoginPacket();
                    ProtoReader.NoteObject(obj, reader);
                }
                string text;
                switch (field) {
                    case 1:
                        text = reader.ReadString();
                        // The null guard keeps an existing passport when the reader returns null,
                        // so only a real string replaces it.
                        if (text != null) {
                            obj.passport = text;
                        }
                        break;
                    case 2:
                        text = reader.ReadString();
                        if (text != null) {
                            obj.password = text;
                        }
                        break;
                    case 3:
                        // BclHelpers.ReadGuid is the counterpart of the writer's WriteGuid and
                        // must be paired with the same length-delimited header.
                        obj.token = BclHelpers.ReadGuid(reader);
                        break;
                    default:
                        reader.SkipField();
                        break;
                }
            }
            if (obj == null) {
                obj = new LoginPacket();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Subtype check only, so LoginResult serializes as an empty message.
        /// </summary>
        private static void Write(LoginResult obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LoginResult)) {
                ThrowUnexpectedSubtype(typeof(LoginResult), obj.GetType());
            }
        }

        /// <summary>
        /// Skips every LoginResult field and returns obj or a new LoginResult.
        /// </summary>
        private static LoginResult Read(LoginResult obj, ProtoReader reader) {
            while (reader.ReadFieldHeader() > 0) {
                if (obj == null) {
                    obj = new LoginResult();
                    ProtoReader.NoteObject(obj, reader);
                }
                reader.SkipField();
            }
            if (obj == null) {
                obj = new LoginResult();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }

        /// <summary>
        /// Writes LoginResultProto's success flag at field 1 and its optional token at field 2.
        /// </summary>
        private static void Write(LoginResultProto obj, ProtoWriter writer) {
            if (obj.GetType() != typeof(LoginResultProto)) {
                ThrowUnexpectedSubtype(typeof(LoginResultProto), obj.GetType());
            }
            bool success = obj.success;
            // false is omitted, so a failed login with no token produces an empty message.
            if (success) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteBoolean(success, writer);
            }
            Guid? token = obj.token;
            // The nullable token is written whenever HasValue is true, even if it equals
            // Guid.Empty. Unlike LoginPacket, here only null means absent.
            if (token.HasValue) {
                ProtoWriter.WriteFieldHeader(2, WireType.String, writer);
                BclHelpers.WriteGuid(token.GetValueOrDefault(), writer);
            }
        }
    }
}
