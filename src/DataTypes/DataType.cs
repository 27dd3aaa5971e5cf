/*
 * Contract for a parameter value that converts to and from text and bytes, tagged with a parameter
 * index and format.
 */
using System.Collections.Generic;
namespace HomeAlarm.DataTypes
{
    public interface DataType
    {
        byte ParameterIndex { get; }
        string Format { get; }
        string ToString();
        bool FromString(string value);
        List<byte> ToList();
        byte[] ToArray();
        bool FromArray(byte[] array);
    }
}
