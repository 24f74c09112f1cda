// Stand-in for uLink's NetworkTime: the local clock in seconds (a real monotonic clock).
using System.Diagnostics;

namespace uLink
{
    public class NetworkTime
    {
        public static double localTime
        {
            get { return Stopwatch.GetTimestamp() / (double)Stopwatch.Frequency; }
        }
    }
}
