/*
 * Protobuf contract for shop lottery timing: a signed byte of remaining times, range -128 to 127,
 * and two integer next-time values.
 */
using ProtoBuf;

namespace URunWebAPI.Models {
    /// <summary>
    /// 购物列表
    /// </summary>
    [ProtoContract]
    public class LotteryBoxData {
        /// <summary>
        /// 如果游戏币黑市开启，则显示剩余时间，借此功能表示是否开启
        /// </summary>
        [ProtoMember(1)]
        public sbyte gbLastTimes { get; set; }
        [ProtoMember(2)]
        public int gbNextTime { get; set; }
        [ProtoMember(3)]
        public int dbNextTime { get; set; }
    }
}
