/*
 * Message kinds with explicit numeric codes; most requests and their responses take adjacent
 * numbers, for example ParameterRead 5 and ParameterReadResponse 6, with None at 255.
 */
namespace HomeAlarm.Protocol.Messages
{
    public enum MessageType
    {
        Ack = 0,
        LogMessage = 1,
        ParameterWrite = 3,
        ParameterWriteResponse = 4,
        ParameterRead = 5,
        ParameterReadResponse = 6,
        EventReport = 7,
        ConfigCommand = 9,
        TestCommand = 11,
        TestCommandResponse = 12,
        RemoteProgrammingStatus = 16,
        RequestEvent = 17,
        RequestLastEvent = 19,
        None = 255
    }
}
