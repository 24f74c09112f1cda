/*
 * Resource result returning a list of log entries, each a type number and a text.
 */
using System.Collections.Generic;

namespace URunWebAPI.Models {
    public class LogRewardResult : ResourceResult {
        public List<LogReward> logs { get; set; }
    }

    public class LogReward {
        public int type { get; set; }
        public string content { get; set; }
    }
}
