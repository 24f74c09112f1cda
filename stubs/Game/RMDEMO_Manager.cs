// Stand-in for the game's demo manager: drops a used-up tail item and unequips it.
using URunWebAPI.Models;

public class RMDEMO_Manager : SparkSingleton<RMDEMO_Manager>
{
    public void CheckOneTail(ItemData item)
    {
        var user = UserData.Instance;
        if (item == null || item.count > 0 || user == null)
            return;
        if (user.Items != null)
            user.Items.Remove(item);
        if (user.tail == item.itemId)
            user.tail = 0;
    }
}
