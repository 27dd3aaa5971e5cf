 /*
  * Turns a stream of received bytes into messages and builds outgoing frames in the same format.
  * Feed appends each chunk to a shared buffer under a lock and calls Parse. Parse discards bytes
  * until a BEGIN marker, collects bytes through END while undoing ESC escapes, logs the raw frame,
  * checks the trailing two-byte CRC and passes decoded messages to EmitData subscribers.
  * PrepareToSend does the reverse: it appends the CRC high byte first, escapes marker bytes and
  * wraps the result in BEGIN and END.
  */
 using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;

namespace HomeAlarm.Protocol.Parser
{
    public class Parser
    {
        /// <summary>
        /// Holds received bytes not yet consumed as frames, and is also the lock object in Feed.
        /// </summary>
        private List<byte> Buffer;
        public delegate void EmitDataDelegate(Messages.Message data);
        public event EmitDataDelegate EmitData;

        public Parser()
        {
            Buffer = new List<byte>();
        }
        
        private void AppendToLowLevelLog(string text, byte[] buf)
        {
            // Writes one log file per day in the application's start folder, named by day, month
            // and year.
            string filename = System.Windows.Forms.Application.StartupPath + @"\binary-" + DateTime.Now.ToString("dd-MM-yy") + ".txt";
            // Appends each byte as a space and two uppercase hex digits, so 0x0A adds " 0A".
            foreach(byte b in buf)
                text += string.Format(" {0:X2}", b);

            text = DateTime.Now.ToString("dd-MM-yy HH-mm-ss") + " - " + text + Environment.NewLine;
            // A log that cannot be written is skipped, so the frame is still decoded.
            try
            {
                File.AppendAllText(filename, text);
            }
            catch { }
        }

        public void Feed(byte[] data)
        {
            lock (Buffer) // Add data to buffer
            {
                Buffer.AddRange(data);
                // Parsing inside the lock keeps another Feed call from changing the buffer while
                // frames are cut out of it.
                Parse();
            }
        }

        public void Parse()
        {
            while (Buffer.Count > 0)
            {
                bool messageBegin = false;
                bool messageEnd = false;
                bool esc = false;
                List<byte> unescaped = new List<byte>();
                List<byte> rawFrame = new List<byte>();

                // seek stays at 0 while leading bytes are removed, because RemoveAt shifts the
                // next byte into that index.
                int seek = 0;
                while (!messageBegin && seek < Buffer.Count) // Discard bytes until message beginning
                {
                    if (Buffer[seek] != (int)ReceiveStates.Id.BEGIN) // Not message beginning
                    {
                        Buffer.RemoveAt(seek);
                        continue;
                    }
                    else
                    {
                        messageBegin = true;
                        seek++;
                        rawFrame.Add((int)ReceiveStates.Id.BEGIN);
                    }
                }
                if (!messageBegin) // No message start found
                    return;

                // Scanning restarts at the frame start on every pass, so a frame that arrives over
                // several Feed calls is rebuilt from scratch once it is complete.
                while (!messageEnd && seek < Buffer.Count)
                {
                    byte recv = Buffer[seek++];
                    rawFrame.Add(recv);
                    
                    if(recv == (int)ReceiveStates.Id.END) /* End of message */
                    {
                        messageEnd = true;
                        // The frame, from BEGIN through END, leaves the buffer only here, so the
                        // earlier returns leave partial data in place.
                        Buffer.RemoveRange(0, seek); /* Remove message from buffer */
                    }
                    else if(recv == (int)ReceiveStates.Id.ESC) /* Esc Char */
                    {
                        esc = true;
                    }
                    else
                    {
                        if (esc)
                        {
                            // The sender XORs an escaped byte with 0x40, so XORing again restores
                            // it: a received 0x20 after ESC yields 0x60.
                            unescaped.Add((byte)(recv ^ 0x40));
                            esc = false;
                        }
                        else
                        {
                            unescaped.Add(recv);
                        }
                    }
                }

                // Without END, the partial frame stays buffered and parsing stops until more data
                // arrives.
                if (!messageEnd)
                    return;

                AppendToLowLevelLog("[RCV]", rawFrame.ToArray());

                // A frame that fails this check or the CRC comparison is dropped silently, and the
                // loop moves on to the next frame.
                if (unescaped.Count < 2) // Too short to hold a CRC
                    continue;

                // The last two bytes are the CRC with the high byte first, so trailing 0x12 0x34
                // gives 0x1234. They are removed before the CRC is computed over the rest of the
                // frame.
                UInt16 crc = (UInt16)((unescaped[unescaped.Count - 2] << 8) + unescaped[unescaped.Count - 1]);
                unescaped.RemoveRange(unescaped.Count - 2, 2);
                if (crc == PST.Utils.CRC.crcCRC_ccitt(unescaped.ToArray()))
                {
                    // A null result from Decode is not emitted.
                    Messages.Message msg = Decoder.Decode(unescaped);
                    if(msg != null)
                        OnEmitData(msg);
                }
            }
        }
        
        /// <summary>
        /// Prepares a message to be sent
        /// </summary>
        /// <param name="msg"></param>
        /// <returns>An array that is ready to be sent.</returns>
        public byte[] PrepareToSend(Messages.Message msg)
        {
            List<byte> data = new List<byte>();
            
            data.Add((int)ReceiveStates.Id.BEGIN);

            List<byte> msgData = msg.ToArray();

            // The CRC covers the unescaped payload, which matches the receiver's check after it
            // undoes escaping.
            UInt16 crc = PST.Utils.CRC.crcCRC_ccitt(msgData.ToArray());
            msgData.Add((byte)(crc >> 8));
            msgData.Add((byte)crc);

            // Escaping covers the CRC bytes as well as the payload, so a CRC byte equal to a
            // marker is sent escaped too.
            foreach (byte b in msgData)
            {
                // Escape message beginning/end
                if ((b == (int)ReceiveStates.Id.ESC) || (b == (int)ReceiveStates.Id.BEGIN) || (b == (int)ReceiveStates.Id.END))
                {
                    data.Add((int)ReceiveStates.Id.ESC);
                    data.Add((byte)(b ^ 0x40));
                }
                else
                {
                    data.Add(b);
                }
            }

            data.Add((int)ReceiveStates.Id.END);

            return data.ToArray();
        }

        protected void OnEmitData(Messages.Message data)
        {
            // No event is raised when there are no subscribers.
            if (EmitData != null && data != null)
            {
                EmitData(data);
            }
        }
    }
}
