// Stand-in for uLink's NetworkConnectionError.
namespace uLink
{
    public enum NetworkConnectionError
    {
        NoError = 0,
        IncorrectParameters = -3,
        CreateSocketOrThreadFailure = -2,
        AlreadyConnectedToAnotherServer = -1,
        ConnectionFailed = 15,
        TooManyConnectedPlayers = 18
    }
}
