/*
 * Result of a daily task purchase, adding an id and a task number.
 */
namespace URunWebAPI.Models {
    public class DailyTaskPurchaseResult : CommonResult {
        public int id { get; set; }
        public int task { get; set; }
    }
}
