/*
 * Protobuf contracts for friend lists and friend requests: a user id with its FriendRelation
 * entries, each relation embedding FriendData, plus add, remove and accept request messages.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    public class UserFriendList {
        [ProtoMember(1)]
        public uint id { get; set; }
        [ProtoMember(2)]
        public List<FriendRelation> list { get; set; }
    }

    [ProtoContract]
    public class FriendRelation {
        [ProtoMember(1)]
        public uint friend { get; set; }
        /// <summary>
        /// Stored as a byte, so the relation value must lie in 0 to 255.
        /// </summary>
        [ProtoMember(2)]
        public byte relation { get; set; }
        [ProtoMember(3)]
        public int last_send { get; set; }
        [ProtoMember(4)]
        public int last_mist { get; set; }
        [ProtoMember(5)]
        public FriendData data { get; set; }
        [ProtoMember(6)]
        public int time { get; set; }
    }

    [ProtoContract]
    public class AddFriendRequest {
        /// <summary>
        /// Nullable, so the id may be absent.
        /// </summary>
        [ProtoMember(1)]
        public int? id { get; set; }
        /// <summary>
        /// Here the owner is tag 2 and the friend tag 3, whereas the remove and accept requests put
        /// friend at tag 1 and owner at tag 2.
        /// </summary>
        [ProtoMember(2)]
        public uint Owner { get; set; }
        [ProtoMember(3)]
        public uint Friend { get; set; }
    }

    [ProtoContract]
    public class RemoveFriendRequest {
        /// <summary>
        /// 好友的userid
        /// </summary>
        [ProtoMember(1)]
        public uint friend { get; set; }
        [ProtoMember(2)]
        public uint owner { get; set; }

    }
    [ProtoContract]
    public class AcceptFriendRequest {
        /// <summary>
        /// 发出请求的好友userid
        /// </summary>
        [ProtoMember(1)]
        public uint friend { get; set; }
        [ProtoMember(2)]
        public uint owner { get; set; }
    }
}
