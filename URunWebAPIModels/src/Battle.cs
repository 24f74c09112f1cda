/*
 * Holds match outcomes for PvP results: BountyPVPResult carries a list of per-player
 * MatchDataExtra entries with rewards and points, RankPVPResult reuses it unchanged, and
 * UltimateGameOpenTime keeps two integer lists that start empty.
 */
using System.Collections.Generic;

namespace URunWebAPI.Models {
    public class MatchData {
        public bool dropped { get; set; }
        public bool finished { get; set; }
        public int finishOrder { get; set; }
        public int id { get; set; }
        public int hero { get; set; }
        public bool isBlackMan { get; set; }
        public int victoryCoin { get; set; }
    }

    public class BountyPVPResult : CommonResult {
        public List<MatchDataExtra> matchDatas { get; set; }

        /// <summary>
        /// Starts matchDatas empty, so RankPVPResult, which adds nothing, also begins with an empty
        /// list rather than null.
        /// </summary>
        public BountyPVPResult() {
            matchDatas = new List<MatchDataExtra>();
        }
    }

    public class RankPVPResult : BountyPVPResult {
    }

    public class MatchDataExtra {
        public bool dropped { get; set; }
        public bool finished { get; set; }
        public int finishOrder { get; set; }
        public int id { get; set; }
        /// <summary>
        /// Rewards has no initializer and stays null until assigned.
        /// </summary>
        public List<BagItem> Rewards { get; set; }
        public int point { get; set; }
        public int pointAdd { get; set; }
    }

    //更多选择：最强星域&终级挑战
    public class UltimateGameOpenTime {
        public List<int> WholeGame { get; set; }
        public List<int> UltimateGame { get; set; }
        public UltimateGameOpenTime() {
            WholeGame = new List<int>();
            UltimateGame = new List<int>();
        }
    }
}
