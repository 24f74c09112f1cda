// One level (or mist floor): its three tasks {taskId, star, value} and normal/hard values.
public class OneStageConfig
{
    /// <summary>
    /// Each task array is {taskId, star, value}.
    /// </summary>
    public int[] task0 { get; set; }

    public int[] task1 { get; set; }

    public int[] task2 { get; set; }

    // Recommended attack {normal, hard}.
    public int[] battleRecommend { get; set; }

    // Basic difficulty K {normal, hard}.
    public int[] difficulty { get; set; }
}
