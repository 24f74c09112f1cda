/*
 * Encodes and decodes several model types in protobuf form as part of a TypeModel subclass. Each
 * Write checks the exact runtime type, then writes each non-zero or true member as a varint under
 * a fixed field number. Each matching Read walks field headers until the reader reports none left,
 * assigns members by field number, and skips any number it does not recognise. Every Read creates
 * its object only when one is needed, registers it with the reader through NoteObject before
 * setting members, and returns a fresh object when the payload holds no fields. PVPResourceResult,
 * RankPVPResult, RankReward and RewardResult carry no fields here, so their Write emits nothing
 * and their Read discards everything.
 */
namespace URunWebAPI.Models
{
  using ProtoBuf;
  using ProtoBuf.Meta;

  public sealed partial class Serializer : TypeModel {
    /// <summary>
    /// Decodes a PvPRecord from fields 1 to 11, all 32-bit integers, into instance, or into a new
    /// object when instance is null. A non-null instance is merged into rather than replaced: only
    /// fields present in the stream overwrite members, so a member whose field is absent keeps the
    /// value it already had.
    /// </summary>
    static PvPRecord Read(PvPRecord instance, ProtoReader source) {
      int fieldNumber;
      // ReadFieldHeader yields the next field number, or zero once the message ends, so the loop
      // runs once per encoded field. If the same number appears twice, the member is assigned
      // twice and the later value wins.
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              // Creating the object inside each case keeps any caller-supplied instance untouched.
              // NoteObject runs before the member is assigned so the reader has the object
              // recorded from its first field on.
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.heroCfg = source.ReadInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.rank = source.ReadInt32();
              break;
            }
          
          
          case 3:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.rankWin = source.ReadInt32();
              break;
            }
          
          
          case 4:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.gold = source.ReadInt32();
              break;
            }
          
          
          case 5:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.goldWin = source.ReadInt32();
              break;
            }
          
          
          case 6:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.brawl = source.ReadInt32();
              break;
            }
          
          
          case 7:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.brawlWin = source.ReadInt32();
              break;
            }
          
          
          case 8:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.black = source.ReadInt32();
              break;
            }
          
          
          case 9:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.sumVictoryCoin = source.ReadInt32();
              break;
            }
          
          
          case 10:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.MonthlyRank = source.ReadInt32();
              break;
            }
          
          
          case 11:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.MonthlyRankWin = source.ReadInt32();
              break;
            }

          // Any number outside 1 to 11, such as 12, is skipped rather than rejected. SkipField
          // consumes the value according to its wire type, so the next header is read from the
          // correct position.
          default:
            {
              if(instance==null) instance = new PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      // Still null here only when the payload contained no fields at all. The caller then gets a
      // PvPRecord as constructed, with nothing set from the stream, rather than null.
      if(instance==null) instance = new PvPRecord();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// Nothing follows the type check, so any PVPResourceResult encodes as zero bytes. The
    /// exact-type comparison makes a subclass instance throw instead of being written without its
    /// extra members.
    /// </summary>
    static void Write(PVPResourceResult instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(PVPResourceResult)) ThrowUnexpectedSubtype(typeof(PVPResourceResult), instance.GetType());
    }
    /// <summary>
    /// Every field is skipped whatever its number, so an empty payload and a populated one give the
    /// same result: a PVPResourceResult with no member set from the stream.
    /// </summary>
    static PVPResourceResult Read(PVPResourceResult instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new PVPResourceResult();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new PVPResourceResult();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// Same shape as the PVPResourceResult writer: a subclass instance throws, and an exact
    /// RankPVPResult produces no output.
    /// </summary>
    static void Write(RankPVPResult instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(RankPVPResult)) ThrowUnexpectedSubtype(typeof(RankPVPResult), instance.GetType());
    }
    /// <summary>
    /// Discards every incoming field, so the returned RankPVPResult never reflects the payload's
    /// contents. Null instance handling is the same as in the other readers.
    /// </summary>
    static RankPVPResult Read(RankPVPResult instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new RankPVPResult();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new RankPVPResult();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// RankReward writes no fields after the exact-type check, so its encoded form is always empty.
    /// </summary>
    static void Write(RankReward instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(RankReward)) ThrowUnexpectedSubtype(typeof(RankReward), instance.GetType());
    }
    /// <summary>
    /// Consumes and ignores all fields; the result is the passed instance, or a new RankReward when
    /// none was given.
    /// </summary>
    static RankReward Read(RankReward instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new RankReward();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new RankReward();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// Writes order as field 1 and val as field 2, each only when non-zero. Example: order 0 and
    /// val 5 produce just field 2. Reading that into an existing instance whose order is 3 leaves
    /// order at 3, because a zero is never sent.
    /// </summary>
    static void Write(RankTaskStatus instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(RankTaskStatus)) ThrowUnexpectedSubtype(typeof(RankTaskStatus), instance.GetType());
      {int val = instance.order;
                // A negative value passes the non-zero test and, as a protobuf int32 varint,
                // occupies ten bytes on the wire.
                if(val != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.val;
                if(val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                                }
    /// <summary>
    /// Reads field 1 into order and field 2 into val, matching the numbers used by the writer
    /// above. Other numbers are skipped.
    /// </summary>
    static RankTaskStatus Read(RankTaskStatus instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new RankTaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.order = source.ReadInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new RankTaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.val = source.ReadInt32();
              break;
            }

          default:
            {
              if(instance==null) instance = new RankTaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new RankTaskStatus();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// Writes friend as field 1 and owner as field 2 as unsigned varints, and omits either one when
    /// it is 0u.
    /// </summary>
    static void Write(RemoveFriendRequest instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(RemoveFriendRequest)) ThrowUnexpectedSubtype(typeof(RemoveFriendRequest), instance.GetType());
      {uint val = instance.friend;
                if(val != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val, dest); }}
                       {uint val = instance.owner;
                if(val != 0u) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt32(val, dest); }}
                                }
    static RemoveFriendRequest Read(RemoveFriendRequest instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new RemoveFriendRequest();
                                       ProtoReader.NoteObject(instance, source);
              // @friend names the same member that Write reads as friend; the verbatim prefix does
              // not change the identifier.
              instance.@friend = source.ReadUInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new RemoveFriendRequest();
                                       ProtoReader.NoteObject(instance, source);
              instance.owner = source.ReadUInt32();
              break;
            }

          default:
            {
              if(instance==null) instance = new RemoveFriendRequest();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new RemoveFriendRequest();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// RewardResult has no fields to encode, so after the exact-type check nothing reaches dest.
    /// </summary>
    static void Write(RewardResult instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(RewardResult)) ThrowUnexpectedSubtype(typeof(RewardResult), instance.GetType());
    }
    /// <summary>
    /// Skips every field and returns the supplied or newly created RewardResult unchanged by the
    /// payload.
    /// </summary>
    static RewardResult Read(RewardResult instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new RewardResult();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new RewardResult();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// Writes six SignData members as fields 1 to 6, each omitted when zero. Only lastTime is
    /// 64-bit; the others are 32-bit integers.
    /// </summary>
    static void Write(SignData instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(SignData)) ThrowUnexpectedSubtype(typeof(SignData), instance.GetType());
      {int val = instance.userId;
                if(val != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.configId;
                if(val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {long val = instance.lastTime;
                // lastTime is written with WriteInt64 and read with ReadInt64. A 32-bit call on
                // either side would not round-trip values outside the int range.
                if(val != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt64(val, dest); }}
                       {int val = instance.signInDay;
                if(val != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.loot;
                if(val != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.ver;
                if(val != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                                }
    /// <summary>
    /// Mirrors the SignData writer field for field. Because zeros are never written, a message with
    /// only field 3 set restores lastTime and leaves the other five members as they were.
    /// </summary>
    static SignData Read(SignData instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.userId = source.ReadInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.configId = source.ReadInt32();
              break;
            }
          
          
          case 3:
            {
              if(instance==null) instance = new SignData();
                                       ProtoReader.NoteObject(instance, source);
              // Must stay ReadInt64 to match the writer's WriteInt64 for field 3.
              instance.lastTime = source.ReadInt64();
              break;
            }
          
          
          case 4:
            {
              if(instance==null) instance = new SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.signInDay = source.ReadInt32();
              break;
            }
          
          
          case 5:
            {
              if(instance==null) instance = new SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.loot = source.ReadInt32();
              break;
            }
          
          
          case 6:
            {
              if(instance==null) instance = new SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.ver = source.ReadInt32();
              break;
            }

          default:
            {
              if(instance==null) instance = new SignData();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new SignData();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    /// <summary>
    /// Encodes TaskStatus using several integer kinds under one varint wire type: id as uint (field
    /// 1), type and val as int (fields 2 and 4), task as short (field 3), and rewardGot as a
    /// boolean (field 5).
    /// </summary>
    static void Write(TaskStatus instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(TaskStatus)) ThrowUnexpectedSubtype(typeof(TaskStatus), instance.GetType());
      {uint val = instance.id;
                if(val != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val, dest); }}
                       {int val = instance.type;
                if(val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {short val = instance.task;
                // task is a short and is written with WriteInt16; Read uses ReadInt16 for field 3
                // so both sides keep the same width.
                if(val != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt16(val, dest); }}
                       {int val = instance.val;
                if(val != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {bool val = instance.rewardGot;
                // rewardGot is sent only when true, so false travels as absence. Reading into a
                // reused instance whose rewardGot is already true leaves it true even though the
                // sender's value was false.
                if(val) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteBoolean(val, dest); }}
                                }
    /// <summary>
    /// Decodes fields 1 to 5 with the same types and numbers the writer uses. Unknown numbers are
    /// skipped and repeated numbers overwrite earlier values.
    /// </summary>
    static TaskStatus Read(TaskStatus instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.id = source.ReadUInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.type = source.ReadInt32();
              break;
            }
          
          
          case 3:
            {
              if(instance==null) instance = new TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              // ReadInt16 here must match the WriteInt16 used for field 3.
              instance.task = source.ReadInt16();
              break;
            }
          
          
          case 4:
            {
              if(instance==null) instance = new TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.val = source.ReadInt32();
              break;
            }
          
          
          case 5:
            {
              if(instance==null) instance = new TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              // Present only when the sender's value was true, since the writer omits false.
              instance.rewardGot = source.ReadBoolean();
              break;
            }

          default:
            {
              if(instance==null) instance = new TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      // Reached with null only for an empty payload, which yields a TaskStatus as constructed,
      // with no member set from the stream.
      if(instance==null) instance = new TaskStatus();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
  }
}
