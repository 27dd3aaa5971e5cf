namespace HomeAlarm.Protocol.Parser
{
    /// <summary>
    /// The framing bytes of the serial protocol. A payload byte equal to one of them is sent as
    /// ESC followed by the byte XOR 0x40.
    /// </summary>
    public class ReceiveStates
    {
        public enum Id : byte
        {
            BEGIN = 0x02,
            END = 0x03,
            ESC = 0x10
        }
    }
}
