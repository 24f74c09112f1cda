/*
 * Base result carrying a success flag and message; protobuf tag 3 marks the StaminaResult subtype,
 * kept apart from member tags 1 and 2.
 */
using ProtoBuf;

namespace URunWebAPI.Models {
    [ProtoContract]
    [ProtoInclude(3, typeof(StaminaResult))]
   public class CommonResult {
       [ProtoMember(1)]
        public bool Success { get; set; }
       [ProtoMember(2)]
        public string Message { get; set; }
        public CommonResult() {

        }
        /// <summary>
        /// Leaves Success at its default, false.
        /// </summary>
        public CommonResult(string msg) {
            Message = msg;
        }
        public CommonResult(bool success,string msg) {
            Success = success;
            Message = msg;
        }
    }
}
