/*
 * Energy result that also reports the best level after an unlock.
 */
namespace URunWebAPI.Models
{
	public class PVELevelUnlockResult : EnergyResult
	{
		public int BestLevel { get; set; }
	}
}
