/*
 * Reward results for a group ranking, with rank and order, and for a rank change, with old and new
 * rank.
 */
namespace URunWebAPI.Models {
    public class GroupRankReward : RewardResult {
        public int rank { get; set; }
        public int order { get; set; }
    }

    public class RankReward : RewardResult {
        public int oldRank { get; set; }
        public int newRank { get; set; }
    }
}
