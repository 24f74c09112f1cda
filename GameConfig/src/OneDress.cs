// One timed offer (dress) of a tail: "Dress<DressId>" in the shop's price list.
public class OneDress
{
    public int DressId { get; set; }

    // Days the tail is kept.
    public int time { get; set; }

    // Tokens given with the purchase.
    public int token { get; set; }
}
