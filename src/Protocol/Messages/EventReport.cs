using System;
using System.Collections.Generic;
using System.Linq;

namespace HomeAlarm.Protocol.Messages
{
	/// <summary>
	/// Decoded view of one event log record, parsed from the application data of a received frame
	/// and serialized back to the same fifteen byte layout.
	/// </summary>
	public class EventReport : Message
	{
		public enum Endianess
		{
			BigEndian,
			LittleEndian
		};

		public ushort EventNumber { get; set; }

		/// <summary>
		/// Example data:
		/// #13/04/13 15:42:09 [ A: PANNELLO ZONA ESCLUSA CORTOCIRCUITATA Z84]
		/// Day: 13 Month: 4 Year: 13 Hour: 15 Min: 42 Sec : 9
		/// </summary>
		public DateTime EventDateTime { get; set; }

		/// <summary>
		/// Indicates whether the the event has occured or is restored.
		/// </summary>
		public byte EventQualifier { get; set; }

		/// <summary>
		/// Event code. See User manual for more information.
		/// </summary>
		public ushort EventCode { get; set; }

		/// <summary>
		/// Partition number. Allowed range 0 -> 9. 0: All partitions.
		/// </summary>
		public byte PartitionNumber { get; set; }

		/// <summary>
		/// Zone number or user number. Allowed range 0 -> 999. For identifying zone or user
		/// number of each event see User manual.
		/// </summary>
		public ushort ZoneOrUserNumber { get; set; }

		/// <summary>
		/// Event log checksum, held in the last 4 bits of the event.
		/// </summary>
		public byte CheckSum { get; set; }

		public bool EmptyMemory { get; private set; }

		/// <summary>
		/// Event identifier.
		/// </summary>
		public byte EventID { get; set; }

		/// <summary>
		/// Constructor that creates the object from serialized data
		/// </summary>
		/// <param name="msg">Message to build object from.</param>
		public EventReport(Message msg) : base(msg)
		{
			// Parsing runs only after the base constructor has filled ApplicationData from the
			// frame.
			FromArray(ApplicationData.ToArray());
		}

		/// <summary>
		/// Creates the object from serialized data.
		/// </summary>
		/// <param name="data"></param>
		public void FromArray(params byte[] data)
		{
			// Bytes 2 to 14 all being 0xFF marks an unwritten log slot; the event number in bytes
			// 0 and 1 is still read.
			EmptyMemory = data.Skip(2).Take(13).All(b => b == 0xFF);
			EventNumber = (ushort)((data[0] << 8) | data[1]);
			// An empty slot, or a record shorter than 15 bytes, leaves every field except
			// EventNumber at its default.
			if (!EmptyMemory && data.Length >= 15)
			{
				try
				{
					// The panel sends a two digit year, so the current century is added: year byte
					// 13 read in 2024 gives 2013.
					EventDateTime = new DateTime(
						data[4] + (DateTime.Now.Year / 100 * 100),
						data[3],
						data[2],
						data[5], data[6], data[7], DateTimeKind.Local);
				}
				catch (Exception)
				{
					// An impossible date, such as day 0 or month 13, is replaced by this fixed
					// value instead of failing the whole record.
					EventDateTime = new DateTime(2001, 1, 1, 0, 0, 0, DateTimeKind.Local);
				}
				EventID = data[8];
				EventQualifier = (byte)BCDToLong(Endianess.BigEndian, data.Skip(9).Take(1).ToArray());
				EventCode = (ushort)BCDToLong(Endianess.BigEndian, data.Skip(10).Take(2).ToArray());
				PartitionNumber = (byte)BCDToLong(Endianess.BigEndian, data.Skip(12).Take(1).ToArray());
				// Bytes 13 and 14 hold the zone or user number as BCD in their first three digits,
				// with the checksum in the last nibble. Dividing by ten drops that nibble: 0x08
				// 0x4A reads as 84 (0x4A's low nibble is not a decimal digit), so the result is 8.
				ZoneOrUserNumber = (ushort)(BCDToLong(Endianess.BigEndian, data.Skip(13).Take(2).ToArray()) / 10);
				CheckSum = (byte)(data[14] & 0x0F);
			}
		}

		public byte[] GetArray()
		{
			// The number's three digits go into the upper twelve bits as BCD, as parsing reads
			// them, and the checksum into the low four.
			ushort zoneOrUserNumberCheckSum = (ushort)((ZoneOrUserNumber / 100 << 12) | (ZoneOrUserNumber / 10 % 10 << 8) | (ZoneOrUserNumber % 10 << 4) | (CheckSum & 0x0F));
			// Qualifier, code and partition are written as BCD, as parsing reads them.
			return new byte[]
			{
				(byte)(((EventNumber >> 8)&0xFF)),
				(byte)(EventNumber&0xFF),
				(byte)EventDateTime.Day,
				(byte)EventDateTime.Month,
				(byte)(EventDateTime.Year % 100),
				(byte)EventDateTime.Hour,
				(byte)EventDateTime.Minute,
				(byte)EventDateTime.Second,
				EventID,
				(byte)(EventQualifier / 10 << 4 | EventQualifier % 10),
				(byte)(EventCode / 1000 << 4 | EventCode / 100 % 10),
				(byte)(EventCode / 10 % 10 << 4 | EventCode % 10),
				(byte)(PartitionNumber / 10 << 4 | PartitionNumber % 10),
				(byte)((zoneOrUserNumberCheckSum & 0xFF00) >> 8),
				(byte)(zoneOrUserNumberCheckSum & 0xFF)
			};
		}

		public void BuildApplicationData()
		{
			ApplicationData = this.GetArray().ToList();
		}

		/// <summary>
		/// Converts data from BCD to long using the specified endianness.
		/// </summary>
		/// <param name="endian">The endianness.</param>
		/// <param name="buffer">The buffer to convert.</param>
		/// <returns></returns>
		public static long BCDToLong(Endianess endian, params byte[] buffer)
		{
			// Each byte contributes two decimal digits. A nibble above 9 adds nothing to the
			// result but still shifts it by one digit: 0x1A gives 10.
			long result = 0;
			if (endian == Endianess.BigEndian)
			{
				for (int i = 0; i < buffer.Length; i++)
				{
					result *= 100;
					if (((buffer[i] >> 4) & 0x0F) < 10)
						result += ((buffer[i] >> 4) & 0x0F) * 10;
					if ((buffer[i] & 0x0F) < 10)
						result += (buffer[i] & 0x0F);
				}
			}
			else if (endian == Endianess.LittleEndian)
			{
				// Little endian takes the last byte as the most significant pair: {0x34, 0x12}
				// gives 1234.
				for (int i = buffer.Length - 1; i >= 0; i--)
				{
					result *= 100;
					if (((buffer[i] >> 4) & 0x0F) < 10)
						result += ((buffer[i] >> 4) & 0x0F) * 10;
					if ((buffer[i] & 0x0F) < 10)
						result += (buffer[i] & 0x0F);
				}
			}

			return result;
		}


		/// <summary>
		/// Converts data from long to BCD using the specified endianness.
		/// </summary>
		/// <param name="endian"></param>
		/// <param name="value"></param>
		/// <returns></returns>
		public static byte[] LongToBCD(Endianess endian, long value)
		{
			long remaining = value;
			List<byte> result = new List<byte>();

			// Zero and negative values give an empty array, and no leading zero byte is ever
			// produced: 1234 gives {0x12, 0x34} big endian.
			while (remaining > 0)
			{
				byte twoDigits = (byte)(remaining % 100);
				remaining /= 100;
				result.Add((byte)((((twoDigits / 10) << 4) & 0xF0) | ((twoDigits % 10) & 0x0F)));
			}

			return endian == Endianess.BigEndian ? result.AsEnumerable().Reverse().ToArray() : result.ToArray();
		}

		public override bool Equals(object obj)
		{
			EventReport other = obj as EventReport;

			// Two empty slots with the same event number count as equal whatever their other
			// fields hold.
			return other != null &&
				EventNumber == other.EventNumber &&
				(EmptyMemory && other.EmptyMemory ||
				EventDateTime == other.EventDateTime &&
				EventQualifier == other.EventQualifier &&
				EventCode == other.EventCode &&
				PartitionNumber == other.PartitionNumber &&
				ZoneOrUserNumber == other.ZoneOrUserNumber &&
				CheckSum == other.CheckSum);
		}

		public override int GetHashCode()
		{
			// Uses only EventNumber, the one field that Equals always compares, so equal objects
			// always hash alike.
			return this.EventNumber.GetHashCode();
		}
	}
}
