// One row of the item table.
public class OneItem
{
    public int itemId { get; set; }

    public string name { get; set; }

    public int type { get; set; }

    // Type-specific value, e.g. the hero config id of a hero-unique tail (type 17).
    public int detail { get; set; }

    public string ani { get; set; }

    public string description { get; set; }
}
