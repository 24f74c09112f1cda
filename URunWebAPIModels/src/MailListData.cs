/*
 * Protobuf contract for one mail entry: ids, expiry, sender, display name and avatar, title and
 * content, a type byte and a list of item integers.
 */
using System.Collections.Generic;
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    public class MailListData {
        [ProtoMember(1)]
        public uint id { get; set; }
        [ProtoMember(2)]
        public uint userid { get; set; }
        [ProtoMember(3)]
        public int time { get; set; }//time to expire
        [ProtoMember(4)]
        public uint sender { get; set; }//0 for system
        [ProtoMember(5)]
        public string name { get; set; }//使用对方的名字
        [ProtoMember(6)]
        public string ani { get; set; }//头像
        /// <summary>
        /// Declared between tags 6 and 7; tag numbers, not declaration order, set the wire layout.
        /// </summary>
        [ProtoMember(12)]
        public string title { get; set; }//title
        [ProtoMember(7)]
        public string content { get; set; }//message
        [ProtoMember(10)]
        public byte type { get; set; }//1:normal 2:action 3:
        [ProtoMember(11)]
        public List<int> items { get; set; }
        /// <summary>
        /// Has no ProtoMember, so it is never serialized and starts true.
        /// </summary>
        public bool isNew = true;
    }
}
