// Stand-in for the game's SDK manager: the channel of the SDK in use.
public class SparkSDKManager : SparkSingleton<SparkSDKManager>
{
    public string ChannelId
    {
        get
        {
            var sdk = GetComponent<SparkSDK>();
            if (sdk == null)
                sdk = FindObjectOfType<SparkSDK>();
            return sdk == null ? null : sdk.channelID;
        }
    }
}
