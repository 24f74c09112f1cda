// Stand-in for the Unify-wiki NotificationCenter's Notification (data as object).
using UnityEngine;

public class Notification
{
    public Component sender;
    public string name;
    public object data;

    public Notification(Component aSender, string aName, object aData)
    {
        sender = aSender;
        name = aName;
        data = aData;
    }
}
