// Stand-in for uLink's RPCMode.
namespace uLink
{
    public enum RPCMode
    {
        Server,
        Others,
        OthersExceptOwner
    }
}
