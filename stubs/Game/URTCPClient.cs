// Stand-in for the game's TCP client: diagnostic lines sent to the server are recorded.
using System.Collections.Generic;
using UnityEngine;

public class URTCPClient : SparkSingleton<URTCPClient>
{
    public const string EVENT_ON_CHARGE_RESULT = "onChargeResult";

    public readonly List<string> SentLogs = new List<string>();

    public void SendLog(string log)
    {
        SentLogs.Add(log);
        Debug.Log("[TCP] " + log);
    }
}
