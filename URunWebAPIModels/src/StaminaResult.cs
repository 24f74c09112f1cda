/*
 * Protobuf result extending CommonResult with Stamia as field 1; ResourceResult serializes as its
 * subtype, tag 2.
 */
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    [ProtoInclude(2, typeof(ResourceResult))]
    public class StaminaResult : CommonResult {
        [ProtoMember(1)]
        public int Stamia { get; set; }
    }
}
