/*
 * Result reporting a change in dust, on top of CommonResult's flag and message.
 */
namespace URunWebAPI.Models {
    public class DustResult : CommonResult {
        public int dustChange { get; set; }
    }
}
