/*
 * Result codes with explicitly fixed numbers: 0 to 11 are consecutive, 12 to 14 are unassigned,
 * and RequestedMessageIsNotSupported sits at 15.
 */
namespace HomeAlarm.Protocol.Messages
{
    public enum ErrorCodes
    {
        UnknownError = 0,
        Ok = 1,
        NOK = 2,
        MessageInvalid = 3,
        CommandCodeInvalid = 4,
        CommandInformationInvalid = 5,
        ParameterIndexInvalid = 6,
        ParameterValueInvalid = 7,
        ParameterCanNotBeRead = 8,
        ParameterCanNotBeWritten = 9,
        PasswordInvalid = 10,
        UserDoesNotHaveEnoughRights = 11,
        RequestedMessageIsNotSupported = 15
    }
}
