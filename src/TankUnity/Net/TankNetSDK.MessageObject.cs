namespace TankNetSDK.TankMessage
{
    /// <summary>
    /// A message as the connectors carry it: mType and mCmd are the pack's command type and
    /// command (the head's btCmdType and btCommand), mObj the decoded body, or the body's bytes
    /// for SendBytes. TankNetConnectManager converts it to and from the game's MessageObject.
    /// </summary>
    public class MessageObject
    {
        public int mType = -1;
        public int mCmd = -1;
        public object mObj;
    }
}
