/*
 * Shared protobuf base for heroes and pets: MateData holds config id, lock, level, experience,
 * three skill levels, the selected MingCong and its unlock mask, and star, while tags 11 and 12
 * mark the HeroData and PetData subtypes.
 */
using ProtoBuf;
using URunWebAPI.Core;

namespace URunWebAPI.Models {
    public partial class HeroData : MateData {

    }
    public partial class PetData : MateData {

    }

    [ProtoContract]
    [ProtoInclude(11, typeof(HeroData))]
    [ProtoInclude(12, typeof(PetData))]
    public class MateData {
        [ProtoMember(1)]
        public int ConfigId { get; set; }
        [ProtoMember(2)]
        public bool IsLocked { get; set; }
        [ProtoMember(3)]
        public int Level { get; set; }
        [ProtoMember(4)]
        public int Exp { get; set; }
        [ProtoMember(5)]
        public int Skill1Level { get; set; }
        [ProtoMember(6)]
        public int Skill2Level { get; set; }
        [ProtoMember(7)]
        public int Skill3Level { get; set; }

        /// <summary>
        /// 对menming的改变无需额外定义
        /// 目前是当前选择的命名
        /// </summary>
        [ProtoMember(8)]
        public int CurrentMingCong { get; set; }
        /// <summary>
        /// 已解锁的命簇组合
        /// 0位表示第一套已解锁的状态
        /// 1位表示第二套已解锁的状态
        /// 以此类推
        /// </summary>
        [ProtoMember(9)]
        public int MingCongMask { get; set; }
        [ProtoMember(10)]
        public int star { get; set; }//0

        /// <summary>
        /// Copies all ten tagged fields declared on MateData from the given hero, so either subtype
        /// can take a hero's values; nothing declared only on a subtype is touched.
        /// </summary>
        public void set(HeroData hd) {
            ConfigId = hd.ConfigId;
            IsLocked = hd.IsLocked;
            Level = hd.Level;
            Exp = hd.Exp;
            Skill1Level = hd.Skill1Level;
            Skill2Level = hd.Skill2Level;
            Skill3Level = hd.Skill3Level;
            CurrentMingCong = hd.CurrentMingCong;
            // The mask is copied whole; for example 5, binary 101, keeps the first and third sets
            // unlocked.
            MingCongMask = hd.MingCongMask;
            star = hd.star;
        }
    }
}
