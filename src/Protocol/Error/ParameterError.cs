/*
 * Turns a parameter read or write response that carries an error into readable text. The
 * constructor first runs SetData, which sets ID from the message register and looks up the Section
 * and Parameter names from the section type and parameter number. It then picks Message from the
 * error code. For invalid-value write errors, that text is built from the Parameter, Section and
 * ID already set. All four public fields start empty or zero, so any case with no match keeps
 * those defaults.
 */
using System.Linq.Expressions;
namespace HomeAlarm.Protocol.Error
{
    using HomeAlarm.Properties;
    using HomeAlarm.Protocol.Messages;

    public class ParameterError
    {
        /// <summary>
        /// Stays empty when the message is neither a write nor a read response, since neither
        /// branch then runs.
        /// </summary>
        public string Message = "";
        /// <summary>
        /// Taken from the message register; zero means the invalid-value text shows no number.
        /// </summary>
        public ushort ID = 0;
        /// <summary>
        /// Stays empty when the parameter number has no case in its section, e.g. parameter 3 in
        /// the General section.
        /// </summary>
        public string Parameter = "";
        public string Section = "";

        /// <summary>
        /// Cria um erro apartit de uma mensagem recebida via protocolo
        /// </summary>
        /// <param name="msg">Mensagem que contém o erro</param>
        public ParameterError(ParameterResponseMessage msg)
        {
            // Must come first: SetInvalidValueMessage reads the Parameter, Section and ID set
            // here.
            SetData(msg);

            if (msg is ParameterWriteResponseMessage)
            {
                // For writes, an invalid value and any unlisted code both give the invalid-value
                // text. A wrong password and insufficient rights both give the same
                // Strings.InvalidPassword text.
                switch (msg.ErrorCode)
                {
                    case ErrorCodes.ParameterValueInvalid:
                        SetInvalidValueMessage();
                        break;
                    case ErrorCodes.PasswordInvalid:
                        Message = Strings.InvalidPassword;
                        break;
                    case ErrorCodes.UserDoesNotHaveEnoughRights:
                        Message = Strings.InvalidPassword;
                        break;
                    default:
                        SetInvalidValueMessage();
                        break;
                }
            }
            else if (msg is ParameterReadResponseMessage)
            {
                // Reads have no invalid-value case; only the two password-related codes get their
                // own text.
                switch (msg.ErrorCode)
                {
                    case ErrorCodes.PasswordInvalid:
                        Message = Strings.InvalidPassword;
                        break;
                    case ErrorCodes.UserDoesNotHaveEnoughRights:
                        Message = Strings.InvalidPassword;
                        break;
                    default:
                        // Shows the code through its enum ToString, which gives the member name,
                        // or the bare number when the value has no named member.
                        Message = string.Format("Erro desconhecido: {0}", msg.ErrorCode);
                        break;
                }
            }
        }

        /// <summary>
        /// Seta os dados a partir da mensagem
        /// </summary>
        /// <param name="msg"></param>
        private void SetData(ParameterMessage msg)
        {
            // The register is copied for every section, including ones with no case below.
            ID = msg.Register;

            // A section type with no case leaves both Section and Parameter empty.
            switch (msg.Section)
            {
                case SectionType.General:
                    Section = Strings.GeneralConfig;

                    // General parameters are matched only from 9 to 16; any other number leaves
                    // Parameter empty while Section is still set.
                    switch (msg.Parameter)
                    {
                        case 9:
                            Parameter = Strings.SubscriberID;
                            break;
                        case 10:
                            Parameter = Strings.PasswordLength;
                            break;
                        case 11:
                            Parameter = Strings.KeypadPanic;
                            break;
                        case 12:
                            Parameter = Strings.BellCutOffTime;
                            break;
                        case 13:
                            Parameter = Strings.SwingerShutdownCounter;
                            break;
                        case 14:
                            Parameter = Strings.HornType;
                            break;
                        case 15:
                            Parameter = Strings.Date;
                            break;
                        case 16:
                            Parameter = Strings.Time;
                            break;
                    }
                    break;
                case SectionType.Partition:
                    Section = Strings.Partition;

                    // Partition parameters 1 to 12 each have a name; other numbers leave Parameter
                    // empty.
                    switch (msg.Parameter)
                    {
                        case 1:
                            Parameter = Strings.PartitionEnable;
                            break;
                        case 2:
                            Parameter = Strings.ArmModes;
                            break;
                        case 3:
                            Parameter = Strings.EntryDelayTime1;
                            break;
                        case 4:
                            Parameter = Strings.EntryDelayTime2;
                            break;
                        case 5:
                            Parameter = Strings.ExitDelayTime;
                            break;
                        case 6:
                            Parameter = Strings.ExitTimeRestart;
                            break;
                        case 7:
                            Parameter = Strings.AutoArmTime;
                            break;
                        case 8:
                            Parameter = Strings.AutoRearmTime;
                            break;
                        case 9:
                            Parameter = Strings.NoActivityAutoArmTime;
                            break;
                        case 10:
                            Parameter = Strings.IntelligentZoneTime;
                            break;
                        case 11:
                            Parameter = Strings.BellDings;
                            break;
                        case 12:
                            Parameter = Strings.BuzzerDings;
                            break;
                    }
                    break;
                case SectionType.PGM:
                    Section = Strings.PGM;

                    // PGM parameters 1 to 6 are named; number 2 shares the Attributes text with
                    // zone parameter 3.
                    switch (msg.Parameter)
                    {
                        case 1:
                            Parameter = Strings.OutputType;
                            break;
                        case 2:
                            Parameter = Strings.Attributes;
                            break;
                        case 3:
                            Parameter = Strings.ZoneNumber;
                            break;
                        case 4:
                            Parameter = Strings.StartTime;
                            break;
                        case 5:
                            Parameter = Strings.StopTime;
                            break;
                        case 6:
                            Parameter = Strings.Duration;
                            break;
                    }
                    break;
                case SectionType.Phone:
                    Section = Strings.Phone;
                    // Phone has one name whatever the parameter number, so msg.Parameter is not
                    // checked here.
                    Parameter = Strings.Number;
                    break;
                case SectionType.User:
                    Section = Strings.User;

                    // User parameter 3 shares the PartitionNumber text with zone parameter 1.
                    switch (msg.Parameter)
                    {
                        case 1:
                            Parameter = Strings.Password;
                            break;
                        case 2:
                            Parameter = Strings.Rights;
                            break;
                        case 3:
                            Parameter = Strings.PartitionNumber;
                            break;
                    }
                    break;
                case SectionType.Zone:
                    Section = Strings.Zone;

                    // Zone parameters 1 to 5 are named; other numbers leave Parameter empty.
                    switch (msg.Parameter)
                    {
                        case 1:
                            Parameter = Strings.PartitionNumber;
                            break;
                        case 2:
                            Parameter = Strings.Definition;
                            break;
                        case 3:
                            Parameter = Strings.Attributes;
                            break;
                        case 4:
                            Parameter = Strings.SensorType;
                            break;
                        case 5:
                            Parameter = Strings.SensorID;
                            break;
                    }
                    break;
            }
        }

        /// <summary>
        /// Seta a MEnsagem de Valor Invalido
        /// </summary>
        private void SetInvalidValueMessage()
        {
            // Example: ID 4 gives idText " 4", with a leading space to separate it; ID 0 gives an
            // empty idText, so no number appears.
            string idText = "";

            if (this.ID != 0)
                idText = " " + this.ID.ToString();

            // Parameter, Section and idText are format arguments 0, 1 and 2. Trim removes
            // whitespace left at either end of the result, for example when an empty piece falls
            // at an edge of the format.
            this.Message = string.Format(Strings.ParameterWriteErrorBase,
                                         this.Parameter, this.Section, idText).Trim();
        }
    }
}
