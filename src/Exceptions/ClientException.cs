/*
 * Defines the exception types: six base classes derived from ApplicationException, for clients,
 * events, protocol, partitions, PGM and users. It also defines subclasses that take no arguments,
 * or only a range, and read their message from the Strings resources. Catching a base type also
 * catches its subclasses, e.g. a handler for ClientException receives InvalidCPFException and
 * InvalidPhoneException.
 */
namespace HomeAlarm.Exceptions
{
    using System;
    using System.Runtime.Serialization;
    using HomeAlarm.Properties;

    /// <summary>
    /// Exception type for clients errors
    /// </summary>

    [Serializable()]
    public class ClientException : System.ApplicationException
    {
        /// <summary>
        /// Three usual constructors: no message, a message, or a message plus the exception that
        /// caused it, kept as InnerException.
        /// </summary>
        public ClientException() : base() { }
        public ClientException(string message) : base(message) { }
        public ClientException(string message, Exception inner) : base(message, inner) { }
        protected ClientException(
          SerializationInfo info,
          StreamingContext context) { }
    }

    [Serializable()]
    public class InvalidCPFException : ClientException
    {
        /// <summary>
        /// The text is read from Strings.CPFException when the exception is built.
        /// </summary>
        public InvalidCPFException() : base (Strings.CPFException) { }
    }

    [Serializable()]
    public class InvalidPhoneException : ClientException
    {
        public InvalidPhoneException() : base (Strings.PhoneException) { }
    }

    /// <summary>
    /// Exception type for event errors
    /// </summary>

    [Serializable()]
    public class EventException : System.ApplicationException
    {
        /// <summary>
        /// Same three constructors as ClientException, with no subclasses shown.
        /// </summary>
        public EventException() : base() { }
        public EventException(string message) : base(message) { }
        public EventException(string message, Exception inner) : base(message, inner) { }
        protected EventException(
          SerializationInfo info,
          StreamingContext context) { }
    }

    /// <summary>
    /// Exception type for protocol errors
    /// </summary>

    [Serializable()]
    public class ProtocolException : System.ApplicationException
    {
        /// <summary>
        /// Base for protocol errors; SerialPortException derives from it.
        /// </summary>
        public ProtocolException() : base() { }
        public ProtocolException(string message) : base(message) { }
        public ProtocolException(string message, Exception inner) : base(message, inner) { }
        protected ProtocolException(
          SerializationInfo info,
          StreamingContext context) { }

    }

    [Serializable()]
    public class SerialPortException : ProtocolException
    {
        /// <summary>
        /// Being a ProtocolException, a serial port failure is also caught by any handler for
        /// protocol errors.
        /// </summary>
        public SerialPortException() : base(Strings.SerialPortError) { }
    }

    /// <summary>
    /// Exception type for Partition errors
    /// </summary>

    [Serializable()]
    public class PartitionException : System.ApplicationException
    {
        /// <summary>
        /// Base for partition errors; MinMaxException derives from it.
        /// </summary>
        public PartitionException() : base() { }
        public PartitionException(string message) : base(message) { }
        public PartitionException(string message, Exception inner) : base(message, inner) { }
        protected PartitionException(
          SerializationInfo info,
          StreamingContext context) { }
    }

    [Serializable()]
    public class MinMaxException : PartitionException
    {
        /// <summary>
        /// Strings.OutsideMinMax is formatted with min as argument 0 and max as argument 1, e.g.
        /// min 1 and max 8 fill those places with 1 and 8.
        /// </summary>
        public MinMaxException(byte min, byte max) : base (String.Format(Strings.OutsideMinMax, min, max)) { }
    }

    /// <summary>
    /// Exception type for PGM errors
    /// </summary>
    [Serializable()]
    public class PGMException : System.ApplicationException
    {
        /// <summary>
        /// Same three constructors, with no subclasses shown.
        /// </summary>
        public PGMException() : base() { }
        public PGMException(string message) : base(message) { }
        public PGMException(string message, Exception inner) : base(message, inner) { }
        protected PGMException(
          SerializationInfo info,
          StreamingContext context) { }

    }

    /// <summary>
    /// Exception type for user errors
    /// </summary>

    [Serializable()]
    public class UserException : System.ApplicationException
    {
        public UserException() : base() { }
        public UserException(string message)
            : base(message) { }
        public UserException(string message, Exception inner) : base(message, inner) { }
        protected UserException(
          SerializationInfo info,
          StreamingContext context) { }

    }

    /// <summary>
    /// Exception type for invalid password errors
    /// </summary>

    [Serializable()]
    public class InvalidPasswordException : UserException
    {
        /// <summary>
        /// Both this and InvalidPartitionException derive from UserException, so one handler for
        /// user errors covers wrong passwords and wrong partitions.
        /// </summary>
        public InvalidPasswordException() : base(Strings.PasswordException) { }
    }

    /// <summary>
    /// Exception type for invalid partition errors
    /// </summary>

    [Serializable()]
    public class InvalidPartitionException : UserException
    {
        /// <summary>
        /// The text comes from Strings.PartitionException, read when the exception is built.
        /// </summary>
        public InvalidPartitionException() : base(Strings.PartitionException) { }
    }

}
