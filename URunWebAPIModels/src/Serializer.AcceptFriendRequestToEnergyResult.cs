/*
 * Converts a set of request and result message objects to and from the protocol buffers wire
 * format through protobuf-net's ProtoWriter and ProtoReader, with one Write and one Read overload
 * per type. Each Write puts a field number and wire type before each value and mostly leaves out
 * default values. Each Read loops over field headers, creates its object when the first field
 * arrives and skips numbers it does not know. CommonResult, StaminaResult, ResourceResult and
 * MistInfo form an inheritance chain in which the derived part travels as a nested sub-message
 * inside its base message, so their overloads call one another down the chain. Five result types
 * carry no fields at all.
 */
namespace URunWebAPI.Models
{
  using global::System;
  using global::System.Collections;
  using global::System.Collections.Generic;
  using global::ProtoBuf;
  using global::ProtoBuf.Meta;

public sealed partial class Serializer : global::ProtoBuf.Meta.TypeModel
{
    private static readonly Dictionary<Type, int> knownTypes;

    /// <summary>
    /// Writes friend as field 1 and owner as field 2, both as varints; a zero value is left off the
    /// wire entirely.
    /// </summary>
    private static void Write(AcceptFriendRequest instance, ProtoBuf.ProtoWriter dest)
    {
        // Compares exact runtime types rather than assignability, so any subclass of
        // AcceptFriendRequest goes to ThrowUnexpectedSubtype instead of being written with only
        // these fields.
        if(instance.GetType() != typeof(AcceptFriendRequest)) ThrowUnexpectedSubtype(typeof(AcceptFriendRequest), instance.GetType());
        {
            var x = instance.friend;
            // optimized field format: UInt32
            if(x != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(x, dest);
            }
}
        {
            var x = instance.owner;
            // optimized field format: UInt32
            if(x != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
                ProtoBuf.ProtoWriter.WriteUInt32(x, dest);
            }
}
    }

    /// <summary>
    /// Reads headers until ReadFieldHeader returns zero, which marks the end of the message or of
    /// the current sub-item. The instance argument may be null: the object is created when the
    /// first field arrives and registered with NoteObject before any value is stored. A message
    /// with no fields still yields a new object from the check after the loop. Passing an existing
    /// object merges the incoming fields into it.
    /// </summary>
    private static AcceptFriendRequest Read(AcceptFriendRequest instance, ProtoBuf.ProtoReader source)
    {
        int field;
        while((field = source.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                {
                    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AcceptFriendRequest(), source);
                    instance.friend = source.ReadUInt32();
                }
                break;
            case 2:
                {
                    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AcceptFriendRequest(), source);
                    instance.owner = source.ReadUInt32();
                }
                break;
            // Unknown field numbers are consumed with SkipField so the following headers stay
            // aligned; the object is still created, so the result is never null.
            default:
                if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AcceptFriendRequest(), source);
                source.SkipField();
                break;
        }
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AcceptFriendRequest(), source);
        return instance;
    }
  /// <summary>
  /// Writes id as field 1, Owner as field 2 and Friend as field 3.
  /// </summary>
  private static void Write(AddFriendRequest instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(AddFriendRequest)) ThrowUnexpectedSubtype(typeof(AddFriendRequest), instance.GetType());
    {
      // id is checked against null rather than zero, so an id holding 0 is still written, unlike
      // Owner and Friend below; it is cast to int for the varint.
      var x = instance.id;
      // optimized field format: Int32
      if(x != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32((int) x, dest);
      }
}
    {
      var x = instance.Owner;
      // optimized field format: UInt32
      if(x != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(x, dest);
      }
}
    {
      var x = instance.Friend;
      // optimized field format: UInt32
      if(x != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(x, dest);
      }
}
  }

  /// <summary>
  /// Follows the same lazy-create loop, with field numbers matching the Write above: 1 to id, 2 to
  /// Owner, 3 to Friend.
  /// </summary>
  private static AddFriendRequest Read(AddFriendRequest instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AddFriendRequest(), source);
          instance.id = source.ReadInt32();
        }
        break;
      case 2:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AddFriendRequest(), source);
          instance.Owner = source.ReadUInt32();
        }
        break;
      case 3:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AddFriendRequest(), source);
          instance.Friend = source.ReadUInt32();
        }
        break;
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AddFriendRequest(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AddFriendRequest(), source);
    return instance;
  }
  /// <summary>
  /// Only the type check runs, so an AllRewardResult goes on the wire as an empty message.
  /// </summary>
  private static void Write(AllRewardResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(AllRewardResult)) ThrowUnexpectedSubtype(typeof(AllRewardResult), instance.GetType());
  }

  /// <summary>
  /// Every field is skipped, so the only effect is to return the given object or a fresh one.
  /// </summary>
  private static AllRewardResult Read(AllRewardResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AllRewardResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new AllRewardResult(), source);
    return instance;
  }
  /// <summary>
  /// When the object is a MistInfo, its own fields are written first as a length-delimited
  /// sub-message under field 4. The field blocks after the if/else are separate statements, so
  /// Gold, Diamond and FailType are then written at this level in both cases.
  /// </summary>
  private static void Write(ResourceResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance is MistInfo)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, dest);
      // StartSubItem returns a token that EndSubItem needs to close the length prefix; the two
      // calls must pair around the nested Write.
      var tok = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
      Write((MistInfo) instance, dest);
      ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
    }
    else if(instance.GetType() != typeof(ResourceResult)) ThrowUnexpectedSubtype(typeof(ResourceResult), instance.GetType());
    {
      var x = instance.Gold;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      var x = instance.Diamond;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      var x = instance.FailType;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
  }

  /// <summary>
  /// Reads Gold, Diamond and FailType as fields 1 to 3 and turns the result into a MistInfo when
  /// field 4 appears.
  /// </summary>
  private static ResourceResult Read(ResourceResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ResourceResult(), source);
        instance.Gold = source.ReadInt32();
      }
      break;
      case 2:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ResourceResult(), source);
        instance.Diamond = source.ReadInt32();
      }
      break;
      case 3:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ResourceResult(), source);
        instance.FailType = source.ReadInt32();
      }
      break;
      // Field 4 holds MistInfo data. Write puts it before the base fields, so usually instance is
      // still null here, the cast yields null and Read(MistInfo) builds the object. If base fields
      // came first, a plain ResourceResult already exists, so a MistInfo is created, registered
      // and filled from it through Merge before the nested read continues on it.
      case 4:
      {
        if(instance != null && !(instance is MistInfo))
        {
          var sub = new MistInfo();
          ProtoBuf.ProtoReader.NoteObject(sub, source);
          instance = (ResourceResult)ProtoBuf.ProtoReader.Merge(source, instance, sub);
        }
        var tok = ProtoBuf.ProtoReader.StartSubItem(source);
        var x = Read((MistInfo) instance, source);
        ProtoBuf.ProtoReader.EndSubItem(tok, source);
        // The returned object replaces instance, so base fields read later land on the MistInfo
        // and the caller receives the derived type.
        instance = x;
      }
      break;
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ResourceResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ResourceResult(), source);
    return instance;
  }
  /// <summary>
  /// Writes tasks as field 1 and hp, stage and level as fields 2 to 4; the three ints are omitted
  /// when zero.
  /// </summary>
  private static void Write(MistInfo instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(MistInfo)) ThrowUnexpectedSubtype(typeof(MistInfo), instance.GetType());
    {
      var x = instance.tasks;
      // A null tasks list writes nothing. Each element gets its own field-1 header rather than one
      // packed block, and entries skip the default check, so a list [4, 0, 9] produces three
      // field-1 varints, the zero included.
      if(x != null)
      {
        foreach(var y in x)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
          ProtoBuf.ProtoWriter.WriteInt32(y, dest);
        }
      }
    }
    {
      var x = instance.hp;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      var x = instance.stage;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      var x = instance.level;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
  }

  private static MistInfo Read(MistInfo instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new MistInfo(), source);
        // oldVal and newVal start as the same reference. If tasks was null, a new list replaces
        // oldVal, and the comparison afterwards assigns it to tasks only in that case. An existing
        // list is appended to in place, so reading 3 into an object whose tasks is [1, 2] gives
        // [1, 2, 3].
        var oldVal = instance.tasks;
        var newVal = oldVal;
        if(oldVal == null) oldVal = new List<int>();
        // Accepts both encodings. One is separate varint fields, read as a run while
        // TryReadFieldHeader keeps finding the same field number. The other is a packed
        // length-delimited block, read until HasSubValue finds no more varints in the sub-item.
        if(source.WireType != WireType.String)
        {
          int fieldNumber = source.FieldNumber;
          do
          {
            oldVal.Add(source.ReadInt32());
          } while (source.TryReadFieldHeader(fieldNumber));
        }
        else
        {
          var tok = ProtoBuf.ProtoReader.StartSubItem(source);
          while(ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, source))
          {
            oldVal.Add(source.ReadInt32());
          }
          ProtoBuf.ProtoReader.EndSubItem(tok, source);
        }
        newVal = (oldVal == newVal) ? null : oldVal;
        if(newVal != null) { instance.tasks = newVal;}
      }
      break;
      case 2:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new MistInfo(), source);
        instance.hp = source.ReadInt32();
      }
      break;
      case 3:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new MistInfo(), source);
        instance.stage = source.ReadInt32();
      }
      break;
      case 4:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new MistInfo(), source);
        instance.level = source.ReadInt32();
      }
      break;
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new MistInfo(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new MistInfo(), source);
    return instance;
  }
  /// <summary>
  /// Only the type check runs; a BountyPVPResult is written as an empty message.
  /// </summary>
  private static void Write(BountyPVPResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(BountyPVPResult)) ThrowUnexpectedSubtype(typeof(BountyPVPResult), instance.GetType());
  }

  /// <summary>
  /// Skips every field and returns the given or a new BountyPVPResult.
  /// </summary>
  private static BountyPVPResult Read(BountyPVPResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new BountyPVPResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new BountyPVPResult(), source);
    return instance;
  }
  /// <summary>
  /// Top of the chain. For a MistInfo with Success true, Stamia 5, Gold 10 and hp 3, the output
  /// nests as field 3 { field 2 { field 4 { field 2 = 3 }, field 1 = 10 }, field 1 = 5 }, field 1 =
  /// true. Each level writes its derived part first and then its own fields.
  /// </summary>
  private static void Write(CommonResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance is StaminaResult)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, dest);
      var tok = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
      Write((StaminaResult) instance, dest);
      ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
    }
    else if(instance.GetType() != typeof(CommonResult)) ThrowUnexpectedSubtype(typeof(CommonResult), instance.GetType());
    {
      var x = instance.Success;
      // optimized field format: Boolean
      if(x != default(bool))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(x, dest);
      }
}
    {
      // The null check, not a default check, decides here, so any non-null Message is written.
      var x = instance.Message;
      // optimized field format: String
      if(x != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(x, dest);
      }
}
  }

  /// <summary>
  /// Reads Success and Message as fields 1 and 2; field 3 switches the result to the StaminaResult
  /// branch of the chain.
  /// </summary>
  private static CommonResult Read(CommonResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CommonResult(), source);
        instance.Success = source.ReadBoolean();
      }
      break;
      case 2:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CommonResult(), source);
        // A null result from ReadString leaves the existing Message untouched.
        var x = (string) source.ReadString();
        if(x != null) instance.Message = x;
      }
      break;
      case 3:
      {
        // Same pattern as in Read(ResourceResult). Read(StaminaResult) handles field 2 in turn,
        // and Read(ResourceResult) handles field 4, so a nested MistInfo is resolved three levels
        // down. The derived object comes back up through each instance = x.
        if(instance != null && !(instance is StaminaResult))
        {
          var sub = new StaminaResult();
          ProtoBuf.ProtoReader.NoteObject(sub, source);
          instance = (CommonResult)ProtoBuf.ProtoReader.Merge(source, instance, sub);
        }
        var tok = ProtoBuf.ProtoReader.StartSubItem(source);
        var x = Read((StaminaResult) instance, source);
        ProtoBuf.ProtoReader.EndSubItem(tok, source);
        instance = x;
      }
      break;
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CommonResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CommonResult(), source);
    return instance;
  }
  /// <summary>
  /// Middle of the chain: a ResourceResult, and therefore also a MistInfo, is nested under field 2
  /// before Stamia is written as field 1.
  /// </summary>
  private static void Write(StaminaResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance is ResourceResult)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, dest);
      var tok = ProtoBuf.ProtoWriter.StartSubItem(null, dest);
      Write((ResourceResult) instance, dest);
      ProtoBuf.ProtoWriter.EndSubItem(tok, dest);
    }
    else if(instance.GetType() != typeof(StaminaResult)) ThrowUnexpectedSubtype(typeof(StaminaResult), instance.GetType());
    {
      var x = instance.Stamia;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
  }

  /// <summary>
  /// Reads Stamia as field 1. Field 2 upgrades the object to ResourceResult, using the same Merge
  /// step as the other levels when Stamia arrived first.
  /// </summary>
  private static StaminaResult Read(StaminaResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new StaminaResult(), source);
        instance.Stamia = source.ReadInt32();
      }
      break;
      case 2:
      {
        if(instance != null && !(instance is ResourceResult))
        {
          var sub = new ResourceResult();
          ProtoBuf.ProtoReader.NoteObject(sub, source);
          instance = (StaminaResult)ProtoBuf.ProtoReader.Merge(source, instance, sub);
        }
        var tok = ProtoBuf.ProtoReader.StartSubItem(source);
        var x = Read((ResourceResult) instance, source);
        ProtoBuf.ProtoReader.EndSubItem(tok, source);
        instance = x;
      }
      break;
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new StaminaResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new StaminaResult(), source);
    return instance;
  }
  /// <summary>
  /// Uses field numbers 1, 3, 4, 5, 7 and 8. Numbers 2 and 6 have no member here, so Read sends
  /// them to SkipField.
  /// </summary>
  private static void Write(ChargeResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(ChargeResult)) ThrowUnexpectedSubtype(typeof(ChargeResult), instance.GetType());
    {
      var x = instance.userid;
      // optimized field format: UInt32
      if(x != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteUInt32(x, dest);
      }
}
    {
      var x = instance.charge;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      // success is written only when true; false is left off and is not restored by Read.
      var x = instance.success;
      // optimized field format: Boolean
      if(x != default(bool))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteBoolean(x, dest);
      }
}
    {
      // message is written whenever it is not null, and Read only overwrites it with a non-null
      // string.
      var x = instance.message;
      // optimized field format: String
      if(x != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, dest);
        ProtoBuf.ProtoWriter.WriteString(x, dest);
      }
}
    {
      var x = instance.order;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      var x = instance.price;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
  }

  /// <summary>
  /// Maps each field number back to the member that Write used for it, creating the object on the
  /// first field.
  /// </summary>
  private static ChargeResult Read(ChargeResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
          instance.userid = source.ReadUInt32();
        }
        break;
      case 3:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
          instance.charge = source.ReadInt32();
        }
        break;
      case 4:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
          instance.success = source.ReadBoolean();
        }
        break;
      case 5:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
          var x = (string) source.ReadString();
          if(x != null) instance.message = x;
        }
        break;
      case 7:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
          instance.order = source.ReadInt32();
        }
        break;
      case 8:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
          instance.price = source.ReadInt32();
        }
        break;
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new ChargeResult(), source);
    return instance;
  }
  /// <summary>
  /// Writes last, checkin, ver and weekDaysStr as fields 1 to 4. checkin is a short but still goes
  /// out as a varint like the others, and weekDaysStr holds an int here. Zero values are omitted.
  /// </summary>
  private static void Write(CheckInData instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(CheckInData)) ThrowUnexpectedSubtype(typeof(CheckInData), instance.GetType());
    {
      var x = instance.last;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      var x = instance.checkin;
      // optimized field format: Int16
      if(x != default(short))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt16(x, dest);
      }
}
    {
      var x = instance.ver;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
    {
      var x = instance.weekDaysStr;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest);
        ProtoBuf.ProtoWriter.WriteInt32(x, dest);
      }
}
  }

  /// <summary>
  /// Reads the four CheckInData fields, skipping any other numbers.
  /// </summary>
  private static CheckInData Read(CheckInData instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CheckInData(), source);
          instance.last = source.ReadInt32();
        }
        break;
      case 2:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CheckInData(), source);
          // checkin is read back with ReadInt16 to match the Int16 write.
          instance.checkin = source.ReadInt16();
        }
        break;
      case 3:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CheckInData(), source);
          instance.ver = source.ReadInt32();
        }
        break;
      case 4:
        {
          if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CheckInData(), source);
          instance.weekDaysStr = source.ReadInt32();
        }
        break;
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CheckInData(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new CheckInData(), source);
    return instance;
  }
  /// <summary>
  /// Only the type check runs; DailyTaskPurchaseResult has no fields on the wire.
  /// </summary>
  private static void Write(DailyTaskPurchaseResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(DailyTaskPurchaseResult)) ThrowUnexpectedSubtype(typeof(DailyTaskPurchaseResult), instance.GetType());
  }

  /// <summary>
  /// Skips every field and returns the given or a new DailyTaskPurchaseResult.
  /// </summary>
  private static DailyTaskPurchaseResult Read(DailyTaskPurchaseResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new DailyTaskPurchaseResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new DailyTaskPurchaseResult(), source);
    return instance;
  }
  /// <summary>
  /// Only the type check runs; a DustResult is written as an empty message.
  /// </summary>
  private static void Write(DustResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(DustResult)) ThrowUnexpectedSubtype(typeof(DustResult), instance.GetType());
  }

  /// <summary>
  /// Skips every field and returns the given or a new DustResult.
  /// </summary>
  private static DustResult Read(DustResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new DustResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new DustResult(), source);
    return instance;
  }
  /// <summary>
  /// Only the type check runs; an EnergyResult is written as an empty message.
  /// </summary>
  private static void Write(EnergyResult instance, ProtoBuf.ProtoWriter dest)
  {
    if(instance.GetType() != typeof(EnergyResult)) ThrowUnexpectedSubtype(typeof(EnergyResult), instance.GetType());
  }

  /// <summary>
  /// Skips every field and returns the given or a new EnergyResult, so an empty stream still yields
  /// an object.
  /// </summary>
  private static EnergyResult Read(EnergyResult instance, ProtoBuf.ProtoReader source)
  {
    int field;
    while((field = source.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new EnergyResult(), source);
        source.SkipField();
        break;
    }
    if(instance == null) ProtoBuf.ProtoReader.NoteObject(instance = new EnergyResult(), source);
    return instance;
  }
}

}
