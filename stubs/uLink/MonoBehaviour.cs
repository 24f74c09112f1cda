// Stand-in for uLink's MonoBehaviour: a Unity MonoBehaviour with the networkView of its object.
namespace uLink
{
    public class MonoBehaviour : UnityEngine.MonoBehaviour
    {
        public NetworkView networkView
        {
            get { return GetComponent<NetworkView>(); }
        }
    }
}
