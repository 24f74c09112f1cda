/*
 * Protobuf contract holding one week-check byte, range 0 to 255.
 */
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    public class WeekCheckData {
        [ProtoMember(1)]
        public byte weekCheckStr { get; set; }
    }
}
