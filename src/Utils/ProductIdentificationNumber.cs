/*
 * Product numbers stored as ushort; None takes 65535, the largest ushort value.
 */
namespace HomeAlarm.Utils
{
    public enum ProductIdentificationNumber : ushort
    {
        HM220RF = 150,
        MM100 = 194,
        None = 65535
    }
}
