// Stand-in for uLink's NetworkDisconnection.
namespace uLink
{
    public enum NetworkDisconnection
    {
        Disconnected,
        LostConnection
    }
}
