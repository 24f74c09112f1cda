// One offer of the token shop, as the server lists it.
public class TokenItemData
{
    public enum ColumnType
    {
        /// <summary>
        /// Only the lucky-draw column has a name. Other column values arrive as plain ints.
        /// </summary>
        LuckyBtn = 4,
    }

    public int id { get; set; }

    public int discount { get; set; }

    public int column { get; set; }

    public int price { get; set; }
}
