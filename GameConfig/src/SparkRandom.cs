// The game's shared random source.
public class SparkRandom
{
    /// <summary>
    /// One instance serves the whole run. System.Random is not thread-safe, so draw from it on one
    /// thread only.
    /// </summary>
    public static System.Random Random = new System.Random();
}
