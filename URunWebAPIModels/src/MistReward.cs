/*
 * Reward result adding a rank and a list of task flags.
 */
using System.Collections.Generic;

namespace URunWebAPI.Models {
    public class MistReward : RewardResult {
        public int rank { get; set; }
        public List<bool> tasks { get; set; }

        public MistReward()
            : base() {
            // Starts with exactly three false entries, so indices 0 to 2 can be set directly.
            tasks = new List<bool>() {false, false, false};
        }
    }
}
