/*
 * Resource result adding a ticket value and the pvp_3 and pvp_4 ticket values.
 */
namespace URunWebAPI.Models {
    public class PVPResourceResult : ResourceResult {
        public int ticket { get; set; }
        public int pvp_3_ticket { get; set; }
        public int pvp_4_ticket { get; set; }
    }
}
