using System;
using System.Collections.Concurrent;
using System.Collections.Generic;

namespace PacketParser.Entities.CRM
{
    /// <summary>
    /// What every caller-id modem event carries: the read it came from, the device line and port,
    /// whether it came over TCP, and the device serial.
    /// </summary>
    public class ModemEventArgument
    {
        public ModemEventArgument()
        {

        }

        public ModemEventArgument(Guid referenceUniqueId, short lineNumber, short portNumber, bool isTcpEvent, string serial)
        {
            ReferenceUniqueId = referenceUniqueId;
            LineNumber = lineNumber;
            PortNumber = portNumber;
            IsTcpEvent = isTcpEvent;
            Serial = serial;
        }

        public Guid ReferenceUniqueId { get; set; }
        public short LineNumber { get; set; }
        public short PortNumber { get; set; }
        public bool IsTcpEvent { get; set; }
        public string Serial { get; set; }
        public DateTime Date { get; set; } = DateTime.Now;
    }

    public class Answer
    {
        public class AnswerEventArgument : ModemEventArgument
        {
            public AnswerEventArgument() { }
            public AnswerEventArgument(Guid referenceUniqueId, short lineNumber, short portNumber, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial) { }
        }
    }

    public class HookOn
    {
        public class HookOnEventArgument : ModemEventArgument
        {
            public HookOnEventArgument() { }
            public HookOnEventArgument(Guid referenceUniqueId, short lineNumber, short portNumber, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial) { }
        }
    }

    public class HookOff
    {
        public class HookOffEventArgument : ModemEventArgument
        {
            public HookOffEventArgument() { }
            public HookOffEventArgument(Guid referenceUniqueId, short lineNumber, short portNumber, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial) { }
        }
    }

    public class LineDisconnect
    {
        public class LineDisconnectEventArgs : ModemEventArgument
        {
            public LineDisconnectEventArgs() { }
            public LineDisconnectEventArgs(Guid referenceUniqueId, short lineNumber, short portNumber, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial) { }
        }
    }

    public class Ring
    {
        public class RingEventArgument : ModemEventArgument
        {
            public RingEventArgument() { }
            public RingEventArgument(Guid referenceUniqueId, short lineNumber, short portNumber, short rings, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial)
            {
                Rings = rings;
            }

            public short Rings { get; set; }
        }
    }

    public class MissedCall
    {
        public class MissedCallEventArgument : ModemEventArgument
        {
            public MissedCallEventArgument() { }
            public MissedCallEventArgument(Guid referenceUniqueId, short lineNumber, short portNumber, string number, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial)
            {
                Number = number;
            }

            public string Number { get; set; }
        }
    }

    public class OtherEvent
    {
        /// <summary>
        /// A device event other than a call: Action names it, Value holds its text.
        /// </summary>
        public class OtherEventArgumant : ModemEventArgument
        {
            public OtherEventArgumant() { }
            public OtherEventArgumant(Guid referenceUniqueId, short lineNumber, short portNumber, string action, string value, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial)
            {
                Action = action;
                Value = value;
            }

            public string Action { get; set; }
            public string Value { get; set; }
        }
    }

    public class Dialed
    {
        public class DialedEventArgumen : ModemEventArgument
        {
            public DialedEventArgumen() { }
            public DialedEventArgumen(Guid referenceUniqueId, short lineNumber, short portNumber, short extension, string number, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial)
            {
                Extension = extension;
                Number = number;
            }

            public short Extension { get; set; }
            public string Number { get; set; }
        }
    }

    public class Number
    {
        public class NumberEventArgument : ModemEventArgument
        {
            public NumberEventArgument() { }
            public NumberEventArgument(string callerIdNumber, Guid referenceUniqueId, short lineNumber, short portNumber, bool isTcpEvent, string serial)
                : base(referenceUniqueId, lineNumber, portNumber, isTcpEvent, serial)
            {
                CallerIdNumber = callerIdNumber;
            }

            public string CallerIdNumber { get; set; }
        }

        /// <summary>
        /// Collects the digits a line dials: each dial report adds its digits to what the line
        /// (serial, line and port) dialed so far and yields a Dialed packet with the whole number;
        /// the end of the dial starts the line afresh.
        /// </summary>
        public class NumberDialed
        {
            public static NumberDialed CallerIdInstance { get; } = new NumberDialed();

            private readonly ConcurrentDictionary<string, string> _dialing = new ConcurrentDictionary<string, string>();

            private static string Key(string serial, short lineNumber, short portNumber) => $"{serial}|{lineNumber}|{portNumber}";

            public List<Packet> Dialed(string serial, short lineNumber, short portNumber, string number, string connectionUniqueId,
                ConnectionData connection, bool isTcpEvent, Guid aggregateGuid)
            {
                using (var perfMon = new PerfMonitor())
                {
                    try
                    {
                        var all = _dialing.AddOrUpdate(Key(serial, lineNumber, portNumber), number ?? "", (k, old) => old + number);
                        return WebModem.GenerateDialedResponse(new[]
                        {
                            new CRM.Dialed.DialedEventArgumen(aggregateGuid, lineNumber, portNumber, 0, all, isTcpEvent, serial)
                        }, aggregateGuid);
                    }
                    catch (Exception ex)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex);
                        return null;
                    }
                }
            }

            public void EndDialed(string data, short lineNumber, short portNumber, string serial, Guid aggregateGuid)
            {
                _dialing.TryRemove(Key(serial, lineNumber, portNumber), out _);
            }
        }
    }
}
