/*
 * Protobuf contracts for a friend's profile: FriendData bundles identity, the active hero and pet,
 * PvP standing, equips and records, FriendHeroPetInfo gives a config id and level for other heroes
 * and pets, and FriendMessage is a two-string message.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    public class FriendData {
        [ProtoMember(1)]
        public uint id { get; set; }
        [ProtoMember(2)]
        public string name { get; set; }
        [ProtoMember(3)]
        public HeroData hero { get; set; }
        [ProtoMember(4)]
        public PetData pet { get; set; }
        /// <summary>
        /// Tags 5 to 8 are not used here; tag numbers, not declaration order, decide the wire
        /// format, so new members must avoid the numbers already taken.
        /// </summary>
        [ProtoMember(9)]
        public int pvpRank { get; set; }
        [ProtoMember(10)]
        public int pvpPoint { get; set; }
        [ProtoMember(11)]
        public int action { get; set; }
        [ProtoMember(12)]
        public int level { get; set; }
        [ProtoMember(13)]
        public uint pvpGoldTotal { get; set; }
        [ProtoMember(14)]
        public uint pvpDiamondTotal { get; set; }
        [ProtoMember(15)]
        public bool isOnline { get; set; }
        [ProtoMember(16)]
        public string ani { get; set; }
        [ProtoMember(17)]
        public int charm { get; set; }

        /// <summary>
        /// The list members have no initializer and are null until assigned.
        /// </summary>
        [ProtoMember(18)]
        public List<EquipData> equips { get; set; }
        [ProtoMember(19)]
        public List<FriendHeroPetInfo> otherHeroes { get; set; }
        [ProtoMember(20)]
        public List<FriendHeroPetInfo> otherPets { get; set; }
        [ProtoMember(21)]
        public List<PvPRecord> pvpRecords { get; set; }
        [ProtoMember(22)]
        public List<int> battleProps { get; set; }
    }

    [ProtoContract]
    public class FriendHeroPetInfo {
        [ProtoMember(1)]
        public int configID { get; set; }
        [ProtoMember(2)]
        public int level { get; set; }
    }


    [ProtoContract]
    public class FriendMessage {//发好友请求时留的信
        /// <summary>
        /// Public fields rather than properties; protobuf-net serializes them through the same
        /// ProtoMember tags.
        /// </summary>
        [ProtoMember(1)]
        public string message;
        [ProtoMember(2)]
        public string extra;
    }
}
