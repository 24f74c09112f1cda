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

    private static void Write(AcceptFriendRequest a, ProtoBuf.ProtoWriter b)
    {
        if((object) a.GetType() != typeof(AcceptFriendRequest)) ThrowUnexpectedSubtype(typeof(AcceptFriendRequest), a.GetType());
        {
            var x = a.friend;
            // optimized field format: UInt32
            if(x != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteUInt32(x, b);
            }
}
        {
            var x = a.owner;
            // optimized field format: UInt32
            if(x != default(uint))
            {
                ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
                ProtoBuf.ProtoWriter.WriteUInt32(x, b);
            }
}
    }

    private static AcceptFriendRequest Read(AcceptFriendRequest a, ProtoBuf.ProtoReader b)
    {
        int field;
        while((field = b.ReadFieldHeader()) > 0) switch(field)
        {
            case 1:
                {
                    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AcceptFriendRequest(), b);
                    var x = (uint) b.ReadUInt32();
                    a.friend = x;
                }
                break;
            case 2:
                {
                    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AcceptFriendRequest(), b);
                    var x = (uint) b.ReadUInt32();
                    a.owner = x;
                }
                break;
            default:
                if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AcceptFriendRequest(), b);
                b.SkipField();
                break;
        }
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AcceptFriendRequest(), b);
        return a;
    }
  private static void Write(AddFriendRequest a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(AddFriendRequest)) ThrowUnexpectedSubtype(typeof(AddFriendRequest), a.GetType());
    {
      var x = a.id;
      // optimized field format: Int32
      if(x != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32((int) x, b);
      }
}
    {
      var x = a.Owner;
      // optimized field format: UInt32
      if(x != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(x, b);
      }
}
    {
      var x = a.Friend;
      // optimized field format: UInt32
      if(x != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(x, b);
      }
}
  }

  private static AddFriendRequest Read(AddFriendRequest a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AddFriendRequest(), b);
          var x = (int?) b.ReadInt32();
          a.id = x;
        }
        break;
      case 2:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AddFriendRequest(), b);
          var x = (uint) b.ReadUInt32();
          a.Owner = x;
        }
        break;
      case 3:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AddFriendRequest(), b);
          var x = (uint) b.ReadUInt32();
          a.Friend = x;
        }
        break;
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AddFriendRequest(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AddFriendRequest(), b);
    return a;
  }
  private static void Write(AllRewardResult a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(AllRewardResult)) ThrowUnexpectedSubtype(typeof(AllRewardResult), a.GetType());
  }

  private static AllRewardResult Read(AllRewardResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AllRewardResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new AllRewardResult(), b);
    return a;
  }
  private static void Write(ResourceResult a, ProtoBuf.ProtoWriter b)
  {
    if(a is MistInfo)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.String, b);
      var tok = ProtoBuf.ProtoWriter.StartSubItem(null, b);
      Write((MistInfo) a, b);
      ProtoBuf.ProtoWriter.EndSubItem(tok, b);
    }
    else if((object) a.GetType() != typeof(ResourceResult)) ThrowUnexpectedSubtype(typeof(ResourceResult), a.GetType());
    {
      var x = a.Gold;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.Diamond;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.FailType;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
  }

  private static ResourceResult Read(ResourceResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ResourceResult(), b);
        var x = (int) b.ReadInt32();
        a.Gold = x;
      }
      break;
      case 2:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ResourceResult(), b);
        var x = (int) b.ReadInt32();
        a.Diamond = x;
      }
      break;
      case 3:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ResourceResult(), b);
        var x = (int) b.ReadInt32();
        a.FailType = x;
      }
      break;
      case 4:
      {
        if(a != null && !(a is MistInfo))
        {
          var sub = new MistInfo();
          ProtoBuf.ProtoReader.NoteObject(sub, b);
          a = (ResourceResult)ProtoBuf.ProtoReader.Merge(b, a, sub);
        }
        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
        var x = Read((MistInfo) a, b);
        ProtoBuf.ProtoReader.EndSubItem(tok, b);
        a = x;
      }
      break;
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ResourceResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ResourceResult(), b);
    return a;
  }
  private static void Write(MistInfo a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(MistInfo)) ThrowUnexpectedSubtype(typeof(MistInfo), a.GetType());
    {
      var x = a.tasks;
      if(x != null)
      {
        foreach(var y in x)
        {
          ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
          ProtoBuf.ProtoWriter.WriteInt32(y, b);
        }
      }
    }
    {
      var x = a.hp;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.stage;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.level;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
  }

  private static MistInfo Read(MistInfo a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new MistInfo(), b);
        var oldVal = a.tasks;
        var newVal = oldVal;
        if(oldVal == null) oldVal = new List<int>();
        if(b.WireType != WireType.String)
        {
          int fieldNumber = b.FieldNumber;
          do
          {
            var tmpValue = (int) b.ReadInt32();
            oldVal.Add(tmpValue);
          } while (b.TryReadFieldHeader(fieldNumber));
        }
        else
        {
          var tok = ProtoBuf.ProtoReader.StartSubItem(b);
          while(ProtoBuf.ProtoReader.HasSubValue(WireType.Variant, b))
          {
            var tmpValue = (int) b.ReadInt32();
            oldVal.Add(tmpValue);
          }
          ProtoBuf.ProtoReader.EndSubItem(tok, b);
        }
        newVal = (oldVal == newVal) ? null : oldVal;
        if(newVal != null) { a.tasks = newVal;}
      }
      break;
      case 2:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new MistInfo(), b);
        var x = (int) b.ReadInt32();
        a.hp = x;
      }
      break;
      case 3:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new MistInfo(), b);
        var x = (int) b.ReadInt32();
        a.stage = x;
      }
      break;
      case 4:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new MistInfo(), b);
        var x = (int) b.ReadInt32();
        a.level = x;
      }
      break;
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new MistInfo(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new MistInfo(), b);
    return a;
  }
  private static void Write(BountyPVPResult a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(BountyPVPResult)) ThrowUnexpectedSubtype(typeof(BountyPVPResult), a.GetType());
  }

  private static BountyPVPResult Read(BountyPVPResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new BountyPVPResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new BountyPVPResult(), b);
    return a;
  }
  private static void Write(CommonResult a, ProtoBuf.ProtoWriter b)
  {
    if(a is StaminaResult)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.String, b);
      var tok = ProtoBuf.ProtoWriter.StartSubItem(null, b);
      Write((StaminaResult) a, b);
      ProtoBuf.ProtoWriter.EndSubItem(tok, b);
    }
    else if((object) a.GetType() != typeof(CommonResult)) ThrowUnexpectedSubtype(typeof(CommonResult), a.GetType());
    {
      var x = a.Success;
      // optimized field format: Boolean
      if(x != default(bool))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(x, b);
      }
}
    {
      var x = a.Message;
      // optimized field format: String
      if(x != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(x, b);
      }
}
  }

  private static CommonResult Read(CommonResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CommonResult(), b);
        var x = (bool) b.ReadBoolean();
        a.Success = x;
      }
      break;
      case 2:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CommonResult(), b);
        var x = (string) b.ReadString();
        if(x != null) a.Message = x;
      }
      break;
      case 3:
      {
        if(a != null && !(a is StaminaResult))
        {
          var sub = new StaminaResult();
          ProtoBuf.ProtoReader.NoteObject(sub, b);
          a = (CommonResult)ProtoBuf.ProtoReader.Merge(b, a, sub);
        }
        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
        var x = Read((StaminaResult) a, b);
        ProtoBuf.ProtoReader.EndSubItem(tok, b);
        a = x;
      }
      break;
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CommonResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CommonResult(), b);
    return a;
  }
  private static void Write(StaminaResult a, ProtoBuf.ProtoWriter b)
  {
    if(a is ResourceResult)
    {
      ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.String, b);
      var tok = ProtoBuf.ProtoWriter.StartSubItem(null, b);
      Write((ResourceResult) a, b);
      ProtoBuf.ProtoWriter.EndSubItem(tok, b);
    }
    else if((object) a.GetType() != typeof(StaminaResult)) ThrowUnexpectedSubtype(typeof(StaminaResult), a.GetType());
    {
      var x = a.Stamia;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
  }

  private static StaminaResult Read(StaminaResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
      {
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new StaminaResult(), b);
        var x = (int) b.ReadInt32();
        a.Stamia = x;
      }
      break;
      case 2:
      {
        if(a != null && !(a is ResourceResult))
        {
          var sub = new ResourceResult();
          ProtoBuf.ProtoReader.NoteObject(sub, b);
          a = (StaminaResult)ProtoBuf.ProtoReader.Merge(b, a, sub);
        }
        var tok = ProtoBuf.ProtoReader.StartSubItem(b);
        var x = Read((ResourceResult) a, b);
        ProtoBuf.ProtoReader.EndSubItem(tok, b);
        a = x;
      }
      break;
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new StaminaResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new StaminaResult(), b);
    return a;
  }
  private static void Write(ChargeResult a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(ChargeResult)) ThrowUnexpectedSubtype(typeof(ChargeResult), a.GetType());
    {
      var x = a.userid;
      // optimized field format: UInt32
      if(x != default(uint))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteUInt32(x, b);
      }
}
    {
      var x = a.charge;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.success;
      // optimized field format: Boolean
      if(x != default(bool))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteBoolean(x, b);
      }
}
    {
      var x = a.message;
      // optimized field format: String
      if(x != null)
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(5, WireType.String, b);
        ProtoBuf.ProtoWriter.WriteString(x, b);
      }
}
    {
      var x = a.order;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(7, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.price;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(8, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
  }

  private static ChargeResult Read(ChargeResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
          var x = (uint) b.ReadUInt32();
          a.userid = x;
        }
        break;
      case 3:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
          var x = (int) b.ReadInt32();
          a.charge = x;
        }
        break;
      case 4:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
          var x = (bool) b.ReadBoolean();
          a.success = x;
        }
        break;
      case 5:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
          var x = (string) b.ReadString();
          if(x != null) a.message = x;
        }
        break;
      case 7:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
          var x = (int) b.ReadInt32();
          a.order = x;
        }
        break;
      case 8:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
          var x = (int) b.ReadInt32();
          a.price = x;
        }
        break;
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new ChargeResult(), b);
    return a;
  }
  private static void Write(CheckInData a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(CheckInData)) ThrowUnexpectedSubtype(typeof(CheckInData), a.GetType());
    {
      var x = a.last;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(1, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.checkin;
      // optimized field format: Int16
      if(x != default(short))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(2, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt16(x, b);
      }
}
    {
      var x = a.ver;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(3, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
    {
      var x = a.weekDaysStr;
      // optimized field format: Int32
      if(x != default(int))
      {
        ProtoBuf.ProtoWriter.WriteFieldHeader(4, WireType.Variant, b);
        ProtoBuf.ProtoWriter.WriteInt32(x, b);
      }
}
  }

  private static CheckInData Read(CheckInData a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      case 1:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CheckInData(), b);
          var x = (int) b.ReadInt32();
          a.last = x;
        }
        break;
      case 2:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CheckInData(), b);
          var x = (short) b.ReadInt16();
          a.checkin = x;
        }
        break;
      case 3:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CheckInData(), b);
          var x = (int) b.ReadInt32();
          a.ver = x;
        }
        break;
      case 4:
        {
          if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CheckInData(), b);
          var x = (int) b.ReadInt32();
          a.weekDaysStr = x;
        }
        break;
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CheckInData(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new CheckInData(), b);
    return a;
  }
  private static void Write(DailyTaskPurchaseResult a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(DailyTaskPurchaseResult)) ThrowUnexpectedSubtype(typeof(DailyTaskPurchaseResult), a.GetType());
  }

  private static DailyTaskPurchaseResult Read(DailyTaskPurchaseResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new DailyTaskPurchaseResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new DailyTaskPurchaseResult(), b);
    return a;
  }
  private static void Write(DustResult a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(DustResult)) ThrowUnexpectedSubtype(typeof(DustResult), a.GetType());
  }

  private static DustResult Read(DustResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new DustResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new DustResult(), b);
    return a;
  }
  private static void Write(EnergyResult a, ProtoBuf.ProtoWriter b)
  {
    if((object) a.GetType() != typeof(EnergyResult)) ThrowUnexpectedSubtype(typeof(EnergyResult), a.GetType());
  }

  private static EnergyResult Read(EnergyResult a, ProtoBuf.ProtoReader b)
  {
    int field;
    while((field = b.ReadFieldHeader()) > 0) switch(field)
    {
      default:
        if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new EnergyResult(), b);
        b.SkipField();
        break;
    }
    if((object) a == null) ProtoBuf.ProtoReader.NoteObject(a = new EnergyResult(), b);
    return a;
  }
}

}
