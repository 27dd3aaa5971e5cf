/*
 * Section categories numbered consecutively, from General at 0 to Event at 7.
 */
namespace HomeAlarm.Protocol.Messages
{
    public enum SectionType
    {
        General = 0,
        User = 1,
        Partition = 2,
        Zone = 3,
        PGM = 4,
        Phone = 5,
        Keyboard = 6,
        Event = 7
    }
}
