/*
 * Static protobuf-net read and write routines for a set of model types, all hung on the partial
 * Serializer type model. Each Write first rejects any runtime type other than the exact declared
 * type. It then emits only fields whose values differ from the type default (zero, false or null),
 * in ascending field-number order. Each Read loops over field headers until the reader reports the
 * end of the message. It creates the instance lazily on the first field and registers it with the
 * reader, skips any field number it does not map, and still returns a new, empty instance when no
 * field arrives. Several types have no mapped fields at all, so their Write emits nothing and
 * their Read discards every field it meets.
 */
using System.Collections.Generic;
namespace URunWebAPI.Models
{
    public sealed partial class Serializer : ProtoBuf.Meta.TypeModel
    {

        /// <summary>
        /// Decodes a LoginResultProto from the current message. Field 1 maps to success and field 2
        /// maps to token; every other field number is skipped. When the caller passes an existing
        /// instance, fields are written onto it, which merges the incoming data over its current
        /// values instead of replacing the object.
        /// </summary>
        static LoginResultProto Read(LoginResultProto instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            // ReadFieldHeader returns the field number taken from the next tag, or 0 at the end of
            // the message or sub-message. The loop therefore ends exactly at the message boundary.
            // For example, a tag byte 0x08 is field 1 with varint wire type (1 << 3 | 0), and 0x12
            // is field 2 with length-delimited wire type (2 << 3 | 2).
            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        // The object is created only once a field actually arrives. NoteObject
                        // registers the new object with the reader so that protobuf-net reference
                        // tracking can resolve it. The same guard repeats in every case because
                        // any field may come first.
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LoginResultProto()), source);
                        }
                        // A varint is read as a boolean. Since the writing side omits false, a
                        // missing field 1 leaves success at whatever a new instance starts with.
                        instance.success = (source.ReadBoolean());
                        break;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LoginResultProto()), source);
                        }
                        // The Guid is read through protobuf-net's BCL helper encoding, which
                        // arrives as a nested length-delimited message rather than as a raw
                        // 16-byte value.
                        instance.token = ProtoBuf.BclHelpers.ReadGuid(source);
                        break;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LoginResultProto()), source);
                        }
                        // Unknown field numbers are consumed according to their wire type, so data
                        // from newer senders does not break decoding.
                        source.SkipField();
                        break;
                }
            }

            // An empty message, or one that carries only zero or default fields, reaches this
            // point with instance still null. A default object is then created so that callers
            // never receive null.
            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new LoginResultProto()), source);
            }
            return instance;
        }

        /// <summary>
        /// The exact-type check is the whole body. No fields are written, so a LogRewardResult
        /// always serializes as an empty message. Passing null makes GetType throw before any
        /// output is produced.
        /// </summary>
        static void Write(LogRewardResult instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(LogRewardResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LogRewardResult), instance.GetType());
            }
        }

        /// <summary>
        /// No field number is mapped, so every incoming field goes to the default branch and is
        /// skipped. The result is a fresh or unchanged instance.
        /// </summary>
        static LogRewardResult Read(LogRewardResult instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LogRewardResult()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new LogRewardResult()), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes the three LotteryBoxData fields as varints with numbers 1 to 3. A field equal to
        /// zero produces no bytes, so the reader cannot tell "zero" from "not sent".
        /// </summary>
        static void Write(LotteryBoxData instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(LotteryBoxData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LotteryBoxData), instance.GetType());
            }

            // sbyte is sent through the int32 varint path. A negative value such as -1 is
            // sign-extended and takes 10 bytes on the wire, while 0 is not written at all.
            sbyte gbLastTimes = instance.gbLastTimes;
            if (gbLastTimes != default(sbyte))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteSByte((sbyte)gbLastTimes, dest);
            }

            // Varint size grows with magnitude. For example, 300 encodes as header 0x10 followed
            // by 0xAC 0x02, three bytes in total; a negative int also takes 10 value bytes.
            int gbNextTime = instance.gbNextTime;
            if (gbNextTime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)gbNextTime, dest);
            }

            int dbNextTime = instance.dbNextTime;
            if (dbNextTime != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)dbNextTime, dest);
            }

        }

        /// <summary>
        /// Maps fields 1 to 3 back to gbLastTimes, gbNextTime and dbNextTime. If a field number
        /// repeats, each later occurrence overwrites the earlier value, so the last one wins.
        /// </summary>
        static LotteryBoxData Read(LotteryBoxData instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LotteryBoxData()), source);
                        }
                        // ReadSByte accepts only values within -128..127. A larger varint from a
                        // mismatched sender is expected to fail in the reader rather than be
                        // silently truncated here.
                        instance.gbLastTimes = (source.ReadSByte());
                        break;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LotteryBoxData()), source);
                        }
                        instance.gbNextTime = (source.ReadInt32());
                        break;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LotteryBoxData()), source);
                        }
                        instance.dbNextTime = (source.ReadInt32());
                        break;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LotteryBoxData()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new LotteryBoxData()), source);
            }
            return instance;
        }

        /// <summary>
        /// Only the subtype guard runs. LotteryGroupGetData carries no serialized fields in this
        /// model.
        /// </summary>
        static void Write(LotteryGroupGetData instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(LotteryGroupGetData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LotteryGroupGetData), instance.GetType());
            }
        }

        /// <summary>
        /// Every field is skipped. The method exists so the type model can materialise an instance
        /// and move past its bytes.
        /// </summary>
        static LotteryGroupGetData Read(LotteryGroupGetData instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LotteryGroupGetData()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new LotteryGroupGetData()), source);
            }
            return instance;
        }

        /// <summary>
        /// Only the exact-type check runs, and the output is an empty message body.
        /// </summary>
        static void Write(LotteryRewardResult instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(LotteryRewardResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(LotteryRewardResult), instance.GetType());
            }
        }

        /// <summary>
        /// Reads nothing into the object. Any fields present are consumed and discarded.
        /// </summary>
        static LotteryRewardResult Read(LotteryRewardResult instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new LotteryRewardResult()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new LotteryRewardResult()), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes MailListData fields 1 to 7, 10, 11 and 12. Numbers 8 and 9 are not used, so a
        /// reader of this model skips them if another sender supplies them.
        /// </summary>
        static void Write(MailListData instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MailListData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MailListData), instance.GetType());
            }

            // uint values are written as unsigned varints, so large ids such as 4000000000 take
            // five bytes but never the 10 bytes a negative int needs.
            uint id = instance.id;
            if (id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32((uint)id, dest);
            }

            uint userid = instance.userid;
            if (userid != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32((uint)userid, dest);
            }

            int time = instance.time;
            if (time != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)time, dest);
            }

            uint sender = instance.sender;
            if (sender != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32((uint)sender, dest);
            }

            // Only null suppresses a string field. An empty string is still written, as a header
            // plus a zero length byte, so "" and null survive the round trip differently.
            string name = instance.name;
            if (name != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString((string)name, dest);
            }

            string ani = instance.ani;
            if (ani != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString((string)ani, dest);
            }

            string content = instance.content;
            if (content != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString((string)content, dest);
            }

            // The byte goes out as an ordinary varint under field 10 (header byte 0x50). Values
            // above 127 therefore take two bytes.
            byte type = instance.type;
            if (type != default(byte))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteByte((byte)type, dest);
            }

            // A null list writes nothing. An empty list also writes nothing, because the loop
            // never runs, so the reader sees the same result for both.
            List<int> items = instance.items;
            if (items != null)
            {
                List<int> itemList = items;
                foreach (int item in itemList)
                {
                    // Items use the unpacked form, with one header per element. For example, three
                    // items 5, 6 and 7 become 0x58 05 0x58 06 0x58 07. The Read side accepts this
                    // form and the packed form alike.
                    ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                    ProtoBuf.ProtoWriter.WriteInt32((int)item, dest);
                }
            }

            // Field 12 is written after the list, keeping ascending field-number order. Its header
            // byte is 0x62 (12 << 3 | 2).
            string title = instance.title;
            if (title != null)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(12, ProtoBuf.WireType.String, dest);
                ProtoBuf.ProtoWriter.WriteString((string)title, dest);
            }

        }

        /// <summary>
        /// Decodes MailListData, handling scalar fields, three strings plus title, and the repeated
        /// items field in both encodings. Unmapped numbers, including 8 and 9, fall to SkipField.
        /// </summary>
        static MailListData Read(MailListData instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        instance.id = (source.ReadUInt32());
                        break;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        instance.userid = (source.ReadUInt32());
                        break;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        instance.time = (source.ReadInt32());
                        break;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        instance.sender = (source.ReadUInt32());
                        break;
                    case 5:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        // Each string case assigns only a non-null result. When a field appears
                        // more than once, the last occurrence replaces the earlier text.
                        string varName = source.ReadString();
                        if (varName != null)
                        {
                            instance.name = varName;
                        }
                        break;
                    case 6:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        string varAni = source.ReadString();
                        if (varAni != null)
                        {
                            instance.ani = varAni;
                        }
                        break;
                    case 7:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        string varContent = source.ReadString();
                        if (varContent != null)
                        {
                            instance.content = varContent;
                        }
                        break;
                    // ReadByte limits the value to 0..255, matching the range the writer can emit
                    // for this field.
                    case 10:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        instance.type = (source.ReadByte());
                        break;
                    // The repeated int field may arrive many times and in two encodings. The code
                    // below keeps appending to the same list across all of them.
                    case 11:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        // varItems remembers the list the instance already held. items_cnt is the
                        // list actually filled: the existing one if present, otherwise a new one.
                        // Comparing the two afterwards tells whether the instance needs the list
                        // assigned.
                        List<int> items_cnt = instance.items;
                        List<int> varItems = items_cnt;
                        if (items_cnt == null)
                        {
                            items_cnt = new List<int>();
                        }
                        // A length-delimited wire type means the packed form: one header, a byte
                        // length, then the varints back to back. For example, 0x5A 03 05 06 07
                        // encodes 5, 6 and 7.
                        if (source.WireType == ProtoBuf.WireType.String)
                        {
                            ProtoBuf.SubItemToken token = ProtoBuf.ProtoReader.StartSubItem(source);
                            // StartSubItem limits reading to the packed block. HasSubValue returns
                            // false once its declared length is used up, and EndSubItem must be
                            // called with the same token to restore the outer position.
                            while (ProtoBuf.ProtoReader.HasSubValue(ProtoBuf.WireType.Variant, source))
                            {
                                items_cnt.Add(source.ReadInt32());
                            }
                            ProtoBuf.ProtoReader.EndSubItem(token, source);
                        }
                        else
                        {
                            // The unpacked form starts with one value already headed.
                            // TryReadFieldHeader consumes the next header only if it carries the
                            // same field number, so a run of 0x58 tags is read in one pass. A
                            // different tag is left for the outer loop.
                            int field = source.FieldNumber;
                            do
                            {
                                items_cnt.Add(source.ReadInt32());
                            } while (source.TryReadFieldHeader(field));
                        }

                        // The list is assigned only when it was newly created. Trace: items null,
                        // so varItems null and items_cnt new; they differ, so the new list is
                        // stored. Items already set: both references match, varItems becomes null
                        // and nothing is assigned, because values were appended in place.
                        varItems = varItems == items_cnt ? null : items_cnt;
                        if (varItems != null)
                        {
                            instance.items = varItems;
                        }
                        break;
                    case 12:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        string varTitle = source.ReadString();
                        if (varTitle != null)
                        {
                            instance.title = varTitle;
                        }
                        break;
                    // Also covers numbers 8 and 9, which this model never writes, and any number
                    // above 12.
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new MailListData()), source);
            }
            return instance;
        }

        /// <summary>
        /// MistReward writes no fields, only confirming that the runtime type matches exactly.
        /// </summary>
        static void Write(MistReward instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(MistReward))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(MistReward), instance.GetType());
            }
        }

        static MistReward Read(MistReward instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new MistReward()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new MistReward()), source);
            }
            return instance;
        }

        /// <summary>
        /// OrderData likewise serializes to an empty body, and its Read skips whatever arrives.
        /// </summary>
        static void Write(OrderData instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(OrderData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(OrderData), instance.GetType());
            }
        }

        static OrderData Read(OrderData instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new OrderData()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new OrderData()), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes six PetData fields as varints under numbers 1 to 6, omitting zero ints and false
        /// bools.
        /// </summary>
        static void Write(PetData instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PetData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PetData), instance.GetType());
            }

            int configId = instance.configId;
            if (configId != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)configId, dest);
            }

            int level = instance.level;
            if (level != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)level, dest);
            }

            int star = instance.star;
            if (star != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)star, dest);
            }

            // Booleans are written only when true, encoded as varint 1. A false value leaves the
            // field out entirely.
            bool unlocked = instance.unlocked;
            if (unlocked)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean((bool)unlocked, dest);
            }

            bool expireUnlocked = instance.expireUnlocked;
            if (expireUnlocked)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean((bool)expireUnlocked, dest);
            }

            // expire is a signed int, so a negative value is still written, taking 10 bytes, and
            // only exactly 0 is omitted.
            int expire = instance.expire;
            if (expire != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)expire, dest);
            }

        }

        /// <summary>
        /// Restores the six PetData fields by number. Omitted fields keep the value the instance
        /// already had, or that a new one starts with.
        /// </summary>
        static PetData Read(PetData instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
                        }
                        instance.configId = (source.ReadInt32());
                        break;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
                        }
                        instance.level = (source.ReadInt32());
                        break;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
                        }
                        instance.star = (source.ReadInt32());
                        break;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
                        }
                        // Any nonzero varint reads as true, and the writer only ever sends 1.
                        instance.unlocked = (source.ReadBoolean());
                        break;
                    case 5:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
                        }
                        instance.expireUnlocked = (source.ReadBoolean());
                        break;
                    case 6:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
                        }
                        instance.expire = (source.ReadInt32());
                        break;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new PetData()), source);
            }
            return instance;
        }

        /// <summary>
        /// PetEvoResult has no mapped fields: only the type guard runs.
        /// </summary>
        static void Write(PetEvoResult instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PetEvoResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PetEvoResult), instance.GetType());
            }
        }

        static PetEvoResult Read(PetEvoResult instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetEvoResult()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new PetEvoResult()), source);
            }
            return instance;
        }

        /// <summary>
        /// PetUpgradeResult writes nothing past the exact-type check.
        /// </summary>
        static void Write(PetUpgradeResult instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PetUpgradeResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PetUpgradeResult), instance.GetType());
            }
        }

        static PetUpgradeResult Read(PetUpgradeResult instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PetUpgradeResult()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new PetUpgradeResult()), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes five PropData fields under numbers 1 to 5. Its field numbers do not line up with
        /// the similarly named PetData fields; for example, unlocked is 3 here but 4 there.
        /// </summary>
        static void Write(PropData instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PropData))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PropData), instance.GetType());
            }

            // The id is unsigned and written via WriteUInt32, and it must be read back with
            // ReadUInt32 to keep values above int.MaxValue intact.
            uint id = instance.id;
            if (id != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32((uint)id, dest);
            }

            int propCfg = instance.propCfg;
            if (propCfg != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)propCfg, dest);
            }

            bool unlocked = instance.unlocked;
            if (unlocked)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean((bool)unlocked, dest);
            }

            bool expireUnlocked = instance.expireUnlocked;
            if (expireUnlocked)
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteBoolean((bool)expireUnlocked, dest);
            }

            int expire = instance.expire;
            if (expire != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)expire, dest);
            }

        }

        /// <summary>
        /// Reads PropData fields 1 to 5 back onto the instance. A repeated field number takes the
        /// last value seen.
        /// </summary>
        static PropData Read(PropData instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    case 1:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PropData()), source);
                        }
                        instance.id = (source.ReadUInt32());
                        break;
                    case 2:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PropData()), source);
                        }
                        instance.propCfg = (source.ReadInt32());
                        break;
                    case 3:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PropData()), source);
                        }
                        instance.unlocked = (source.ReadBoolean());
                        break;
                    case 4:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PropData()), source);
                        }
                        instance.expireUnlocked = (source.ReadBoolean());
                        break;
                    case 5:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PropData()), source);
                        }
                        instance.expire = (source.ReadInt32());
                        break;
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PropData()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new PropData()), source);
            }
            return instance;
        }

        /// <summary>
        /// PropEvoResult writes nothing but the type check.
        /// </summary>
        static void Write(PropEvoResult instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PropEvoResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PropEvoResult), instance.GetType());
            }
        }

        static PropEvoResult Read(PropEvoResult instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PropEvoResult()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new PropEvoResult()), source);
            }
            return instance;
        }

        /// <summary>
        /// PVELevelUnlockResult has only the subtype guard, and its Read skips every field.
        /// </summary>
        static void Write(PVELevelUnlockResult instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PVELevelUnlockResult))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PVELevelUnlockResult), instance.GetType());
            }
        }

        static PVELevelUnlockResult Read(PVELevelUnlockResult instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PVELevelUnlockResult()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new PVELevelUnlockResult()), source);
            }
            return instance;
        }

        /// <summary>
        /// PVPGroupInfo serializes as an empty message, and its Read discards all incoming fields.
        /// </summary>
        static void Write(PVPGroupInfo instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PVPGroupInfo))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PVPGroupInfo), instance.GetType());
            }
        }

        static PVPGroupInfo Read(PVPGroupInfo instance, ProtoBuf.ProtoReader source)
        {
            int fieldNumber;

            while ((fieldNumber = source.ReadFieldHeader()) > 0)
            {
                switch (fieldNumber)
                {
                    default:
                        if (instance == null)
                        {
                            ProtoBuf.ProtoReader.NoteObject((instance = new PVPGroupInfo()), source);
                        }
                        source.SkipField();
                        break;
                }
            }

            if (instance == null)
            {
                ProtoBuf.ProtoReader.NoteObject((instance = new PVPGroupInfo()), source);
            }
            return instance;
        }

        /// <summary>
        /// Writes eleven int counters of PvPRecord under numbers 1 to 11, each as a varint and each
        /// omitted when zero. A record with all counters at zero therefore produces an empty body.
        /// </summary>
        static void Write(PvPRecord instance, ProtoBuf.ProtoWriter dest)
        {
            if (instance.GetType() != typeof(PvPRecord))
            {
                ProtoBuf.Meta.TypeModel.ThrowUnexpectedSubtype(typeof(PvPRecord), instance.GetType());
            }

            // Field numbers follow declaration order here: heroCfg is 1, the rank pair 2 and 3,
            // gold 4 and 5, brawl 6 and 7, black 8, sumVictoryCoin 9.
            int heroCfg = instance.heroCfg;
            if (heroCfg != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)heroCfg, dest);
            }

            int rank = instance.rank;
            if (rank != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)rank, dest);
            }

            int rankWin = instance.rankWin;
            if (rankWin != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(3, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)rankWin, dest);
            }

            int gold = instance.gold;
            if (gold != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(4, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)gold, dest);
            }

            int goldWin = instance.goldWin;
            if (goldWin != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(5, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)goldWin, dest);
            }

            int brawl = instance.brawl;
            if (brawl != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(6, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)brawl, dest);
            }

            int brawlWin = instance.brawlWin;
            if (brawlWin != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(7, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)brawlWin, dest);
            }

            int black = instance.black;
            if (black != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(8, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)black, dest);
            }

            int sumVictoryCoin = instance.sumVictoryCoin;
            if (sumVictoryCoin != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(9, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)sumVictoryCoin, dest);
            }

            // MonthlyRank takes field 10 (header byte 0x50), and MonthlyRankWin below takes 11
            // (0x58). Because each header fits in one byte, adding a field above 15 would need a
            // two-byte header.
            int MonthlyRank = instance.MonthlyRank;
            if (MonthlyRank != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(10, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)MonthlyRank, dest);
            }

            // This is the last field written, so the message ends after it with no terminator. The
            // reader's ReadFieldHeader returns 0 at the enclosing boundary.
            int MonthlyRankWin = instance.MonthlyRankWin;
            if (MonthlyRankWin != default(int))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(11, ProtoBuf.WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteInt32((int)MonthlyRankWin, dest);
            }

        }
    }
}
