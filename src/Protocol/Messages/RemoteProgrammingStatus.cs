/*
 * Reports the progress of remote programming as a two-byte payload of status then percentage. The
 * setters rebuild the payload, while the received-message constructor and FromArray parse it back.
 * A payload shorter than two bytes leaves both fields at their current values.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace HomeAlarm.Protocol.Messages
{
	public class RemoteProgrammingStatus : Message
	{
		/// <summary>
		/// OK is 0 and Error is 1 on the wire; any other received byte casts to an unnamed value.
		/// </summary>
		public enum Status
		{
			OK,
			Error
		};

		private byte status = 0;
		private byte percentage = 0;

		public Status ProgrammingStatus
		{
			get
			{
				return (Status)status;
			}
			set
			{
				status = (byte)value;
				BuildApplicationData();
			}
		}

		public byte Percentage
		{
			get
			{
				return percentage;
			}
			set
			{
				percentage = value;
				BuildApplicationData();
			}
		}

		public bool IsComplete
		{
			get
			{
				// True only at exactly 100, so a byte above 100 is not treated as complete.
				return this.percentage == 100;
			}
		}


		public RemoteProgrammingStatus()
		{
			this.Type = MessageType.RemoteProgrammingStatus;
		}

		public RemoteProgrammingStatus(Message msg) : base (msg)
		{
			this.Type = msg.Type;
            ParseApplicationData();
		}

		public new List<byte> ToArray()
		{
            this.BuildApplicationData();
			return base.ToArray();
		}

		public new void FromArray(List<byte> buffer)
		{
			base.FromArray(buffer);
            this.ParseApplicationData();
		}

        public virtual void BuildApplicationData()
        {
            this.ApplicationData.Clear();
            this.ApplicationData.Add(this.status);
            this.ApplicationData.Add(this.percentage);
        }

        public virtual void ParseApplicationData()
        {
            if (this.ApplicationData.Count >= 2)
            {
                this.status = this.ApplicationData[0];
                this.percentage = this.ApplicationData[1];
            }
        }

        public virtual string ToDebugString()
        {
            string res = base.ToString();
            res += " Status: " + this.ProgrammingStatus.ToString() + " Percentage: " + this.percentage.ToString() + "%";

            return res;
        }
        
	}
}
