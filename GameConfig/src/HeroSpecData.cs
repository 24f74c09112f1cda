// What every hero row has.
public class HeroSpecData
{
    /// <summary>
    /// Filled from each hero row for every subclass.
    /// </summary>
    public string name { get; set; }
}
