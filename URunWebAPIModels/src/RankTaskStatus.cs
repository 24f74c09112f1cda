/*
 * Protobuf contract pairing an order number with a value for a rank task.
 */
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    public class RankTaskStatus {
        [ProtoMember(1)]
        public int order { get; set; }

        [ProtoMember(2)]
        public int val { get; set; }
    }
}
