/*
 * Resource result that also returns the LevelFarm state.
 */
namespace URunWebAPI.Models {
    public class FarmResttimes : ResourceResult {
        public LevelFarm levelFarm { get; set; }
    }
}
