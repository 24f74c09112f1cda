// Argument of a SparkNotification listener method.
public class SparkEvent
{
    /// <summary>
    /// Whatever the poster passed; null when posted through the two-argument PostEvent.
    /// </summary>
    public object arg;
}
