/*
 * Login result with token and time, plus ResourceResult, which adds gold, diamond and a failure
 * type to EnergyResult, which in turn adds Energy to StaminaResult.
 */
using URunWebAPI.Models;
using ProtoBuf;

namespace URunWebAPI.Models {
    public class LoginResult : CommonResult {
        public string Token { get; set; }
        public int time {get;set;}
    }

   [ProtoContract]
   [ProtoInclude(4,typeof(MistInfo))]
   public class ResourceResult : EnergyResult {
       [ProtoMember(1)]
        public int Gold { get; set; }
       [ProtoMember(2)]
        public int Diamond { get; set; }
       [ProtoMember(3)]
       public int FailType {get;set;} //resource result failed type
        /// <summary>
        /// Copies gold and diamond and puts the struct's HP into Stamia; Energy and FailType are
        /// left unchanged.
        /// </summary>
        public void set(ResourceStruct res) {
            Gold = res.Gold;
            Diamond = res.Diamond;
            Stamia = res.HP;
        }
    }

    public class EnergyResult : StaminaResult {
        public int Energy { get; set; }
    }
}
