// Stand-in for uLink's NetworkFlags (the loopback is reliable and keeps no RPC buffer, so they change nothing).
namespace uLink
{
    [System.Flags]
    public enum NetworkFlags
    {
        Normal = 0,
        Unreliable = 1,
        Unbuffered = 2
    }
}
