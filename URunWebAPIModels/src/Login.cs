/*
 * Protobuf contracts for login: the packet sent with passport, password and token, the reply with
 * success and a token, and a per-hero PvPRecord of paired integer fields.
 */
using System;
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    public class LoginResultProto {
        [ProtoMember(1)]
        public bool success { get; set; }
        /// <summary>
        /// Nullable, so a reply can carry no token, unlike LoginPacket's token, which always holds
        /// a value.
        /// </summary>
        [ProtoMember(2)]
        public Guid? token { get; set; }
    }

    [ProtoContract]
    public class LoginPacket {
        [ProtoMember(1)]
        public string passport { get; set; }
        [ProtoMember(2)]
        public string password { get; set; }
        [ProtoMember(3)]
        public Guid token { get; set; }
    }

    [ProtoContract]
    public class PvPRecord {
        [ProtoMember(1)]
        public int heroCfg { get; set; }
        /// <summary>
        /// Fields come in pairs such as rank and rankWin, gold and goldWin, each pair on
        /// consecutive tags.
        /// </summary>
        [ProtoMember(2)]
        public int rank { get; set; }
        [ProtoMember(3)]
        public int rankWin { get; set; }
        [ProtoMember(4)]
        public int gold { get; set; }
        [ProtoMember(5)]
        public int goldWin { get; set; }
        [ProtoMember(6)]
        public int brawl { get; set; }
        [ProtoMember(7)]
        public int brawlWin { get; set; }
        [ProtoMember(8)]
        public int black { get; set; }
        [ProtoMember(9)]
        public int sumVictoryCoin { get; set; }
        [ProtoMember(10)]
        public int MonthlyRank { get; set; }
        [ProtoMember(11)]
        public int MonthlyRankWin { get; set; }

    }
}
