/*
 * Handles serial communication between the PC application and an alarm central. Outgoing messages
 * get addresses, a sequence number and the password, go into a queue, and are sent one per tick of
 * a Windows Forms timer. Incoming bytes go to a parser, whose EmitData event hands decoded
 * messages back. CheckResponse matches each reply to queued messages by SQN, removes them and
 * raises the typed result events. A message sent MAX_ATTEMPTS times without a reply stops
 * everything. Event-log reads skip the queue: they open the port, send a request and block on a
 * Receiver until a matching reply arrives or the retries run out.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using System.IO.Ports;
using System.IO;
using System.Windows.Forms;
using HomeAlarm.Protocol.Parser;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Protocol.Error;
using HomeAlarm.Data.Elements.Components;
using HomeAlarm.Utils;
using HomeAlarm.Properties;
using System.Linq;
using Message = HomeAlarm.Protocol.Messages.Message;
using Timer = System.Windows.Forms.Timer;

namespace HomeAlarm.Protocol
{
    public class ProtocolManager
    {
        public delegate void StringDelegate(string error);
        public event StringDelegate TooManyAttempts;
        /// <summary>
        /// Each On* method below raises its event only when at least one handler is attached, so
        /// raising with no subscribers does nothing.
        /// </summary>
        public void OnTooManyAttempts(string error) 
        {
            if (TooManyAttempts != null)
            { 
                TooManyAttempts(error);
            }
        }

        public delegate void CountUpdatedDelegate(int count);
        public event CountUpdatedDelegate CountUpdated;
        public void OnCountUpdated() 
        {
            if (CountUpdated != null)
            { 
                // Reports the queue size after the change; CheckResponse calls this once for each
                // matched message it removes.
                CountUpdated(this.MessageQueue.Count);
            }
        }

        public delegate void ParameterErrorDelegate(ParameterError error);
        public event ParameterErrorDelegate ParameterError;
        public void OnParameterError(ParameterError error) 
        {
            if (ParameterError != null)
            { 
                ParameterError(error);
            }
        }

        public delegate void ConfigCommandDelegate(ConfigCommandMessage.CommandMode mode, ProductIdentificationNumber dev);
        public event ConfigCommandDelegate ConfigCommandError;
        /// <summary>
        /// Refusals carry no device, so ProductIdentificationNumber.None is always passed as the
        /// second argument.
        /// </summary>
        public void OnConfigCommandError(ConfigCommandMessage.CommandMode mode) 
        {
            if (ConfigCommandError != null) 
            { 
                ConfigCommandError(mode, ProductIdentificationNumber.None);
            }
        }
        public event ConfigCommandDelegate ConfigCommandDone;
        public void OnConfigCommandDone(ConfigCommandMessage.CommandMode mode, ProductIdentificationNumber dev) 
        {
            if (ConfigCommandDone != null) 
            { 
                ConfigCommandDone(mode, dev);
            }
        }
        
        public delegate void TestCommandDelegate(TestCommandResponseMessage.CommandMode mode, UInt16 version);
        public event TestCommandDelegate TestCommandError;            
        /// <summary>
        /// The version argument is not forwarded: handlers always receive 0.
        /// </summary>
        public void OnTestCommandError(TestCommandResponseMessage.CommandMode mode, UInt16 version)
        {
            if (TestCommandError != null)
            { 
                TestCommandError(mode, 0);
            }
        }
        public event TestCommandDelegate TestCommandDone;            
        public void OnTestCommandDone(TestCommandResponseMessage.CommandMode mode, UInt16 version)
        {
            if (TestCommandDone != null)
            { 
                TestCommandDone(mode, version);
            }
        }

        public delegate void RemoteProgrammingDelegate(RemoteProgrammingStatus.Status status, byte percentage);
        public event RemoteProgrammingDelegate RemoteProgrammingEvent;

        public void OnRemoteProgrammingStatus(RemoteProgrammingStatus.Status status, byte percentage) 
        {
            if (RemoteProgrammingEvent != null) 
            { 
                this.RemoteProgrammingEvent(status, percentage);
            }
        }

        public event StringDelegate ExceptionMessage;
        /// <summary>
        /// Raised by the serial error paths (Configure, Start, SendData) with the SerialPortError
        /// text, usually right after Stop has run.
        /// </summary>
        public void OnException(string error)
        {
            if (ExceptionMessage != null)
            { 
                ExceptionMessage(error);
            }
        }

        internal delegate void ParameterChangedDelegate(ParameterReadResponseMessage msg);
        internal event ParameterChangedDelegate ParameterChanged;
        /// <summary>
        /// Raised from CheckResponse for each successful parameter read reply that matches a queued
        /// request.
        /// </summary>
        internal void OnParameterChanged(ParameterReadResponseMessage msg) 
        {
            if (ParameterChanged != null)
            { 
                ParameterChanged(msg);
            }
        }

        internal event Action<EventReport> EventReceived;
        /// <summary>
        /// Raised by GetEventsBuffer once for every event it adds to its result, so a listener sees
        /// events while the read is still running.
        /// </summary>
        internal void OnEventReceived(EventReport eventReceived) 
        {
            if (this.EventReceived != null) 
                EventReceived(eventReceived);
        }
        
        // Transport management
        private SerialPort serialPort;
        
        // Protocol management
        private Byte PCApplicationAddress = 0x00;
        /// <summary>
        /// Every outgoing header gets DSTA set to this central address and SRCA set to the PC
        /// address (0x00). Incoming messages are accepted only when these two are reversed.
        /// </summary>
        private Byte CentralAddress = 0x02;
        private Parser.Parser parser;
        /// <summary>
        /// Shared by queued messages and the direct event queries. Each use takes the current value
        /// and then increments it, and as a byte it wraps from 255 back to 0.
        /// </summary>
        private Byte SQN = 0x00;
               
        // Transaction
        private byte PSL = 0x04;
        /// <summary>
        /// Holds messages waiting for a reply, including those already sent. It is null until
        /// Configure creates it, and it is locked because replies are matched and removed from the
        /// serial receive thread.
        /// </summary>
        private List<Message> MessageQueue;
        /// <summary>
        /// Starts with length 4; Configure changes the length and loads the password text.
        /// </summary>
        private Password Pwd = new Password(4);
        
        // Query-related and reply management
        private int MAX_ATTEMPTS = 20;

        /// <summary>
        /// Because this is a Windows Forms timer, its Tick runs on the UI thread while replies are
        /// handled on the serial thread.
        /// </summary>
        private Timer SendMsgTimer;
        /// <summary>
        /// Set by MessageReceivedHandler after the first matched reply; the next tick then moves
        /// from the slow to the fast interval. Start clears it again.
        /// </summary>
        private bool switchTimer = false;
        /// <summary>
        /// Tick intervals in milliseconds. Before any reply, one queued message is sent every 500
        /// ms; after one, every 100 ms.
        /// </summary>
        private int SLOW_INTERVAL = 500;
        private int FAST_INTERVAL = 100;        

        // Constructor
        public ProtocolManager()
        {
            this.parser = new Parser.Parser();
            this.parser.EmitData += new Parser.Parser.EmitDataDelegate(this.MessageReceivedHandler);
            this.SendMsgTimer = new Timer();
            this.SendMsgTimer.Tick += new EventHandler(this.SendMsgTimer_Tick);
            this.SendMsgTimer.Interval = this.SLOW_INTERVAL;
            // Mono never raises SerialPort.DataReceived, so there the port is polled on this
            // thread and the handler runs on it instead of on a SerialPort thread.
            if (Type.GetType("Mono.Runtime") != null)
            {
                Timer pollTimer = new Timer();
                pollTimer.Interval = 20;
                // The event args are null here; DataReceivedHandler does not read them.
                pollTimer.Tick += delegate { if (this.serialPort != null) this.DataReceivedHandler(this.serialPort, null); };
                pollTimer.Start();
            }
        }

        //Loggings
        private void AppendToParameterLog(string text)
        {
            // One file per day in the application's startup folder, e.g. parameter-05-03-24.txt.
            // Write failures are swallowed so logging can never stop the protocol.
            String path = Application.StartupPath + @"\parameter-" + DateTime.Now.ToString("dd-MM-yy") + @".txt";
            text = DateTime.Now.ToString("dd-MM-yy HH-mm-ss") + " - " + text + Environment.NewLine;
            try
            {
                File.AppendAllText(path, text);
            }
            catch { }
        }

        private void AppendToHighLevelLog(string text)
        {
            String path = Application.StartupPath + @"\info-" + DateTime.Now.ToString("dd-MM-yy") + @".txt";
            text = DateTime.Now.ToString("dd-MM-yy HH-mm-ss") + " - " + text + Environment.NewLine;
            try
            {
                File.AppendAllText(path, text);
            }
            catch { }
        }

        private void AppendToLowLevelLog(string text, byte[] buf)
        {
            String path = Application.StartupPath + @"\binary-" + DateTime.Now.ToString("dd-MM-yy") + @".txt";
            // Adds each byte as two uppercase hex digits after a space. For example, "[SND]" with
            // bytes 0x0A and 0xFF becomes "[SND] 0A FF".
            foreach (byte aByte in buf)
            {
                text += " " + string.Format("{0:X2}", aByte);
            }
            text = DateTime.Now.ToString("dd-MM-yy HH-mm-ss") + " - " + text + Environment.NewLine;
            try
            {
                File.AppendAllText(path, text);
            }
            catch { }
        }

        // Start-stop control procedures
        public void Configure(string portname, int PSL, string Password)
        {
            try
            {
                // Unhooks and disposes any previous port before building a new one, so a
                // reconfigure does not leave two handlers feeding the parser.
                if (serialPort != null)
                {
                    serialPort.DataReceived -= new SerialDataReceivedEventHandler(this.DataReceivedHandler);
                    serialPort.Dispose();
                }
                this.serialPort = new SerialPort();
                this.serialPort.DataReceived += new SerialDataReceivedEventHandler(this.DataReceivedHandler);
                // If creating or naming the port throws, the error is reported, but the PSL,
                // password, SQN and queue below are still reset.
                this.serialPort.BaudRate = 57600;
                this.serialPort.PortName = portname;
            }
            catch { this.OnException(Strings.SerialPortError); }

            // The stored PSL is half the value given, while the password length uses the full
            // value. For example, Configure("COM3", 8, pwd) stores PSL 4 and an 8-long password.
            this.PSL = (byte)(PSL / 2);
            this.Pwd.SetLength((byte)PSL);
            this.Pwd.FromString(Password, true);
            this.SQN = 0;

            // A fresh queue drops any messages still pending from the previous configuration.
            this.MessageQueue = new List<Message>();
        }

        /// <summary>
        /// Changes only PSL and password length; the port, SQN and queue are left as they are.
        /// </summary>
        public void Configure(byte PSL)
        {
            this.PSL = (byte)(PSL / 2);
            this.Pwd.SetLength(PSL);
        }

        public void Start()
        {
            try
            {
                // Requires Configure first, since serialPort is null until then. Any failure here
                // stops the manager and reports SerialPortError.
                if (!this.serialPort.IsOpen) this.serialPort.Open();

                this.SendMsgTimer.Stop();
                // Each start begins at the slow interval with switchTimer cleared, so the fast
                // rate is earned again by a new reply.
                this.SendMsgTimer.Interval = this.SLOW_INTERVAL;
                this.switchTimer = false;
                this.SendMsgTimer.Start();
            }
            catch 
            {
                this.Stop();
                this.OnException(Strings.SerialPortError); 
            }
        }

        public void Stop()
        {
            // Stops sending, discards all pending messages, then closes and disposes the port. The
            // field keeps the disposed object, so Configure is needed to get a working port again.
            this.SendMsgTimer.Stop();

            if (this.MessageQueue != null) lock (this.MessageQueue) this.MessageQueue.Clear();

            try
            {
                if (this.serialPort != null)
                {
                    if (this.serialPort.IsOpen) this.serialPort.Close();
                    this.serialPort.DataReceived -= new SerialDataReceivedEventHandler(this.DataReceivedHandler);
                    this.serialPort.Dispose();
                }
            }
            catch { }
       }

        /// <summary>
        /// Only stamps the message and queues it; nothing is sent until the timer ticks, so Start
        /// must have been called. Before Configure the queue is null and the message is dropped,
        /// although an SQN is still used.
        /// </summary>
        public void SendMessage(Message msg)
        {
            if (msg != null)
            {
                msg.SQN = SQN++;
                msg.VRS = 0; // for now, hard-coded
                msg.PSL = this.PSL;
                msg.Password = this.Pwd.ToUInt();
                msg.DSTA = this.CentralAddress;
                msg.SRCA = this.PCApplicationAddress;

                if (this.MessageQueue != null)
                {
                    lock (this.MessageQueue) this.MessageQueue.Add(msg);
                    AppendToHighLevelLog("Adding to queue.. " + msg.ToString());
                }
            }
        }

        public void SendAck(Message msg)
        {
            AckMessage ack = new AckMessage();

            // The acknowledgement reuses the received message's SQN so the central can match it.
            // It is written at once, not queued.
            ack.SQN = msg.SQN;
            ack.VRS = 0; // for now, hard-coded
            ack.PSL = this.PSL;
            ack.Password = this.Pwd.ToUInt();
            ack.DSTA = this.CentralAddress;
            ack.SRCA = this.PCApplicationAddress;

            this.SendData(this.parser.PrepareToSend(ack));
        }

        public int GetMessageQCount()
        {
            // Throws if Configure has not created the queue yet.
            return this.MessageQueue.Count;
        }

        private bool SendData(byte[] frame)
        {
            // SendData, OpenSerial and CloseSerial all lock on the same interned string literal,
            // so writes, opens and closes from the UI thread and query threads do not overlap.
            // Returns false, without writing, if the port is closed.
            lock ("serialPort")
            {
                try
                {
                    if (this.serialPort.IsOpen)
                    {
                        AppendToLowLevelLog("[SND]", frame);
                        this.serialPort.Write(frame, 0, frame.Length);
                        return true;
                    }
                    return false;
                }
                catch
                {
                    // A write failure shuts down the whole manager (timer, queue, port) rather
                    // than retrying.
                    this.Stop();
                    this.OnException(Strings.SerialPortError);
                    return false;
                }
            }
        }

        public void SendNextMessage()
        {
            // Replies are matched and removed on the receive thread, so the queue is locked.
            lock (this.MessageQueue)
            if (this.MessageQueue.Count == 0)
            {
                this.Stop();
            }
            else
            {
                // The head always counts as an attempt, even when the write fails. After a
                // successful write the head moves to the tail, so queued messages take turns. For
                // example, with three pending messages at the fast interval, each is resent every
                // 300 ms until answered.
                Message head = this.MessageQueue.First();
                if (head.Attempts < MAX_ATTEMPTS)
                {
                    head.Attempts++;
                    // When SendData returns false (port closed), the head stays at the front and
                    // is tried again on the next tick, using up another attempt.
                    if (this.SendData(this.parser.PrepareToSend(head)))
                    {
                        this.MessageQueue.Remove(head);
                        this.MessageQueue.Add(head);
                        AppendToHighLevelLog("[SND] " + head.ToString());

                        if (head is ParameterMessage)
                            AppendToParameterLog(((ParameterMessage)head).ToDebugString());
                    }
                }
                else
                {
                    // After 20 unanswered sends, Stop clears the whole queue, not just this
                    // message, and the failed message's text goes to TooManyAttempts.
                    this.Stop();

                    if (head is ParameterMessage)
                        this.OnTooManyAttempts(((ParameterMessage)head).ToDebugString());
                    else
                        this.OnTooManyAttempts(head.ToString());

                }
            }
        }

        // data receipt handler
        private void DataReceivedHandler(object sender, SerialDataReceivedEventArgs e)
        {
            int n = 0;
            int readbytes = 0;

            // Runs on the SerialPort event thread, or on the UI thread when polled under Mono. It
            // keeps reading until BytesToRead reports nothing left.
            if (this.serialPort.IsOpen)
                n = this.serialPort.BytesToRead;

            while (n > 0 && this.serialPort.IsOpen)
            {
                Byte[] buf = new Byte[n];
                Array.Clear(buf, 0, n);

                try
                {
                    if (this.serialPort.IsOpen)
                    {

                        readbytes = this.serialPort.Read(buf, 0, n);
                        n = serialPort.BytesToRead;
                        // Read can return fewer bytes than requested, so the buffer is trimmed
                        // before the parser sees it. Otherwise stale zero bytes would be fed as
                        // data.
                        Array.Resize(ref buf, readbytes);
                        // The parser's EmitData passes complete messages to MessageReceivedHandler
                        // and to any Receiver a query method has subscribed.
                        this.parser.Feed(buf);
                        AppendToLowLevelLog("[RCV]", buf);
                    }
                }
                // A failed read ends this call; the next DataReceived (or poll) reads again.
                catch { n = 0; }
            }
        }

        // message receipt handler
        private void MessageReceivedHandler(Message msg)
        {
            // Messages not addressed from the central to the PC are ignored here, though
            // subscribed Receivers still see them.
            if (msg.SRCA == this.CentralAddress && msg.DSTA == this.PCApplicationAddress)
            {
                AppendToHighLevelLog("[RCV] " + msg.ToString());

                if (msg.Type == MessageType.ParameterReadResponse ||
                    msg.Type == MessageType.ParameterWriteResponse ||
                    msg.Type == MessageType.ConfigCommand ||
                    msg.Type == MessageType.TestCommandResponse)
                {
                    // Only these four reply types are matched against the queue. Other types, such
                    // as event reports, are handled elsewhere or ignored here.
                    if (this.CheckResponse(msg))
                    {
                        this.switchTimer = true;
                    }
                }

                if (msg.Type == MessageType.RemoteProgrammingStatus)
                {
                    // The type check above ensures the `as` cast gives a non-null status.
                    RemoteProgrammingStatus status = msg as RemoteProgrammingStatus;
                    OnRemoteProgrammingStatus(status.ProgrammingStatus, status.Percentage);
                }
            }
        }

        // queue management function: send next waiting message
        private void SendMsgTimer_Tick(object sender, EventArgs e)
        {
            // The timer is stopped first and restarted only while messages are pending. When the
            // queue empties, ticking ends until Start is called again.
            this.SendMsgTimer.Stop();

            if (this.MessageQueue.Count > 0)
            {
                // The switch happens once, from slow to fast. The interval then stays fast until
                // Start resets it.
                if (this.switchTimer &&
                    this.SendMsgTimer.Interval == this.SLOW_INTERVAL)
                {
                    this.SendMsgTimer.Interval = this.FAST_INTERVAL;
                }
                this.SendMsgTimer.Start();
                this.SendNextMessage();
            }
        }

        // reply management function: check if a response is expected
        public bool CheckResponse(Message resp)
        {
            List<Message> messages;
            // Only messages with this SQN that were actually sent (Attempts > 0) count as
            // answered. Without a match the method returns false and raises no events.
            lock (this.MessageQueue)
                messages = (from m in this.MessageQueue
                            where m.SQN == resp.SQN && m.Attempts > 0
                            select m).ToList();
            
            if(messages.Count > 0)
            {
                if (resp is ParameterResponseMessage)
                {
                    ParameterResponseMessage parameterResponse = (ParameterResponseMessage)resp;
                   
                    this.AppendToParameterLog(parameterResponse.ToDebugString());

                    // A parameter error stops the manager, which also clears the queue, and
                    // returns false. So the reply is reported as unmatched and switchTimer is not
                    // set.
                    if (parameterResponse.ErrorCode != ErrorCodes.Ok)
                    {
                        this.Stop();
                        OnParameterError(new ParameterError(parameterResponse));
                        return false;
                    }
                    else
                    {
                        if (parameterResponse is ParameterReadResponseMessage)
                        {
                            OnParameterChanged((ParameterReadResponseMessage)parameterResponse);
                        }
                    }
                }
                else if (resp is ConfigCommandMessage)
                {
                    ConfigCommandMessage configResponse = (ConfigCommandMessage)resp;
                    // Only enter and exit config responses raise events; other modes with a
                    // matching SQN are just removed from the queue below.
                    if (configResponse.Mode == ConfigCommandMessage.CommandMode.EnterConfigResponse ||
                        configResponse.Mode == ConfigCommandMessage.CommandMode.ExitConfigResponse)
                    {
                        if (!configResponse.CommandAccepted)
                        {
                            this.Stop();
                            OnConfigCommandError(configResponse.Mode);
                        }
                        else
                        {
                            OnConfigCommandDone(configResponse.Mode, configResponse.Device);
                        }
                    }
                }
                else if (resp is TestCommandResponseMessage)
                {
                    TestCommandResponseMessage testResponse = (TestCommandResponseMessage)resp;
                    
                    if (!testResponse.CommandAccepted)
                    {
                        // A refused firmware-version read is still reported as done, with the
                        // version from the reply. Any other refused test command stops the manager
                        // and reports an error.
                        if (testResponse.Mode == TestCommandResponseMessage.CommandMode.ReadFwVersion)
                        {
                            OnTestCommandDone(testResponse.Mode, testResponse.Version);
                        }
                        else
                        {
                            this.Stop();
                            OnTestCommandError(testResponse.Mode, 0);
                        }
                    }
                    else
                    {
                        OnTestCommandDone(testResponse.Mode, testResponse.Version);
                    }
                }

                // Removes every queued message with the matched SQN and raises CountUpdated after
                // each one. If Stop already cleared the queue, the removals find nothing.
                for (int i = messages.Count-1; i >= 0; i--)
                {
                    lock (this.MessageQueue) this.MessageQueue.Remove(messages[i]);
                    OnCountUpdated();
                }
            }
            return messages.Count > 0;
        }
        /// <summary>
        /// Empties the queue without stopping the timer or closing the port; the next tick finds it
        /// empty and leaves the timer stopped.
        /// </summary>
        internal void CancelAllMessages()
        {
            lock (this.MessageQueue) this.MessageQueue.Clear();
        }

        /// <summary>
        /// Used by the blocking event queries to bracket their transfer, under the same lock as
        /// SendData.
        /// </summary>
        private void OpenSerial()
        {
            lock ("serialPort")
            {
                if (!serialPort.IsOpen ) this.serialPort.Open();
            }
        }
        private void CloseSerial()
        {
            lock ("serialPort")
            {
                if (serialPort.IsOpen) this.serialPort.Close();
            }
        }

        /// <summary>
        /// Connects the parser's EmitData (raised on the receive side) with a thread blocked in
        /// Query. OnReceived keeps the first accepted message and signals, and Wait blocks until
        /// that signal arrives.
        /// </summary>
        public class Receiver<D> : IDisposable
        {
            public D Data { get; private set; }

            private AutoResetEvent dataReceived;

            public Receiver()
            {
                // The default predicate accepts every message; each query method replaces it with
                // its own filter.
                this.Data = default(D);
                this.dataReceived = new AutoResetEvent(false);
                this.predicate = new Predicate<D>(
                    delegate(D d)
                    {
                        return true;
                    }
                );
            }

            private Predicate<D> predicate;
            public Predicate<D> Predicate 
            {
                get { return predicate; }
                set { predicate = value; } 
            }

            public bool Wait()
            {
                // A timeout of -1 makes WaitOne block with no time limit.
                return this.Wait(-1);
            }

            public bool Wait(int millisecondsTimeout)
            {
                // The AutoResetEvent stays set if data arrived before Wait was called, so an early
                // reply is not lost. It resets after releasing one waiter.
                return this.dataReceived.WaitOne(millisecondsTimeout);
            }

            public void OnReceived(D data)
            {
                // Rejected messages leave Data and the signal untouched. Each accepted message
                // overwrites Data, so Data holds the latest accepted one.
                if (this.Predicate.Invoke(data))
                {
                    this.Data = data;
                    this.dataReceived.Set();
                }
            }

            public void Dispose()
            { }
        }

        /// <summary>
        /// Reads the event memory one entry at a time, starting at event 0, until the central
        /// reports an empty memory or returns a lower event number than the one asked for. It
        /// returns the events collected in order.
        /// </summary>
        internal IEnumerable<EventReport> GetEventsBuffer()
        {
            RequestEvent request = new RequestEvent();
            
            UInt16 eventNumber = 0;
            Boolean memoryEmpty = false;
            Boolean complete = false;

            List<EventReport> result = new List<EventReport>();

            request.VRS = 0; // for now, hard-coded
            request.PSL = this.PSL;
            request.Password = this.Pwd.ToUInt();
            request.DSTA = this.CentralAddress;
            request.SRCA = this.PCApplicationAddress;

            // The port is opened for the whole read and closed again on both the normal and the
            // exception path.
            this.OpenSerial();

            try
            {
                while (!memoryEmpty && !complete)
                {
                    UInt16 currentEventNumber = eventNumber++;
                    // Each request takes a new SQN, so the predicate below can tell this reply
                    // from a late one to an earlier request.
                    request.SQN = SQN++;
                    request.EventNumber = currentEventNumber;
                    request.BuildApplicationData();
                    using (Receiver<Message> receiver = new Receiver<Message>())
                    {
                        receiver.Predicate = delegate(Message messageData)
                        {
                            // A late reply to an earlier request carries that request's SQN.
                            return (messageData.SRCA == this.CentralAddress &&
                                messageData.DSTA == this.PCApplicationAddress &&
                                messageData.SQN == request.SQN &&
                                messageData is EventReport);
                        };
                        // The receiver is subscribed before sending, so a reply that arrives
                        // before Wait starts still gets caught.
                        this.parser.EmitData += new Parser.Parser.EmitDataDelegate(receiver.OnReceived);
                        // Waits up to 1000 ms per send and sends at most 5 times, so an unanswered
                        // event gives up after about 5 seconds and throws below.
                        EventReport rsp = this.Query(1000, 5, this.parser.PrepareToSend(request), receiver) as EventReport;
                        this.parser.EmitData -= new Parser.Parser.EmitDataDelegate(receiver.OnReceived);

                        if (rsp != null)
                        {
                            memoryEmpty = rsp.EmptyMemory;
                            // A lower number means the central has run past its last event. For
                            // example, a request for event 3 answered with event 0 ends the loop,
                            // and that report is not added.
                            complete = rsp.EventNumber < currentEventNumber;
                            if (!memoryEmpty && !complete)
                            {
                                OnEventReceived(rsp);
                                result.Add(rsp);
                            }
                        }
                        else
                            throw new Exception(Strings.ExportEventsBufferLoadingError);
                    }
                }
            }
            catch (Exception)
            {
                this.CloseSerial();
                throw;
            }
            this.CloseSerial();
            return result;
        }
        /// <summary>
        /// Fetches one event by number. A reply that reports an empty memory also ends the wait and
        /// is returned, so callers must check EmptyMemory as well.
        /// </summary>
        internal EventReport GetEvent(UInt16 eventNumber)
        {
            RequestEvent request = new RequestEvent();
            EventReport result = null;
            
            request.VRS = 0; // for now, hard-coded
            request.PSL = this.PSL;
            request.Password = this.Pwd.ToUInt();
            request.DSTA = this.CentralAddress;
            request.SRCA = this.PCApplicationAddress;

            this.OpenSerial();

            try
            {
                request.SQN = SQN++;
                request.EventNumber = eventNumber;
                request.BuildApplicationData();
                using (Receiver<Message> receiver = new Receiver<Message>())
                {
                    receiver.Predicate = delegate(Message messageData)
                        {
                            // Unlike GetEventsBuffer, this filter does not check the source and
                            // destination addresses.
                            return
                                (messageData is EventReport) && messageData.SQN == request.SQN &&
                                ((((EventReport)messageData).EmptyMemory) ||
                                (((EventReport)messageData).EventNumber == eventNumber));
                        };
                    this.parser.EmitData += new Parser.Parser.EmitDataDelegate(receiver.OnReceived);
                    // One send and a 5-second wait: no retry is made, and a missing reply throws.
                    result = this.Query(5000, 1, this.parser.PrepareToSend(request), receiver) as EventReport;
                    this.parser.EmitData -= new Parser.Parser.EmitDataDelegate(receiver.OnReceived);
                    if (result == null)
                        throw new Exception(Strings.ExportEventsBufferLoadingError);
                }
            }
            catch (Exception)
            {
                this.CloseSerial();
                throw;
            }
            this.CloseSerial();

            return result;
        }

        /// <summary>
        /// Asks the central for its most recent event and returns the first event report that
        /// carries this request's SQN.
        /// </summary>
        internal EventReport GetLastEvent()
        {
            RequestLastEvent request = new RequestLastEvent();
            EventReport result = null;

            request.VRS = 0; // for now, hard-coded
            request.PSL = this.PSL;
            request.Password = this.Pwd.ToUInt();
            request.DSTA = this.CentralAddress;
            request.SRCA = this.PCApplicationAddress;

            this.OpenSerial();
            try
            {
                request.SQN = SQN++;
                request.BuildApplicationData();
                using (Receiver<Message> receiver = new Receiver<Message>())
                {
                    receiver.Predicate = delegate(Message messageData)
                        {
                            // Any event report with this request's SQN is taken as the answer.
                            return (messageData is EventReport) && messageData.SQN == request.SQN;
                        };
                    this.parser.EmitData += new HomeAlarm.Protocol.Parser.Parser.EmitDataDelegate(receiver.OnReceived);
                    // As in GetEvent, there is a single send with a 5-second timeout, and a
                    // missing reply throws ExportEventsBufferLoadingError.
                    result = this.Query(5000, 1, this.parser.PrepareToSend(request), receiver) as EventReport;
                    this.parser.EmitData -= new HomeAlarm.Protocol.Parser.Parser.EmitDataDelegate(receiver.OnReceived);
                    if (result == null)
                        throw new Exception(Strings.ExportEventsBufferLoadingError);
                }
            }
            catch (Exception)
            {
                this.CloseSerial();
                throw;
            }
            this.CloseSerial();

            return result;
        }

        /// <summary>
        /// Sends the data, then resends after each wait that times out, up to attempts sends in all.
        /// Zero or negative attempts returns null without sending. The result is whatever the
        /// receiver accepted, or null.
        /// </summary>
        public Message Query (int timeout, int attempts, byte[] data, Receiver<Message> receiver)
        {
            if (attempts <= 0)
                return null;
    
            // Sends before the first wait and resends only after a timeout. For example, with
            // timeout 1000 and attempts 5, an unanswered query makes 5 sends over about 5 seconds
            // and returns null.
            do
            {
                this.SendData(data);
                attempts--;
            }
            while (receiver.Wait(timeout) == false && attempts > 0);
            
            return receiver.Data;
        }
    }
}
