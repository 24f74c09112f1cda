/*
 * Protobuf contract for the result of a charge: the user, amount, success flag, message, order and
 * price, each bound to a fixed tag number.
 */
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    public class ChargeResult {
        [ProtoMember(1)]
        public uint userid { get; set; }
        [ProtoMember(3)]
        public int charge { get; set; }
        [ProtoMember(4)]
        public bool success { get; set; }
        [ProtoMember(5)]
        public string message { get; set; }
        [ProtoMember(7)]
        public int order { get; set; }
        [ProtoMember(8)]
        public int price { get; set; }
    }
}
