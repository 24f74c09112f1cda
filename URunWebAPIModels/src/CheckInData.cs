/*
 * Protobuf contract for check-in state, extending CommonResult with the last check-in value, a
 * short checkin value, a version and an integer week-days field.
 */
using ProtoBuf;

namespace URunWebAPI.Models
{
    [ProtoContract]
    public class CheckInData : CommonResult
    {
        /// <summary>
        /// 上次签到日期
        /// </summary>
        [ProtoMember(1)]
        public int last { get; set; }

        [ProtoMember(2)]
        public short checkin { get; set; }

        [ProtoMember(3)]
        public int ver { get; set; }
        [ProtoMember(4)]
        public int weekDaysStr { get; set; }
    }

}
