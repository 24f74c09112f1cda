/*
 * Result of a prop evolution, giving two remaining resources and the prop config.
 */
namespace URunWebAPI.Models {
    public class PropEvoResult : CommonResult {
        public BagItem Res1Remain { get; set; }
        public BagItem Res2Remain { get; set; }
        public int PropCfg { get; set; }
    }
}
