// Stand-in for the game's REST request settings: the session token the server gave at login.
public class URRestRequest
{
    public static string token;
}
