/*
 * Builds and reads the protocol messages that enter or leave configuration mode. The payload is a
 * 16-bit mode with the high byte first, then a one-byte length, then that many data bytes. The
 * Mode, Length and Data setters each rebuild ApplicationData, so the payload follows the last
 * value set. Responses are read through CommandAccepted, from the first data byte, and through
 * Device, from a product number in data bytes 1 and 2.
 */
namespace HomeAlarm.Protocol.Messages
{
    using System;
    using System.Collections.Generic;
    using HomeAlarm.Utils;

    public class ConfigCommandMessage : Message
    {
        /// <summary>
        /// Default enum numbering gives EnterConfig 0 through ExitConfigResponse 3; these numbers
        /// are written as the mode.
        /// </summary>
        public enum CommandMode
        {
            EnterConfig,
            EnterConfigResponse,
            ExitConfig,
            ExitConfigResponse
        }

        #region Properties

        ushort commandMode = 0;
        public CommandMode Mode
        {
            get { return (CommandMode)this.commandMode; }
            set { this.commandMode = (ushort)value; this.BuildApplicationData(); }
        }

        byte dataLength = 0;
        public byte Length
        {
            get { return this.dataLength; }
            set { this.dataLength = value; this.BuildApplicationData(); }
        }

        List<byte> data = new List<byte>();
        public List<byte> Data
        {
            get { return this.data; }
            // The count is cast to byte, so a 300-byte list records length 44 while all 300 bytes
            // are still added to the payload.
            set { this.data = value; this.Length = (byte)this.data.Count; }
        }

        public bool CommandAccepted
        {
            get
            {
                // True only in a response mode whose first data byte is exactly 1; request modes
                // and empty data give false.
                if (this.Mode == ConfigCommandMessage.CommandMode.EnterConfigResponse || this.Mode == ConfigCommandMessage.CommandMode.ExitConfigResponse)
                {
                    if (this.Data.Count > 0)
                    {
                        return (this.Data[0] == 1);
                    }
                }
                return false;
            }
        }

        public ProductIdentificationNumber Device
        {
            get
            {
                if (this.Mode == ConfigCommandMessage.CommandMode.EnterConfigResponse)
                {
                    if (this.Data.Count >= 3)
                    {
                        // Example: data 01 00 2A gives product number 0x002A. It is returned only
                        // when it equals a ProductIdentificationNumber value; otherwise the result
                        // is None.
                        ushort productNumber = (ushort)((this.Data[1] << 8) + this.Data[2]);

                        foreach (ushort id in Enum.GetValues(typeof(ProductIdentificationNumber)))
                        {
                            if (id == productNumber)
                            {
                                return (ProductIdentificationNumber)id;
                            }
                        }
                    }
                }

                return ProductIdentificationNumber.None;
            }
        }


        #endregion

        public ConfigCommandMessage() : base()
        {
            this.Type = MessageType.ConfigCommand;
        }

        public ConfigCommandMessage(Message msg) : base(msg)
        {
            this.Type = msg.Type;
            this.ParseApplicationData();
        }

        /// <summary>
        /// Replacing Data with an empty list sets Length to 0 and rebuilds the payload with no data
        /// bytes.
        /// </summary>
        public ConfigCommandMessage(CommandMode mode) : this() 
        {
            this.Mode = mode;
            this.Data = new List<byte>();
        }

        public ConfigCommandMessage(CommandMode mode, ushort productID, uint memorymapSize) : this(mode)
        {
            // These six bytes are the data after the mode bytes and the length byte, so every
            // rebuild of the payload keeps them.
            Data.Add((byte)(productID >> 8));
            Data.Add((byte)(productID));
            // The size is split with the high byte first, e.g. 0x00012000 gives 00 01 20 00.
            Data.Add((byte)(memorymapSize >> 24));
            Data.Add((byte)(memorymapSize >> 16));
            Data.Add((byte)(memorymapSize >> 8));
            Data.Add((byte)(memorymapSize));
            this.Length = (byte)Data.Count;
        }

        public new List<byte> ToArray()
        {
            // Rebuilding first makes the payload match the current fields; as with AckMessage,
            // this holds only when called through this type.
            BuildApplicationData();
            return base.ToArray();
        }

        public new void FromArray(List<byte> buffer)
        {
            base.FromArray(buffer);
            ParseApplicationData();
        }

        public virtual void BuildApplicationData()
        {
            ApplicationData.Clear();
            ApplicationData.Add((byte)(this.commandMode >> 8));
            ApplicationData.Add((byte)this.commandMode);
            ApplicationData.Add(this.Length);

            foreach (var item in this.Data)
            {
                ApplicationData.Add(item);
            }
        }

        public virtual void ParseApplicationData()
        {
            // Fewer than three bytes leaves every field unchanged.
            if (this.ApplicationData.Count >= 3)
            {
                this.commandMode = (ushort)((ApplicationData[0] << 8) + ApplicationData[1]);
                // Fields are set directly rather than through the setters, so parsing does not
                // rebuild ApplicationData while reading it.
                this.dataLength = ApplicationData[2];

                // Data is replaced only when all Length bytes are present; otherwise the old data
                // stays while Length already holds the new count. Example: 00 01 02 01 00 gives
                // EnterConfigResponse, length 2 and data 01 00, so CommandAccepted is true.
                if (this.ApplicationData.Count >= (this.Length + 3))
                {
                    this.data.Clear();

                    for (int i = 0; i < this.Length; i++)
                    {
                        this.data.Add(this.ApplicationData[i + 3]);
                    }
                }
            }
        }

        public virtual string ToDebugString()
        {
            string output = base.ToString();
            output += " Mode: " + this.Mode.ToString();

            if (this.Data.Count > 0)
            {
                // Only the first data byte is shown, which for responses is the accept flag.
                output += " Data: " + this.Data[0].ToString();
            }

            return output;
        }

    }
}
