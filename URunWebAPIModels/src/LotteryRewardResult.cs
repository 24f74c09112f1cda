/*
 * Reward result that also returns the diamond lottery count.
 */
namespace URunWebAPI.Models {
    public class LotteryRewardResult : RewardResult {
        public int DiamondLotteryCount { get; set; }
    }
}
