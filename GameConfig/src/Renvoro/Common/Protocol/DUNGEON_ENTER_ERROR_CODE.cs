namespace Renvoro.Common.Protocol
{
    // Answer of a game server to the lobby when a match asks to enter.
    public enum DUNGEON_ENTER_ERROR_CODE
    {
        /// <summary>
        /// SUCCESS is value 0 and the enum default; codes added above it shift values.
        /// </summary>
        SUCCESS,
        SERVER_BUSY,
    }
}
