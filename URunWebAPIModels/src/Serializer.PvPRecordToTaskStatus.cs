namespace URunWebAPI.Models
{
  using ProtoBuf;
  using ProtoBuf.Meta;
  using URunProto = global::URunWebAPI.Models;

  public sealed partial class Serializer : TypeModel {
    static URunProto.PvPRecord Read(URunProto.PvPRecord instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.heroCfg = source.ReadInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.rank = source.ReadInt32();
              break;
            }
          
          
          case 3:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.rankWin = source.ReadInt32();
              break;
            }
          
          
          case 4:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.gold = source.ReadInt32();
              break;
            }
          
          
          case 5:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.goldWin = source.ReadInt32();
              break;
            }
          
          
          case 6:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.brawl = source.ReadInt32();
              break;
            }
          
          
          case 7:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.brawlWin = source.ReadInt32();
              break;
            }
          
          
          case 8:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.black = source.ReadInt32();
              break;
            }
          
          
          case 9:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.sumVictoryCoin = source.ReadInt32();
              break;
            }
          
          
          case 10:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.MonthlyRank = source.ReadInt32();
              break;
            }
          
          
          case 11:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              instance.MonthlyRankWin = source.ReadInt32();
              break;
            }

          default:
            {
              if(instance==null) instance = new URunProto.PvPRecord();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new URunProto.PvPRecord();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.PVPResourceResult instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.PVPResourceResult)) ThrowUnexpectedSubtype(typeof(URunProto.PVPResourceResult), instance.GetType());
    }
    static URunProto.PVPResourceResult Read(URunProto.PVPResourceResult instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new URunProto.PVPResourceResult();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new URunProto.PVPResourceResult();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.RankPVPResult instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.RankPVPResult)) ThrowUnexpectedSubtype(typeof(URunProto.RankPVPResult), instance.GetType());
    }
    static URunProto.RankPVPResult Read(URunProto.RankPVPResult instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new URunProto.RankPVPResult();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new URunProto.RankPVPResult();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.RankReward instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.RankReward)) ThrowUnexpectedSubtype(typeof(URunProto.RankReward), instance.GetType());
    }
    static URunProto.RankReward Read(URunProto.RankReward instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new URunProto.RankReward();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new URunProto.RankReward();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.RankTaskStatus instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.RankTaskStatus)) ThrowUnexpectedSubtype(typeof(URunProto.RankTaskStatus), instance.GetType());
      {int val = instance.order;
                if(val != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.val;
                if(val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                                }
    static URunProto.RankTaskStatus Read(URunProto.RankTaskStatus instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new URunProto.RankTaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.order = source.ReadInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new URunProto.RankTaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.val = source.ReadInt32();
              break;
            }

          default:
            {
              if(instance==null) instance = new URunProto.RankTaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new URunProto.RankTaskStatus();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.RemoveFriendRequest instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.RemoveFriendRequest)) ThrowUnexpectedSubtype(typeof(URunProto.RemoveFriendRequest), instance.GetType());
      {uint val = instance.friend;
                if(val != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val, dest); }}
                       {uint val = instance.owner;
                if(val != 0u) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteUInt32(val, dest); }}
                                }
    static URunProto.RemoveFriendRequest Read(URunProto.RemoveFriendRequest instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new URunProto.RemoveFriendRequest();
                                       ProtoReader.NoteObject(instance, source);
              instance.@friend = source.ReadUInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new URunProto.RemoveFriendRequest();
                                       ProtoReader.NoteObject(instance, source);
              instance.owner = source.ReadUInt32();
              break;
            }

          default:
            {
              if(instance==null) instance = new URunProto.RemoveFriendRequest();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new URunProto.RemoveFriendRequest();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.RewardResult instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.RewardResult)) ThrowUnexpectedSubtype(typeof(URunProto.RewardResult), instance.GetType());
    }
    static URunProto.RewardResult Read(URunProto.RewardResult instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        {
          if(instance==null) instance = new URunProto.RewardResult();
                                   ProtoReader.NoteObject(instance, source);
          source.SkipField();
        }
      }
      if(instance==null) instance = new URunProto.RewardResult();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.SignData instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.SignData)) ThrowUnexpectedSubtype(typeof(URunProto.SignData), instance.GetType());
      {int val = instance.userId;
                if(val != 0) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.configId;
                if(val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {long val = instance.lastTime;
                if(val != 0L) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt64(val, dest); }}
                       {int val = instance.signInDay;
                if(val != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.loot;
                if(val != 0) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {int val = instance.ver;
                if(val != 0) { ProtoWriter.WriteFieldHeader(6, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                                }
    static URunProto.SignData Read(URunProto.SignData instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new URunProto.SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.userId = source.ReadInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new URunProto.SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.configId = source.ReadInt32();
              break;
            }
          
          
          case 3:
            {
              if(instance==null) instance = new URunProto.SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.lastTime = source.ReadInt64();
              break;
            }
          
          
          case 4:
            {
              if(instance==null) instance = new URunProto.SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.signInDay = source.ReadInt32();
              break;
            }
          
          
          case 5:
            {
              if(instance==null) instance = new URunProto.SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.loot = source.ReadInt32();
              break;
            }
          
          
          case 6:
            {
              if(instance==null) instance = new URunProto.SignData();
                                       ProtoReader.NoteObject(instance, source);
              instance.ver = source.ReadInt32();
              break;
            }

          default:
            {
              if(instance==null) instance = new URunProto.SignData();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new URunProto.SignData();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
    static void Write(URunProto.TaskStatus instance, ProtoWriter dest) {
      if(instance.GetType() != typeof(URunProto.TaskStatus)) ThrowUnexpectedSubtype(typeof(URunProto.TaskStatus), instance.GetType());
      {uint val = instance.id;
                if(val != 0u) { ProtoWriter.WriteFieldHeader(1, WireType.Variant, dest); ProtoWriter.WriteUInt32(val, dest); }}
                       {int val = instance.type;
                if(val != 0) { ProtoWriter.WriteFieldHeader(2, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {short val = instance.task;
                if(val != 0) { ProtoWriter.WriteFieldHeader(3, WireType.Variant, dest); ProtoWriter.WriteInt16(val, dest); }}
                       {int val = instance.val;
                if(val != 0) { ProtoWriter.WriteFieldHeader(4, WireType.Variant, dest); ProtoWriter.WriteInt32(val, dest); }}
                       {bool val = instance.rewardGot;
                if(val) { ProtoWriter.WriteFieldHeader(5, WireType.Variant, dest); ProtoWriter.WriteBoolean(val, dest); }}
                                }
    static URunProto.TaskStatus Read(URunProto.TaskStatus instance, ProtoReader source) {
      int fieldNumber;
      while((fieldNumber = source.ReadFieldHeader()) > 0) {
        switch(fieldNumber) {
          case 1:
            {
              if(instance==null) instance = new URunProto.TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.id = source.ReadUInt32();
              break;
            }
          
          
          case 2:
            {
              if(instance==null) instance = new URunProto.TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.type = source.ReadInt32();
              break;
            }
          
          
          case 3:
            {
              if(instance==null) instance = new URunProto.TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.task = source.ReadInt16();
              break;
            }
          
          
          case 4:
            {
              if(instance==null) instance = new URunProto.TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.val = source.ReadInt32();
              break;
            }
          
          
          case 5:
            {
              if(instance==null) instance = new URunProto.TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              instance.rewardGot = source.ReadBoolean();
              break;
            }

          default:
            {
              if(instance==null) instance = new URunProto.TaskStatus();
                                       ProtoReader.NoteObject(instance, source);
              source.SkipField();
              break;
            } 
        }
      }
      if(instance==null) instance = new URunProto.TaskStatus();
                               ProtoReader.NoteObject(instance, source);
      return instance;
    }
  }
}
