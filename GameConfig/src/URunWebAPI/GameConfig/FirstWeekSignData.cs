/*
 * Data record for first-week sign-in: whether the user has checked in, whether it is finished, and
 * a day count.
 */
using Spark;
namespace URunWebAPI.GameConfig
{
		public class FirstWeekSignData {

			public FirstWeekSignData() {
			}

			public bool IsCheck { get; set; }

			public bool IsFinish { get; set; }

			public int ToDays { get; set; }
	}
}
