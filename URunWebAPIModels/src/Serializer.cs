/*
 * Routes protobuf-net serialization for sixty model types. Each type gets an integer key, and a
 * type-specific Write or Read routine is chosen by that key. GetKeyImpl turns a Type into its key,
 * and the TypeModel base then calls Serialize or Deserialize with it. The keys in knownTypes and
 * the case labels of both switches have to agree. A key with no case is written as nothing and
 * read as null. The WeekCheckData routines show the field-level wire layout used.
 */
using System;
using System.Collections.Generic;
using ProtoBuf;
using ProtoBuf.Meta;

namespace URunWebAPI.Models {
    public sealed partial class Serializer : TypeModel {
        /// <summary>
        /// Runs once before the class is first used and fills knownTypes with consecutive keys 0 to
        /// 59, one per type. Changing a key means changing the same case label in both switches.
        /// </summary>
        static Serializer() {
            knownTypes = new Dictionary<Type, int> {
                { typeof(AcceptFriendRequest), 0 },
                { typeof(AddFriendRequest), 1 },
                { typeof(AllRewardResult), 2 },
                { typeof(BountyPVPResult), 3 },
                { typeof(ChargeResult), 4 },
                { typeof(CheckInData), 5 },
                { typeof(CommonResult), 6 },
                { typeof(DailyTaskPurchaseResult), 7 },
                { typeof(DustResult), 8 },
                { typeof(EnergyResult), 9 },
                { typeof(EquipData), 10 },
                { typeof(EquipResult), 11 },
                { typeof(FarmResttimes), 12 },
                { typeof(FarmResult), 13 },
                { typeof(FriendData), 14 },
                { typeof(FriendHeroPetInfo), 15 },
                { typeof(FriendMessage), 16 },
                { typeof(FriendRelation), 17 },
                { typeof(GroupRankReward), 18 },
                { typeof(GrowthTaskCompleteResult), 19 },
                { typeof(HeroData), 20 },
                { typeof(HeroEvoResult), 21 },
                { typeof(HeroUpgradeResult), 22 },
                { typeof(ItemData), 23 },
                { typeof(LevelCompleteResult), 24 },
                { typeof(LevelData), 25 },
                { typeof(LevelFarm), 26 },
                { typeof(LevelStartResult), 27 },
                { typeof(LimitBox), 28 },
                { typeof(LoginPacket), 29 },
                { typeof(LoginResult), 30 },
                { typeof(LoginResultProto), 31 },
                { typeof(LogRewardResult), 32 },
                { typeof(LotteryBoxData), 33 },
                { typeof(LotteryGroupGetData), 34 },
                { typeof(LotteryRewardResult), 35 },
                { typeof(MailListData), 36 },
                { typeof(MistInfo), 37 },
                { typeof(MistReward), 38 },
                { typeof(OrderData), 39 },
                { typeof(PetData), 40 },
                { typeof(PetEvoResult), 41 },
                { typeof(PetUpgradeResult), 42 },
                { typeof(PropData), 43 },
                { typeof(PropEvoResult), 44 },
                { typeof(PVELevelUnlockResult), 45 },
                { typeof(PVPGroupInfo), 46 },
                { typeof(PvPRecord), 47 },
                { typeof(PVPResourceResult), 48 },
                { typeof(RankPVPResult), 49 },
                { typeof(RankReward), 50 },
                { typeof(RankTaskStatus), 51 },
                { typeof(RemoveFriendRequest), 52 },
                { typeof(ResourceResult), 53 },
                { typeof(RewardResult), 54 },
                { typeof(SignData), 55 },
                { typeof(StaminaResult), 56 },
                { typeof(TaskStatus), 57 },
                { typeof(UserData), 58 },
                { typeof(WeekCheckData), 59 },
            };
        }

        /// <summary>
        /// protobuf-net calls this to ask whether the model handles a type; -1 means it does not.
        /// The lookup is an exact Type match, so an unlisted subclass gets -1 and not its base's
        /// key.
        /// </summary>
        protected override int GetKeyImpl(Type key) {
            int k;
            return knownTypes.TryGetValue(key, out k) ? k : -1;
        }

        // a sub-type is written and read through the root of its ProtoInclude chain
        protected override void Serialize(int key, object value, ProtoWriter dest) {
            // Each case casts value to the type under that key and calls its Write overload, e.g.
            // key 58 casts to UserData. A key with no case falls through and writes nothing.
            switch (key) {
                case 0: Write((AcceptFriendRequest)value, dest); return;
                case 1: Write((AddFriendRequest)value, dest); return;
                case 2: Write((AllRewardResult)value, dest); return;
                case 3: Write((BountyPVPResult)value, dest); return;
                case 4: Write((ChargeResult)value, dest); return;
                case 5: Write((CheckInData)value, dest); return;
                case 6: Write((CommonResult)value, dest); return;
                case 7: Write((DailyTaskPurchaseResult)value, dest); return;
                case 8: Write((DustResult)value, dest); return;
                case 9: Write((EnergyResult)value, dest); return;
                case 10: Write((EquipData)value, dest); return;
                case 11: Write((EquipResult)value, dest); return;
                case 12: Write((FarmResttimes)value, dest); return;
                case 13: Write((FarmResult)value, dest); return;
                case 14: Write((FriendData)value, dest); return;
                case 15: Write((FriendHeroPetInfo)value, dest); return;
                case 16: Write((FriendMessage)value, dest); return;
                case 17: Write((FriendRelation)value, dest); return;
                case 18: Write((GroupRankReward)value, dest); return;
                case 19: Write((GrowthTaskCompleteResult)value, dest); return;
                case 20: Write((HeroData)value, dest); return;
                case 21: Write((HeroEvoResult)value, dest); return;
                case 22: Write((HeroUpgradeResult)value, dest); return;
                case 23: Write((ItemData)value, dest); return;
                case 24: Write((LevelCompleteResult)value, dest); return;
                case 25: Write((LevelData)value, dest); return;
                case 26: Write((LevelFarm)value, dest); return;
                case 27: Write((LevelStartResult)value, dest); return;
                case 28: Write((LimitBox)value, dest); return;
                case 29: Write((LoginPacket)value, dest); return;
                case 30: Write((LoginResult)value, dest); return;
                case 31: Write((LoginResultProto)value, dest); return;
                case 32: Write((LogRewardResult)value, dest); return;
                case 33: Write((LotteryBoxData)value, dest); return;
                case 34: Write((LotteryGroupGetData)value, dest); return;
                case 35: Write((LotteryRewardResult)value, dest); return;
                case 36: Write((MailListData)value, dest); return;
                // Key 37, registered for MistInfo, goes through the CommonResult writer. The cast
                // succeeds only when value is a CommonResult or derives from it.
                case 37: Write((CommonResult)value, dest); return;
                case 38: Write((MistReward)value, dest); return;
                case 39: Write((OrderData)value, dest); return;
                case 40: Write((PetData)value, dest); return;
                case 41: Write((PetEvoResult)value, dest); return;
                case 42: Write((PetUpgradeResult)value, dest); return;
                case 43: Write((PropData)value, dest); return;
                case 44: Write((PropEvoResult)value, dest); return;
                case 45: Write((PVELevelUnlockResult)value, dest); return;
                case 46: Write((PVPGroupInfo)value, dest); return;
                case 47: Write((PvPRecord)value, dest); return;
                case 48: Write((PVPResourceResult)value, dest); return;
                case 49: Write((RankPVPResult)value, dest); return;
                case 50: Write((RankReward)value, dest); return;
                case 51: Write((RankTaskStatus)value, dest); return;
                case 52: Write((RemoveFriendRequest)value, dest); return;
                // Key 53, registered for ResourceResult, is likewise written through the
                // CommonResult routine.
                case 53: Write((CommonResult)value, dest); return;
                case 54: Write((RewardResult)value, dest); return;
                case 55: Write((SignData)value, dest); return;
                // Key 56, registered for StaminaResult, also uses the CommonResult writer.
                case 56: Write((CommonResult)value, dest); return;
                case 57: Write((TaskStatus)value, dest); return;
                case 58: Write((UserData)value, dest); return;
                case 59: Write((WeekCheckData)value, dest); return;
            }
        }

        protected override object Deserialize(int key, object value, ProtoReader source) {
            // Mirrors Serialize key by key. value is an instance to fill, or null, and the caller
            // receives whatever object the Read routine returns.
            switch (key) {
                case 0: return Read((AcceptFriendRequest)value, source);
                case 1: return Read((AddFriendRequest)value, source);
                case 2: return Read((AllRewardResult)value, source);
                case 3: return Read((BountyPVPResult)value, source);
                case 4: return Read((ChargeResult)value, source);
                case 5: return Read((CheckInData)value, source);
                case 6: return Read((CommonResult)value, source);
                case 7: return Read((DailyTaskPurchaseResult)value, source);
                case 8: return Read((DustResult)value, source);
                case 9: return Read((EnergyResult)value, source);
                case 10: return Read((EquipData)value, source);
                case 11: return Read((EquipResult)value, source);
                case 12: return Read((FarmResttimes)value, source);
                case 13: return Read((FarmResult)value, source);
                case 14: return Read((FriendData)value, source);
                case 15: return Read((FriendHeroPetInfo)value, source);
                case 16: return Read((FriendMessage)value, source);
                case 17: return Read((FriendRelation)value, source);
                case 18: return Read((GroupRankReward)value, source);
                case 19: return Read((GrowthTaskCompleteResult)value, source);
                case 20: return Read((HeroData)value, source);
                case 21: return Read((HeroEvoResult)value, source);
                case 22: return Read((HeroUpgradeResult)value, source);
                case 23: return Read((ItemData)value, source);
                case 24: return Read((LevelCompleteResult)value, source);
                case 25: return Read((LevelData)value, source);
                case 26: return Read((LevelFarm)value, source);
                case 27: return Read((LevelStartResult)value, source);
                case 28: return Read((LimitBox)value, source);
                case 29: return Read((LoginPacket)value, source);
                case 30: return Read((LoginResult)value, source);
                case 31: return Read((LoginResultProto)value, source);
                case 32: return Read((LogRewardResult)value, source);
                case 33: return Read((LotteryBoxData)value, source);
                case 34: return Read((LotteryGroupGetData)value, source);
                case 35: return Read((LotteryRewardResult)value, source);
                case 36: return Read((MailListData)value, source);
                // As in Serialize, key 37 is read through the CommonResult reader; casting a null
                // value does not throw.
                case 37: return Read((CommonResult)value, source);
                case 38: return Read((MistReward)value, source);
                case 39: return Read((OrderData)value, source);
                case 40: return Read((PetData)value, source);
                case 41: return Read((PetEvoResult)value, source);
                case 42: return Read((PetUpgradeResult)value, source);
                case 43: return Read((PropData)value, source);
                case 44: return Read((PropEvoResult)value, source);
                case 45: return Read((PVELevelUnlockResult)value, source);
                case 46: return Read((PVPGroupInfo)value, source);
                case 47: return Read((PvPRecord)value, source);
                case 48: return Read((PVPResourceResult)value, source);
                case 49: return Read((RankPVPResult)value, source);
                case 50: return Read((RankReward)value, source);
                case 51: return Read((RankTaskStatus)value, source);
                case 52: return Read((RemoveFriendRequest)value, source);
                // Key 53 is read through the CommonResult reader, as it is written.
                case 53: return Read((CommonResult)value, source);
                case 54: return Read((RewardResult)value, source);
                case 55: return Read((SignData)value, source);
                // Key 56 is read through the CommonResult reader as well.
                case 56: return Read((CommonResult)value, source);
                case 57: return Read((TaskStatus)value, source);
                case 58: return Read((UserData)value, source);
                case 59: return Read((WeekCheckData)value, source);
            }
            // An unknown key yields null.
            return null;
        }

        /// <summary>
        /// Writes a WeekCheckData as one optional field: field 1, its byte encoded as a varint.
        /// </summary>
        private static void Write(WeekCheckData obj, ProtoWriter writer) {
            // Derived objects are rejected, since only weekCheckStr would be written for them.
            if (obj.GetType() != typeof(WeekCheckData)) {
                ThrowUnexpectedSubtype(typeof(WeekCheckData), obj.GetType());
            }
            byte weekCheckStr = obj.weekCheckStr;
            // A zero is left out of the stream; the reader's default of 0 restores it. A value of
            // 5 writes header (1 << 3) | 0 = 0x08, then 0x05.
            if (weekCheckStr != 0) {
                ProtoWriter.WriteFieldHeader(1, WireType.Variant, writer);
                ProtoWriter.WriteByte(weekCheckStr, writer);
            }
        }

        private static WeekCheckData Read(WeekCheckData obj, ProtoReader reader) {
            int field;
            // ReadFieldHeader returns 0 at the end of the message, ending the loop; each pass
            // handles one field.
            while ((field = reader.ReadFieldHeader()) > 0) {
                // Creating the object only when the first field arrives lets a supplied instance
                // be filled in place. NoteObject registers the new object with the reader.
                if (obj == null) {
                    obj = new WeekCheckData();
                    ProtoReader.NoteObject(obj, reader);
                }
                switch (field) {
                    case 1:
                        // Field 1 is read back as a byte, matching WriteByte on the way out.
                        obj.weekCheckStr = reader.ReadByte();
                        break;
                    default:
                        // Any other field number is skipped, so a message carrying extra fields
                        // still reads.
                        reader.SkipField();
                        break;
                }
            }
            // An empty message has no headers, so the loop never creates obj. This still returns
            // an object, with weekCheckStr 0, which is how a zero that Write omitted comes back.
            if (obj == null) {
                obj = new WeekCheckData();
                ProtoReader.NoteObject(obj, reader);
            }
            return obj;
        }
    }
}
