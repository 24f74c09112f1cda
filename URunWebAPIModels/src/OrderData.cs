/*
 * Result describing an order: user, price, diamond amount and order id.
 */
namespace URunWebAPI.Models {
    public class OrderData : CommonResult {
        public uint Userid {get;set;}
        public int Price {get;set;}
        public int Diamond {get;set;}
        public int OrderId {get;set;}
    }
}
