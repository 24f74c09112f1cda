// One row of the hero table.
public class OneHeroSpecData : HeroSpecData
{
    // The hero's own prop, -1 for none.
    public int uniquePropId { get; set; }
}
