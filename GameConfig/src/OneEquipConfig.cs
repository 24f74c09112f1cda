// One row of the equipment table.
public class OneEquipConfig
{
    // The item that stands for this equipment.
    public int itemId { get; set; }
}
