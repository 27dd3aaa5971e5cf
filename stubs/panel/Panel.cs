// Stand-in for the alarm panel. It is not the panel's firmware: a console program that does the
// panel's side of the serial protocol in src/Protocol on one end of a pseudo-terminal pair, so
// that upload, download and the event-buffer export can run without a panel. start-panel.sh
// starts it.
//
// Usage: Panel.exe PORT EVENTS_FILE [PASSWORD]
// PASSWORD (default 1234) is the panel's own password; its 4 or 6 digits give the length. Every
// request must carry it, or it is refused with ErrorCodes.PasswordInvalid.
// EVENTS_FILE holds the event buffer, one event a line, oldest first (slot 0 first):
//   yyyy-MM-dd HH:mm:ss EVENT_ID QUALIFIER CODE PARTITION ZONE_OR_USER
// EVENT_ID is the panel's zero-based event index (the program shows label EVENT_ID + 1).
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.IO.Ports;
using System.Linq;
using System.Reflection;
using HomeAlarm.Data.Elements;
using HomeAlarm.Protocol.Messages;
using HomeAlarm.Protocol.Parser;
using HomeAlarm.Utils;

class Panel
{
    // At or above the newest version the program knows (PrepareForbiddenMembers: 0x0B00).
    const ushort FirmwareVersion = 0x0B00;

    static SerialPort port;
    static Parser parser = new Parser();
    static string password;
    static List<byte[]> events = new List<byte[]>();
    static Dictionary<string, List<byte>> memory = new Dictionary<string, List<byte>>();

    // What a slot never written reads, for the parameters the program probes to find users
    // (password), zones (definition), PGMs (output type) and keypads (ID). Key: section/parameter.
    static Dictionary<string, byte[]> empty = new Dictionary<string, byte[]>
    {
        { SectionType.User + "/1", new byte[] { 0xFF, 0xFF, 0xFF } },
        { SectionType.Zone + "/2", new byte[] { 0x00 } },
        { SectionType.PGM + "/1", new byte[] { 0x00 } },
        { SectionType.Keyboard + "/1", new byte[] { 0x00, 0x00, 0x00 } },
    };

    static void Main(string[] args)
    {
        password = args.Length > 2 ? args[2] : "1234";
        foreach (string line in File.ReadAllLines(args[1]))
            if (line.Trim() != "" && !line.StartsWith("#"))
                events.Add(EventBytes(line));

        // From the factory the panel holds a value for every parameter: what a new client writes,
        // with its password's length, but for the probe slots above, which stay empty so that it
        // holds no users, zones, PGMs or keypads.
        Client factory = new Client(0);
        factory.GeneralConfig.PasswordLength.Value = (byte)password.Length;
        foreach (Message msg in (List<Message>)typeof(Client).GetMethod("WriteParameters", BindingFlags.Instance | BindingFlags.NonPublic).Invoke(factory, null))
        {
            ParameterMessage write = new ParameterMessage(msg);
            if (!empty.ContainsKey(write.Section + "/" + write.Parameter))
                memory[Key(write)] = Value(msg);
        }

        port = new SerialPort(args[0], 57600);
        port.Open();
        Console.WriteLine("Stand-in panel ready: {0} events, password {1}", events.Count, password);

        // Frames run from BEGIN to END; ESC marks a byte sent XOR 0x40.
        List<byte> frame = new List<byte>();
        bool esc = false;
        while (true)
        {
            int b = port.ReadByte();
            if (b == (int)ReceiveStates.Id.BEGIN) { frame.Clear(); esc = false; }
            else if (b == (int)ReceiveStates.Id.END) { Answer(frame); frame.Clear(); }
            else if (b == (int)ReceiveStates.Id.ESC) esc = true;
            else { frame.Add((byte)(esc ? b ^ 0x40 : b)); esc = false; }
        }
    }

    static void Answer(List<byte> frame)
    {
        if (frame.Count < 10)
            return;
        ushort crc = (ushort)((frame[frame.Count - 2] << 8) + frame[frame.Count - 1]);
        frame.RemoveRange(frame.Count - 2, 2);
        if (crc != PST.Utils.CRC.crcCRC_ccitt(frame.ToArray()))
            return;
        Message req = new Message(frame);
        if (req.DSTA != 0x02)
            return;

        bool ok = req.PSL == password.Length / 2 && req.Password == Convert.ToUInt32(password, 16);
        byte status = (byte)(ok ? ErrorCodes.Ok : ErrorCodes.PasswordInvalid);
        if (!ok)
            Console.WriteLine("refused {0}: password does not match", req.Type);

        Message reply;
        switch (req.Type)
        {
            case MessageType.TestCommand:
                TestCommandMessage test = new TestCommandMessage(req);
                TestCommandResponseMessage testReply = new TestCommandResponseMessage((TestCommandResponseMessage.CommandMode)test.Mode);
                if (ok && test.Mode != TestCommandMessage.CommandMode.Ping && test.Mode != TestCommandMessage.CommandMode.EnterTestMode &&
                    test.Mode != TestCommandMessage.CommandMode.ExitTestMode && test.Mode != TestCommandMessage.CommandMode.ReadFwVersion)
                    status = (byte)ErrorCodes.RequestedMessageIsNotSupported;
                testReply.Code = status;
                if (status == (byte)ErrorCodes.Ok && test.Mode == TestCommandMessage.CommandMode.ReadFwVersion)
                    testReply.Data = new List<byte> { FirmwareVersion >> 8, FirmwareVersion & 0xFF };
                reply = testReply;
                break;

            case MessageType.ConfigCommand:
                ConfigCommandMessage config = new ConfigCommandMessage(req);
                if (config.Mode == ConfigCommandMessage.CommandMode.EnterConfig)
                    reply = new ConfigCommandMessage(ConfigCommandMessage.CommandMode.EnterConfigResponse)
                    {
                        Data = new List<byte> { status, (ushort)ProductIdentificationNumber.HM220RF >> 8, (byte)ProductIdentificationNumber.HM220RF }
                    };
                else if (config.Mode == ConfigCommandMessage.CommandMode.ExitConfig)
                    reply = new ConfigCommandMessage(ConfigCommandMessage.CommandMode.ExitConfigResponse) { Data = new List<byte> { status } };
                else
                    return;
                break;

            case MessageType.ParameterWrite:
                ParameterMessage write = new ParameterMessage(req);
                if (ok)
                {
                    memory[Key(write)] = Value(req);
                    Console.WriteLine("write {0}: {1}", Key(write), Hex(memory[Key(write)]));
                }
                reply = new ParameterWriteResponseMessage { Section = write.Section, Register = write.Register, Parameter = write.Parameter, ErrorCode = (ErrorCodes)status };
                break;

            case MessageType.ParameterRead:
                ParameterMessage read = new ParameterMessage(req);
                ParameterReadResponseMessage readReply = new ParameterReadResponseMessage { Section = read.Section, Register = read.Register, Parameter = read.Parameter, ErrorCode = (ErrorCodes)status };
                List<byte> value;
                byte[] blank;
                if (ok && memory.TryGetValue(Key(read), out value))
                    readReply.ParameterValue = value;
                else if (ok && empty.TryGetValue(read.Section + "/" + read.Parameter, out blank))
                    readReply.ParameterValue = blank.ToList();
                else if (ok && (value = FactoryValue(read)) != null)
                    readReply.ParameterValue = value;
                else if (ok)
                    readReply.ErrorCode = ErrorCodes.ParameterCanNotBeRead;
                reply = readReply;
                break;

            // Event replies have no status field, so a refused request gets an Ack carrying it.
            case MessageType.RequestEvent:
                reply = ok ? EventReport(new RequestEvent(req).EventNumber) : new AckMessage { ErrorCode = ErrorCodes.PasswordInvalid };
                break;

            case MessageType.RequestLastEvent:
                reply = ok ? EventReport((ushort)Math.Max(events.Count - 1, 0)) : new AckMessage { ErrorCode = ErrorCodes.PasswordInvalid };
                break;

            default:
                return;
        }

        reply.SQN = req.SQN;
        reply.SRCA = 0x02;
        reply.DSTA = req.SRCA;
        byte[] bytes = parser.PrepareToSend(reply);
        port.Write(bytes, 0, bytes.Length);
    }

    // A user, zone, PGM or keypad slot never written reads what the program's own new element
    // with that ID writes (a user with the panel's password length); other sections have none.
    static List<byte> FactoryValue(ParameterMessage read)
    {
        if (read.Section != SectionType.User && read.Section != SectionType.Zone && read.Section != SectionType.PGM && read.Section != SectionType.Keyboard)
            return null;
        Type type = typeof(Client).Assembly.GetType("HomeAlarm.Data.Elements." + read.Section);
        object[] args = read.Section == SectionType.User ? new object[] { read.Register, (byte)password.Length } : new object[] { read.Register };
        object element = Activator.CreateInstance(type, args);
        foreach (Message msg in (List<Message>)type.GetMethod("WriteParameters").Invoke(element, null))
            if (new ParameterMessage(msg).Parameter == read.Parameter)
                return Value(msg);
        return null;
    }

    // A write's layout: section, register (2), parameter, length, value.
    static List<byte> Value(Message write)
    {
        return write.ApplicationData.Skip(5).Take(write.ApplicationData[4]).ToList();
    }

    static string Key(ParameterMessage msg)
    {
        return msg.Section + "/" + msg.Register + "/" + msg.Parameter;
    }

    static string Hex(IEnumerable<byte> bytes)
    {
        return string.Join(" ", bytes.Select(b => b.ToString("X2")));
    }

    // The report the program's EventReport reads: number (2), then the slot's 13 bytes, all 0xFF
    // past the last event (empty memory).
    static Message EventReport(ushort number)
    {
        Message report = new Message { Type = MessageType.EventReport };
        report.ApplicationData.Add((byte)(number >> 8));
        report.ApplicationData.Add((byte)number);
        report.ApplicationData.AddRange(number < events.Count ? events[number] : Enumerable.Repeat((byte)0xFF, 13));
        return report;
    }

    // Day, month, year, hour, minute, second in binary; event ID; qualifier, code, partition and
    // zone or user in BCD, the zone's three digits followed by the checksum nibble (left 0: the
    // program does not check it).
    static byte[] EventBytes(string line)
    {
        string[] f = line.Split((char[])null, StringSplitOptions.RemoveEmptyEntries);
        DateTime t = DateTime.ParseExact(f[0] + " " + f[1], "yyyy-MM-dd HH:mm:ss", CultureInfo.InvariantCulture);
        int code = int.Parse(f[4]), zone = int.Parse(f[6]);
        return new byte[]
        {
            (byte)t.Day, (byte)t.Month, (byte)(t.Year % 100), (byte)t.Hour, (byte)t.Minute, (byte)t.Second,
            byte.Parse(f[2]), Bcd(int.Parse(f[3])), Bcd(code / 100), Bcd(code % 100), Bcd(int.Parse(f[5])), Bcd(zone / 10), (byte)(zone % 10 << 4)
        };
    }

    static byte Bcd(int value)
    {
        return (byte)(value / 10 << 4 | value % 10);
    }
}
