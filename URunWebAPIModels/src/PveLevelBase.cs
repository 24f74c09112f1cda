/*
 * Plain pair of a level number and a reward value.
 */
namespace URunWebAPI.Models
{
    public class PveLevelBase
    {
        public int level { get; set; }
        public int reward { get; set; }

    }

}
