/*
 * Turns raw modem text into call-center packets and hands each packet to a per-connection
 * dispatcher that raises typed async events. GeneratePacketAsync runs regex sections in a fixed
 * order: dial, dial from server, ring, caller ID, hook on and off, device connect and disconnect,
 * missed call, answer, then line disconnect. For each match it builds a packet through a private
 * builder that stamps a ModemActions code, adds the packet to the result and forwards it to
 * connection.Context.WebModem.DataReceived. DataReceived skips reference ids it has already seen
 * and reads the code back to choose one event to raise. A line's packets carry a serial only after
 * SetSerial has stored one for that line number.
 */
using PacketParser.EventArgs;
using SharedPerformanceEntites.Entities.Interfaces;
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using System.Xml.Serialization;
using PacketParser.Assistance;
using Newtonsoft.Json;

namespace PacketParser.Entities.CRM {
    /// <summary>
    /// Turns raw modem text into call-center packets and dispatches each packet to the matching
    /// async event. Device serials and already-dispatched packet ids are held in static state, so
    /// every instance shares them.
    /// </summary>
    public class WebModem : INpDisposable {

        #region Fields

        #endregion

        #region Events

        /// <summary>
        /// Each event is raised only from the single-packet DataReceived, when a packet's action
        /// code matches. Handlers return a Task and are awaited through Utilities.RaiseEvent with
        /// the connection's cancellation token. A slow handler therefore holds up the next packet
        /// when a list is being dispatched.
        /// </summary>
        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<Answer.AnswerEventArgument>, Task> AnswerEvent;

        /// <summary>
        /// Raised for packets stamped with the Dialed code, which is the code the from-server
        /// builder and GenerateDialedResponse both use.
        /// </summary>
        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<Dialed.DialedEventArgumen>, Task> DialedEvent;

        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<HookOff.HookOffEventArgument>, Task> HookOffEvent;

        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<HookOn.HookOnEventArgument>, Task> HookOnEvent;

        /// <summary>
        /// The name differs from the MissedCall action code. The switch in DataReceived is the only
        /// link between the two.
        /// </summary>
        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<MissedCall.MissedCallEventArgument>, Task> MissEvent;

        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<Number.NumberEventArgument>, Task> NumberEvent;

        /// <summary>
        /// DeviceConnecEvent and DeviceDisconnectEvent share OtherEventArgumant as their argument
        /// type. Only the action code on the packet decides which of them is raised.
        /// </summary>
        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<OtherEvent.OtherEventArgumant>, Task> DeviceConnecEvent;

        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<OtherEvent.OtherEventArgumant>, Task> DeviceDisconnectEvent;

        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<Ring.RingEventArgument>, Task> RingEvent;

        /// <summary>
        /// Raised for the LineDisconnect code, which is the last section GeneratePacketAsync
        /// parses.
        /// </summary>
        public event Func<object, PacketParser.EventArgs.ConnectionEventArgs<LineDisconnect.LineDisconnectEventArgs>, Task> LineDisEvent;

        #endregion

        #region Properties

        /// <summary>
        /// Kept out of XML and JSON output. The private setter means only Dispose can turn it on,
        /// and nothing in this class turns it off again.
        /// </summary>
        [XmlIgnore]
        [JsonIgnore]
        public virtual Boolean IsDisposed { get; private set; }
        /// <summary>
        /// Static collections are shared by every instance and every connection.
        /// </summary>
        private static List<Guid> _refrences = new List<Guid>();
        /// <summary>
        /// Maps a device or line number to its reported serial. It is filled by SetSerial and read
        /// when each packet is built.
        /// </summary>
        private static ConcurrentDictionary<Int16, string> DeviceNumberToserial = new ConcurrentDictionary<short, string>();
        #endregion

        #region Methods

        /// <summary>
        /// Despite the async signature nothing here is awaited, so the work runs synchronously.
        /// Each section matches one event type against the remaining text. Its packets are both
        /// added to the returned list and handed to connection's WebModem.
        /// </summary>
        public static async Task<List<Packet>> GeneratePacketAsync(String data, Guid aggregateGuid, Guid referenceUniqueId,
            Boolean isTcpEvent, String connectionUniqueId, ConnectionData connection, String path = null, String content = null) {
            // Packets are appended in the order the sections run: dials first, line disconnects
            // last. The returned list keeps that order.
            List<Packet> pks = new List<Packet>();
            // A checkpoint that only the catch block reads. Each section sets it before its risky
            // calls so a log entry shows roughly where parsing stopped.
            Int32 line = 0;
            // Null or empty input throws before the try block, so the caller gets this exception
            // instead of a log entry.
            if (String.IsNullOrEmpty(data))
                throw new NullReferenceException("data");

            // All sections share this single try. An exception in any match therefore skips that
            // match and every later section, not just the failing item.
            try {
                // Text containing "test" or "novinp" in any letter case yields an empty list and
                // produces no events.
                if (String.IsNullOrEmpty(data) || data.ToLower().Contains("test") || data.ToLower().Contains("novinp")) {
                    return pks;
                }
                // Dials are matched first because their text is cut out of data before any other
                // pattern runs. path and content are only passed through to RegexInfo.Calc.
                line = 10;
                ////>>> Dial And DialFromServer 
                List<string> dials = RegexInfo.Calc(data, ModemRegex.RegexDialed, path, content);
                line = 11;
                // A null or empty match list sends control to the end-of-dial branch below
                // instead.
                if (dials != null && dials.Any()) {
                    line = 12;
                    // Removing a match lowercases the whole of data. Once any dial matches, every
                    // later pattern sees lowercase text; with no dial match the original case is
                    // kept. Replace removes every occurrence of the matched text, not just the
                    // first one.
                    foreach (var item in dials) {
                        ////>>> REMOVE DIALED FOR PREVENT REPEAT REGEX OF ANY TYPE 
                        data = data.ToLower().Replace(item.ToLower(), "");
                        line = 13;
                        // Indexes are read as index 0 for the line, 1 for the port and 2 for the
                        // dialled number. The same layout is used again by the caller-ID section.
                        var vs = RegexInfo.CalcNumber(item, ModemRegex.RegexDialed);
                        short lineNumber = 0;
                        var portNumber = (Int16)0;
                        string number = "";
                        // Each capture is used only when it is present and non-empty. Otherwise
                        // line and port stay 0 and the number stays "".
                        if (vs.Count > 0 && !string.IsNullOrEmpty(vs[0]))
                            lineNumber = Utilities.ParseToShort(vs[0], 0);
                        if (vs.Count > 1 && !string.IsNullOrEmpty(vs[1]))
                            portNumber = Utilities.ParseToShort(vs[1], 0);
                        // The number capture is optional. A dial that yields only line and port
                        // still reaches Dialed, with an empty number.
                        if (vs.Count >= 3 && !string.IsNullOrEmpty(vs[2]))
                            number = Text.RemoveNoNumbers(vs[2], "");
                        // The serial is looked up by line number, so an unregistered line gives
                        // "". Dialed may return null, and nothing is forwarded in that case.
                        var p = PacketParser.Entities.CRM.Number.NumberDialed.CallerIdInstance.Dialed(GetSerial(lineNumber),
                            lineNumber, portNumber, number, connectionUniqueId, connection, isTcpEvent, aggregateGuid);
                        // Dialed returns a packet collection. It is appended as one group and
                        // forwarded in one list call to DataReceived.
                        if (p != null) {
                            pks.AddRange(p);
                            // This call is not awaited, so parsing continues before subscribers
                            // finish handling the packet.
                            connection.Context.WebModem.DataReceived(p, connectionUniqueId, connection, isTcpEvent);
                        }

                        line = 14;
                    }
                } else {

                    // This branch runs only when Calc found no dial at all, so data here still
                    // holds the original text with its original case.
                    line = 15;

                    // When no dial text matched, the whole remaining text is checked with the dial
                    // pattern for an end-of-dial. At least two captures (line, port) are needed to
                    // end the dial on that device.
                    var vv = RegexInfo.CalcOtherEvent(data, ModemRegex.RegexDialed);

                    line = 16;

                    if (vv.Count >= 2) {
                        line = 17;
                        var ln = Utilities.ParseToShort(vv[0], 0);
                        var pn = Utilities.ParseToShort(vv[1], 0);
                        // EndDialed receives the full data text as well as the parsed line and
                        // port.
                        Number.NumberDialed.CallerIdInstance.EndDialed(data, ln, pn, GetSerial(ln), aggregateGuid);
                    }
                }

                // This runs on data after the dial matches were removed, so text already taken as
                // a dial is not parsed again here.
                line = 118;
                ////>>> Dialed From Server 
                List<string> dialsFromServer = RegexInfo.Calc(data, ModemRegex.RegexDialedFromServer, path, content);

                line = 119;

                // Each from-server match produces exactly one DialedEventArgumen and one builder
                // call.
                if (dialsFromServer != null && dialsFromServer.Count > 0) {
                    line = 120;
                    foreach (var item in dialsFromServer) {
                        // CalcDialFromServer receives the whole match list as well as the current
                        // item. Indexes 0 to 3 of its result are read next, and null entries are
                        // replaced by 0 or "".
                        var vlst = RegexInfo.CalcDialFromServer(item, dialsFromServer);
                        line = 121;
                        // Index 0 is the line number, which also selects the device serial.
                        // Indexes 1 and 2 are parsed as shorts and index 3 is the number text.
                        // Missing or unparsable parts become 0 or "".
                        var rowDialed = new Dialed.DialedEventArgumen(referenceUniqueId, vlst[0] == null ? (short)0 : Utilities.ParseToShort(vlst[0], 0),
                            vlst[1] == null ? (short)0 : Utilities.ParseToShort(vlst[1], 0),
                            vlst[2] == null ? (short)0 : Utilities.ParseToShort(vlst[2], 0),
                            vlst[3] ?? "",
                            isTcpEvent, GetSerial(vlst[0] == null ? (short)0 : Utilities.ParseToShort(vlst[0], 0)));

                         // referenceUniqueId goes into the event argument, while aggregateGuid
                         // goes to the builder as the packet's only extra string. Every section
                         // below repeats this split.
                         var pack = GenerateDialedFromServerRequest(new List<Dialed.DialedEventArgumen>() {
                                            rowDialed
                                        },
                                         aggregateGuid); 

                        line = 122;
                        // The packet is always built, but it is forwarded only when the number has
                        // at least 3 characters and is not blank.
                        if (rowDialed.Number.Trim() != "" && rowDialed.Number.Length >= 3) {
                            // For example, a Number of "12" is dropped. "   " is also dropped: its
                            // length is 3, but it trims to empty. "123" is forwarded.
                            line = 123;
                            if (rowDialed != null) {
                                pks.AddRange(pack);
                                connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                            }
                           

                            line = 124;
                        }

                        line = 125;
                    }

                    line = 126;
                }

                // Ring and every later section run on the same data, and only dial text was
                // removed from it. One piece of text can therefore match several of these patterns
                // and yield several packets.
                line = 48;
                ////>>> Ring 
                List<string> ring = RegexInfo.Calc(data, ModemRegex.RegexRing, path, content);
                line = 49;
                if (ring != null && ring.Count > 0) {
                    foreach (var item in ring) {
                        // CalcOtherEvent returns the captures for one matched item. Each null
                        // entry is mapped to 0 before anything is parsed.
                        var regValue = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexRing);
                        line = 50;
                        // The third value comes from capture index 3, and capture index 2 is not
                        // used.
                        var row = new Ring.RingEventArgument(referenceUniqueId, regValue[0] == null ? (short)0 : Utilities.ParseToShort(regValue[0], 0),
                            regValue[1] == null ? (short)0 : Utilities.ParseToShort(regValue[1], 0),
                            regValue[3] == null ? (short)0 : Utilities.ParseToShort(regValue[3], 0), isTcpEvent, GetSerial(regValue[0] == null ? (short)0 : Utilities.ParseToShort(regValue[0], 0)));
                        line = 51;
                        // The packet is built before the line-number check. A ring that is then
                        // dropped still costs one builder call and one PerfMonitor.
                        var pack = GenerateRingRequest(new List<Ring.RingEventArgument>() {
                                            row
                                        },
                                         aggregateGuid);
                        // A ring is forwarded only when its line number is above 0. A missing or
                        // unparsable line parses to 0 and is dropped.
                        if (row.LineNumber > 0) {
                            line = 52;
                            if (row != null) {
                                pks.AddRange(pack);
                                connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                            }
                          

                            line = 53;
                        }

                    }
                }

                
                line = 18;
                ////>>> Caller Id 
                var callerIds = RegexInfo.Calc(data, ModemRegex.RegexCallerIdNumber, path, content);
                line = 19;
                if (callerIds != null && callerIds.Count > 0) {
                    line = 20;
                    foreach (var item in callerIds) {
                        
                        // The helper is the same one used for dials. Index 0 is the line, 1 the
                        // port and 2 the raw caller number.
                        var vs = RegexInfo.CalcNumber(item, ModemRegex.RegexCallerIdNumber);
                        // Non-digits are stripped from capture 2 before the length rule below is
                        // applied.
                        var numberInter = Text.RemoveNoNumbers(vs[2], "");
                        string numper10 = "";
                        // Numbers longer than 10 digits keep only their last 10 digits, with a
                        // leading "0". For example "001234567890" (12 digits) becomes "0" +
                        // "1234567890" = "01234567890". Numbers of 10 digits or fewer are kept
                        // unchanged.
                        if (numberInter.Length > 10) {
                            // Substring starts at Length - 10 and takes 10 characters, so the
                            // result is always 11 characters. An 11-digit input that starts with
                            // "0", such as "01234567890", comes out unchanged.
                            numper10 = "0" + numberInter.Substring(numberInter.Length - 10, 10);
                        } else
                            numper10 = numberInter;

                        line = 21;

                        // NumberEventArgument takes the cleaned number as its first argument,
                        // ahead of referenceUniqueId, unlike the other argument types built here.
                        var row = new Number.NumberEventArgument(numper10, referenceUniqueId, vs[0] == null ? (short)0 : Utilities.ParseToShort(vs[0], 0),
                            vs[1] == null ? (short)0 : Utilities.ParseToShort(vs[1], 0),
                            isTcpEvent, GetSerial(vs[0] == null ? (short)0 : Utilities.ParseToShort(vs[0], 0)));

                    

                        var pack = GenerateNumberRequest(new List<Number.NumberEventArgument>() {
                                            row
                                        },
                                         aggregateGuid);

                        line = 22;

                        // The caller-ID packet is forwarded only when the cleaned number has at
                        // least 3 characters and is not blank.
                        if (row.CallerIdNumber.Trim() != "" && row.CallerIdNumber.Length >= 3) {
                            line = 23;

                            if (row != null) {
                                // GenerateNumberRequest can return null after logging a failure.
                                // In that case AddRange throws ArgumentNullException, and the
                                // outer catch ends parsing before the hook-on section.
                                pks.AddRange(pack);
                                connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                            }
                              

                            line = 24;
                        }

                       

                        line = 25;
                    }

                    line = 26;
                }

                line = 27;

                ////>>> Hook On
                var hookOns = RegexInfo.Calc(data, ModemRegex.RegexHookOn, path, content);
                line = 28;
                // Hook-on matches have no filter. Every match is forwarded, including one whose
                // line parsed to 0 and whose serial is therefore "".
                if (hookOns != null && hookOns.Count > 0) {
                    line = 29;
                    foreach (var item in hookOns) {
                        var value = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexHookOn);
                        line = 30;
                        var row = new HookOn.HookOnEventArgument(referenceUniqueId, value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0),
                            value[1] == null ? (short)0 : Utilities.ParseToShort(value[1], 0),
                            isTcpEvent, GetSerial(value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0)));
                        line = 31;
                        var pack = GenerateHookOnRequest(new List<HookOn.HookOnEventArgument>() {
                                            row
                                        },
                                         aggregateGuid);
                        line = 32;
                        if (row != null) {
                            pks.AddRange(pack);
                            connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                        }
                          

                        line = 33;
                    }
                }

              
                line = 34;
                ////>>> Hook Off
                var hookOffs = RegexInfo.Calc(data, ModemRegex.RegexHookOff, path, content);
                line = 35;
                if (hookOffs != null && hookOffs.Count > 0) {
                    line = 36;
                    // This section works the same way as hook-on. The two differ only in regex,
                    // argument type and action code.
                    foreach (var item in hookOffs) {
                        var value = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexHookOff);
                        line = 37;
                        var row = new HookOff.HookOffEventArgument(referenceUniqueId, value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0),
                            value[1] == null ? (short)0 : Utilities.ParseToShort(value[1], 0),
                            isTcpEvent, GetSerial(value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0)));
                        line = 38;
                        var pack = GenerateHookOffRequest(new List<HookOff.HookOffEventArgument>() {
                                            row
                                        },
                                         aggregateGuid);
                        line = 39;
                        if (row != null) {
                            pks.AddRange(pack);
                            connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                        }
                          

                        line = 40;
                    }
                }

                line = 41;
                ////>>> Device Connect
                var deviceConnectingS = RegexInfo.Calc(data, ModemRegex.RegexDeviceConnect, path, content);
                line = 42;
                if (deviceConnectingS != null && deviceConnectingS.Count > 0) {
                    line = 43;
                    foreach (var item in deviceConnectingS) {
                        line = 44;
                        var value = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexDeviceConnect);
                        // Captures 2 and 3 are passed as text, with null turned into "", next to
                        // the line and port parsed as shorts.
                        var row = new OtherEvent.OtherEventArgumant(referenceUniqueId, value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0),
                            value[1] == null ? (short)0 : Utilities.ParseToShort(value[1], 0), value[2] ?? "", value[3] ?? "",
                            isTcpEvent, GetSerial(value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0)));
                        var pack = GenerateDeviceConnectRequest(new List<OtherEvent.OtherEventArgumant>() {
                                            row
                                        },
                                         aggregateGuid);
                        line = 45;
                        // Device connect packets are forwarded only when the row has a non-null
                        // Action.
                        if (row.Action != null) {
                            line = 46;
                            if (row != null) {
                                pks.AddRange(pack);
                                connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                            }
                              

                            line = 47;
                        }
                      
                    }
                }

                line = 41;
                ////>>> Device DIS Connect
                var deviceConnecting = RegexInfo.Calc(data, ModemRegex.RegexDeviceDisconnect, path, content);
                line = 42;
                if (deviceConnecting != null && deviceConnecting.Count > 0) {
                    line = 43;
                    foreach (var item in deviceConnecting) {
                        line = 44;
                        var value = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexDeviceDisconnect);
                        // Argument layout and defaults are the same as for connect. Only the regex
                        // and the builder differ.
                        var row = new OtherEvent.OtherEventArgumant(referenceUniqueId, value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0),
                            value[1] == null ? (short)0 : Utilities.ParseToShort(value[1], 0), value[2] ?? "", value[3] ?? "",
                            isTcpEvent, GetSerial(value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0)));
                        var pack = GenerateDeviceDisConnectRequest(new List<OtherEvent.OtherEventArgumant>() {
                                            row
                                        },
                                         aggregateGuid);
                        line = 45;
                        // Device disconnect follows the same Action rule as connect but uses its
                        // own regex and action code.
                        if (row.Action != null) {
                            line = 46;
                            if (row != null) {
                                pks.AddRange(pack);
                                connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                            }
                              

                            line = 47;
                        }

                       
                    }
                }

                line = 54;
                ////>>> MISSED CALL
                var missedCalls = RegexInfo.Calc(data, ModemRegex.RegexMissCall, path, content);

                line = 55;
                if (missedCalls != null && missedCalls.Count > 0) {
                    foreach (var item in missedCalls) {
                        var value = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexMissCall);
                        line = 56;
                        var row = new MissedCall.MissedCallEventArgument(referenceUniqueId,
                            value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0),
                            value[1] == null ? (short)0 : Utilities.ParseToShort(value[1], 0), value[2] ?? "",
                            isTcpEvent, GetSerial(value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0)));
                        var pack = GenerateMissedCallRequest(new List<MissedCall.MissedCallEventArgument>() { row },
                                         aggregateGuid);

                        line = 57;

                        line = 58;

                        if (row != null) {
                            pks.AddRange(pack);
                            connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                        }
                         
                        line = 59;
                    }
                }

                line = 54;
                // Answer matches carry only line and port and are forwarded for every match.
                var answers = RegexInfo.Calc(data, ModemRegex.RegexAnswer, path, content);

                line = 55;
                if (answers != null && answers.Count > 0) {
                    foreach (var item in answers) {
                        var value = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexAnswer);
                        line = 56;
                        var row = new Answer.AnswerEventArgument(referenceUniqueId,
                            value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0),
                            value[1] == null ? (short)0 : Utilities.ParseToShort(value[1], 0),
                            isTcpEvent, GetSerial(value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0)));
                        var pack = GenerateAnswerRequest(new List<Answer.AnswerEventArgument>() { row },
                                         aggregateGuid);

                        line = 57;

                        line = 58;

                        if (row != null) {
                            pks.AddRange(pack);
                            connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                        }
                        
                        line = 59;
                    }
                }

                line = 60;


                var lineDisconnect = RegexInfo.Calc(data, ModemRegex.RegexLineDisconnect, path, content);

                line = 61;
                if (lineDisconnect != null && lineDisconnect.Count > 0) {
                    line = 62;
                    foreach (var item in lineDisconnect) {
                        line = 63;
                        line = 64;
                        line = 65;
                        // Line disconnect also carries only line and port and has no filter. After
                        // this loop the method returns pks.
                        var value = RegexInfo.CalcOtherEvent(item, ModemRegex.RegexLineDisconnect);
                        var row = new LineDisconnect.LineDisconnectEventArgs(referenceUniqueId, value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0),
                            value[1] == null ? (short)0 : Utilities.ParseToShort(value[1], 0),
                            isTcpEvent, GetSerial(value[0] == null ? (short)0 : Utilities.ParseToShort(value[0], 0)));
                        var pack = GenerateLineDisconnectRequest(new List<LineDisconnect.LineDisconnectEventArgs>() { row },
                                         aggregateGuid);
                        line = 72;
                        if (row != null) {
                            pks.AddRange(pack);
                            connection.Context.WebModem.DataReceived(pack, connectionUniqueId, connection, isTcpEvent);
                        }
                         

                        line = 73;
                    }
                }
            }
            catch (Exception ex) {
                // Any failure is logged with the last checkpoint value and the packets built so
                // far are still returned. The line values are checkpoint labels rather than source
                // lines, and some labels appear in more than one section.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "Line:" + line, "GeneratePacketAsync", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 434);
            }
            // The same list is returned whether parsing finished or stopped in the catch. The
            // result alone does not show which of the two happened.
            return pks;
        }


        /// <summary>
        /// Builds dial packets exactly as the from-server path does: the same action code, with the
        /// aggregate guid as the only extra string. A null input returns null.
        /// </summary>
        public static List<Packet> GenerateDialedResponse(IEnumerable<Dialed.DialedEventArgumen> dialed,
            Guid guid) {
            // The PerfMonitor is created before the try and disposed in finally, so it is closed
            // on success, on null input and on rethrow alike. Every builder below follows this
            // pattern.
            PerfMonitor monitor = new PerfMonitor("GenerateDialedResponse", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (dialed != null)
                    return Utilities.GeneratePackets(dialed, PacketType.CallCenterProgram,
                      (short)(ModemActions.Dialed), new String[] { guid.ToString() });
                else
                    return null;
            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateDialedResponse", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 456);
                // The failure is logged first and then rethrown, so the caller still sees the
                // original exception.
                throw;
            }finally {monitor.Dispose("");}
        }
		/// <summary>
		/// Used only by the from-server section of GeneratePacketAsync, always with a one-item
		/// list. Its body matches GenerateDialedResponse.
		/// </summary>
		private static List<Packet> GenerateDialedFromServerRequest(IEnumerable<Dialed.DialedEventArgumen> dialed,
            Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateDialedFromServerRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                 
                if (dialed != null)
                    return Utilities.GeneratePackets(dialed, PacketType.CallCenterProgram,
                      (short)(ModemActions.Dialed), new String[] { guid.ToString() });
                else
                    return null;
            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateDialedFromServerRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 470);
                throw;
            }finally {monitor.Dispose("");}
        }
		/// <summary>
		/// Stamps ModemActions.Ring, code 7, which DataReceived maps back to RingEvent. The ring
		/// section always calls it with a one-item list.
		/// </summary>
		private static List<Packet> GenerateRingRequest(IEnumerable<Ring.RingEventArgument> ring,
            Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateRingRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (ring != null)
                    return Utilities.GeneratePackets(ring,
                       PacketType.CallCenterProgram, (short)(ModemActions.Ring), new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateRingRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 484);
                throw;
            }finally {monitor.Dispose("");}
        }
		/// <summary>
		/// Stamps CallerIdNumber, code 8, which DataReceived maps to NumberEvent.
		/// </summary>
		private static List<Packet> GenerateNumberRequest(IEnumerable<Number.NumberEventArgument> number,
           Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateNumberRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (number != null)
                    return Utilities.GeneratePackets(number,
                        PacketType.CallCenterProgram, (short)(ModemActions.CallerIdNumber),
                        new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateNumberRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 498);
                // Unlike the other builders, this one logs the failure and returns null instead of
                // rethrowing.
                return null;
            }finally {monitor.Dispose("");}
        }

		/// <summary>
		/// Stamps HookOn, code 2, which DataReceived maps to HookOnEvent. A failure is logged and
		/// rethrown into GeneratePacketAsync's outer catch.
		/// </summary>
		private static List<Packet> GenerateHookOnRequest(IEnumerable<HookOn.HookOnEventArgument> hookOn,
           Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateHookOnRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (hookOn != null)
                    return Utilities.GeneratePackets(hookOn, PacketType.CallCenterProgram,
                        (short)(ModemActions.HookOn), new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateHookOnRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 512);
                throw;
            }finally {monitor.Dispose("");}
        }
		/// <summary>
		/// Stamps HookOff, code 5, which DataReceived maps to HookOffEvent.
		/// </summary>
		private static List<Packet> GenerateHookOffRequest(IEnumerable<HookOff.HookOffEventArgument> hookOff,
          Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateHookOffRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (hookOff != null)
                    return Utilities.GeneratePackets(hookOff, PacketType.CallCenterProgram,
                      (short)(ModemActions.HookOff), new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateHookOffRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 526);
                throw;
            }finally {monitor.Dispose("");}
        }

		/// <summary>
		/// Stamps DeviceConnect, code 9, which DataReceived maps to DeviceConnecEvent.
		/// </summary>
		private static List<Packet> GenerateDeviceConnectRequest(IEnumerable<OtherEvent.OtherEventArgumant> connect,
          Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateDeviceConnectRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (connect != null)
                    return Utilities.GeneratePackets(connect,
                        PacketType.CallCenterProgram, (short)(ModemActions.DeviceConnect),
                        new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateDeviceConnectRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 540);
                throw;
            }finally {monitor.Dispose("");}
        }

		/// <summary>
		/// Stamps DeviceDisConnect, code 10, which DataReceived maps to DeviceDisconnectEvent,
		/// although the argument type is the same as for connect.
		/// </summary>
		private static List<Packet> GenerateDeviceDisConnectRequest(IEnumerable<OtherEvent.OtherEventArgumant> disConnect,
          Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateDeviceDisConnectRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (disConnect != null)
                    return Utilities.GeneratePackets(disConnect,
                        PacketType.CallCenterProgram, (short)(ModemActions.DeviceDisConnect),
                        new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateDeviceDisConnectRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 555);
                throw;
            }finally {monitor.Dispose("");}
        }
		/// <summary>
		/// Stamps MissedCall, code 6, which DataReceived maps to MissEvent.
		/// </summary>
		private static List<Packet> GenerateMissedCallRequest(IEnumerable<MissedCall.MissedCallEventArgument> missedCall,
          Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateMissedCallRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (missedCall != null)
                    return Utilities.GeneratePackets(missedCall,
                                               PacketType.CallCenterProgram,
                        (short)(ModemActions.MissedCall), new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateMissedCallRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 570);
                throw;
            }finally {monitor.Dispose("");}
        }

		/// <summary>
		/// Stamps Answer, code 11, which DataReceived maps to AnswerEvent.
		/// </summary>
		private static List<Packet> GenerateAnswerRequest(IEnumerable<Answer.AnswerEventArgument> answer,
          Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateAnswerRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (answer != null)
                    return Utilities.GeneratePackets(answer,
                        PacketType.CallCenterProgram, (short)(ModemActions.Answer),
                        new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateAnswerRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 585);
                throw;
            }finally {monitor.Dispose("");}
        }


		/// <summary>
		/// Stamps LineDisconnect, code 12, which DataReceived maps to LineDisEvent.
		/// </summary>
		private static List<Packet> GenerateLineDisconnectRequest(IEnumerable<LineDisconnect.LineDisconnectEventArgs> lineDisconnect,
          Guid guid) {
            PerfMonitor monitor = new PerfMonitor("GenerateLineDisconnectRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                if (lineDisconnect != null)
                    return Utilities.GeneratePackets(lineDisconnect,
                        PacketType.CallCenterProgram, (short)(ModemActions.LineDisconnect),
                        new String[] { guid.ToString() });
                else
                    return null;
            } catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GenerateLineDisconnectRequest", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 600);
                throw;
            }finally {monitor.Dispose("");}
        }
		/// <summary>
		/// Device numbers must be above 0 and serials non-empty. Bad input throws before the try
		/// block. An existing serial for the device is replaced.
		/// </summary>
		public static void SetSerial(Int16 deviceNumber, String serialNumber) {
            if (String.IsNullOrEmpty(serialNumber))
                throw new ArgumentException("serialNumber");

            if (deviceNumber <= 0)
                throw new ArgumentException("deviceNumber");
            try {
                string outVal;
                // Removing before adding makes the new serial replace an earlier one. TryAdd alone
                // would leave an old serial in place.
                DeviceNumberToserial.TryRemove(deviceNumber, out outVal);
                DeviceNumberToserial.TryAdd(deviceNumber, serialNumber);
            }
            catch (Exception ex) {
                // Exceptions raised after the argument checks are only logged. The caller returns
                // normally either way.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "SetSerial", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 617);
            }
        }

        /// <summary>
        /// An unknown device number returns "", so packets for it carry an empty serial.
        /// </summary>
        private static string GetSerial(Int16 deviceNumber) {
            try {
                string outVal;
                // Keys are Int16 line numbers, the same values the parsers produce with
                // ParseToShort.
                return DeviceNumberToserial.TryGetValue(deviceNumber, out outVal) ? outVal : "";

            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetSerial", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 629);
                return "";
            }
        }

       /// <summary>
       /// Each single-packet call is awaited before the next one starts, so packets are dispatched
       /// one by one in list order.
       /// </summary>
       public async Task DataReceived(List<Packet> packs, String connectionUniqueId,
              ConnectionData connection, Boolean isTcp) {
            try
            {
                // A disposed instance throws here, but the throw is inside the try block, so it is
                // only logged. The single-packet overload throws to the caller instead.
                if (IsDisposed)
                    throw new ObjectDisposedException(GetType().Name);

                // A null list skips the loop, and the method ends without logging. Null entries
                // inside the list are skipped.
                if (packs != null) {
                    foreach (Packet packet in packs) {
                        // Any exception the single-packet overload passes out, including a
                        // rethrown OperationCanceledException, lands in the catch below and is
                        // logged. The remaining packets in the list are not dispatched.
                        if (packet != null)
                            await DataReceived(packet, connectionUniqueId, connection, isTcp);
                    }

                    return;
                }
            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 647);
            }
        }

		/// <summary>
		/// Dispatches one packet. It records the packet's reference id, then maps the packet's
		/// action code to one event.
		/// </summary>
		public async Task DataReceived(Packet pack, String connectionUniqueId,
            ConnectionData connection, Boolean isTcp = false) {
            // This is an async method, so the exception is carried by the returned Task and
            // appears only where that Task is awaited.
            if (IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            // The monitor is created after the disposed check, so calls on a disposed instance are
            // not timed.
            PerfMonitor monitor = new PerfMonitor("DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs");
            try {
                // Reference ids are remembered in a static list shared by all instances. A packet
                // whose id was seen before is never dispatched again, even from another instance.
                if (pack == null) return;

                // The check and the add happen under one lock on the static list. Two concurrent
                // calls with the same id, even on different instances, cannot both dispatch.
                lock (_refrences) {
                    if (_refrences.Contains(pack.PacketReferenceId)) return;
                    // The id is recorded before the switch. A packet is marked as seen even if no
                    // handler is attached or its code is unknown, so sending it again later
                    // dispatches nothing. Passing GeneratePacketAsync's result list here again
                    // likewise raises nothing for packets already forwarded.
                    _refrences.Add(pack.PacketReferenceId);
                }
                // PacketActions is read as this enum, so the codes used to build packets must
                // match these values.
                switch ((ModemActions)(pack.PacketActions)) {

                    // Each case raises its event only when at least one handler is attached. The
                    // packet is handed to a ConnectionEventArgs typed with that event's argument
                    // class.
                    case ModemActions.HookOff:
                        if (HookOffEvent != null)
                            await Utilities.RaiseEvent(HookOffEvent, this, new ConnectionEventArgs<HookOff.HookOffEventArgument>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);


                        break;

                    case ModemActions.Ring:
                        if (RingEvent != null)
                            await Utilities.RaiseEvent(RingEvent, this, new ConnectionEventArgs<Ring.RingEventArgument>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);


                        break;
                    case ModemActions.CallerIdNumber:
                        if (NumberEvent != null)
                            await Utilities.RaiseEvent(NumberEvent, this, new ConnectionEventArgs<Number.NumberEventArgument>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;
                    case ModemActions.HookOn:
                        if (HookOnEvent != null)
                            await Utilities.RaiseEvent(HookOnEvent, this, new ConnectionEventArgs<HookOn.HookOnEventArgument>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;

                    case ModemActions.DeviceConnect:
                        if (DeviceConnecEvent != null)
                            await Utilities.RaiseEvent(DeviceConnecEvent, this, new ConnectionEventArgs<OtherEvent.OtherEventArgumant>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;
                    case ModemActions.DeviceDisConnect:
                        if (DeviceDisconnectEvent != null)
                            await Utilities.RaiseEvent(DeviceDisconnectEvent, this, new ConnectionEventArgs<OtherEvent.OtherEventArgumant>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;
                    case ModemActions.LineDisconnect:
                        if (LineDisEvent != null)
                            await Utilities.RaiseEvent(LineDisEvent, this, new ConnectionEventArgs<LineDisconnect.LineDisconnectEventArgs>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;

                    case ModemActions.MissedCall:
                        if (MissEvent != null)
                            await Utilities.RaiseEvent(MissEvent, this, new ConnectionEventArgs<MissedCall.MissedCallEventArgument>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;
                    case ModemActions.Answer:
                        if (AnswerEvent != null)
                            await Utilities.RaiseEvent(AnswerEvent, this, new ConnectionEventArgs<Answer.AnswerEventArgument>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;
                    // Reached by packets carrying code 1, which includes every packet from the
                    // from-server builder.
                    case ModemActions.Dialed:
                        if (DialedEvent != null)
                            await Utilities.RaiseEvent(DialedEvent, this, new ConnectionEventArgs<Dialed.DialedEventArgumen>(pack, connectionUniqueId, connection) { IsTcpEvent = isTcp }, connection.cancellationToken);

                        break;
                    // Unknown action codes are logged and not dispatched.
                    default:
                        // Code 0 (Unknown) also lands here, because no case names it.
                        WebErrorLog.ErrorLogInstance.StartLog($"WebModem Packet with type:{pack.PacketActions} not handled", "",
                            "DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 734);
                        break;
                }
            }
            catch (OperationCanceledException) {
                // Cancellation from the connection token is rethrown so the awaiting caller sees
                // it. The list overload then catches and logs it like any other error.
                throw;
            }
            catch (Exception ex) {
                // Other exceptions, including any that RaiseEvent passes out, are logged, and the
                // returned Task completes normally.
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "DataReceived", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 741);
            }finally {monitor.Dispose("");}


        }

		/// <summary>
		/// Repeated calls return at once because of the IsDisposed flag.
		/// </summary>
		public void Dispose() {
            // Only this instance's handlers are dropped. The static serial map and the seen-id
            // list are left as they are for other instances.
            try {
                if (IsDisposed)
                    return;

                // The flag is set before handlers are cleared. DataReceived calls that start from
                // this point throw ObjectDisposedException, even while the clearing is still under
                // way.
                this.IsDisposed = true;

                // Assigning null to an event inside its own class removes all of its subscribers
                // at once.
                if (AnswerEvent != null)
                    AnswerEvent = null;

                if (AnswerEvent != null)
                    AnswerEvent = null;

                if (HookOffEvent != null)
                    HookOffEvent = null;

                if (MissEvent != null)
                    MissEvent = null;

                if (NumberEvent != null)
                    NumberEvent = null;

                if (DeviceConnecEvent != null)
                    DeviceConnecEvent = null;

                if (AnswerEvent != null)
                    AnswerEvent = null;

                if (RingEvent != null)
                    RingEvent = null;
                if (LineDisEvent != null)
                    LineDisEvent = null;

                if (NumberEvent != null)
                    NumberEvent = null;
            }
            catch (Exception ex) {
                WebErrorLog.ErrorLogInstance.StartLog(ex, "", "Dispose", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Entities\\CRM\\WebModem.cs", 771);
            }
        }

        #endregion

        #region Enums

        /// <summary>
        /// These numbers are the action codes written into and read back from packets. Changing a
        /// value breaks the pairing between building a packet and dispatching it. Codes 3 and 4 are
        /// not assigned.
        /// </summary>
        private enum ModemActions {
            /// <summary>
            /// DataReceived has no case for Unknown, so a packet with code 0 is logged as
            /// unhandled.
            /// </summary>
            Unknown = 0,
            Dialed = 0x01,
            HookOn = 0x02,
            HookOff = 0x05,
            MissedCall = 0x06,
            Ring = 0x07,
            CallerIdNumber = 0x08,
            DeviceConnect = 0x09,
            DeviceDisConnect = 0x0A,
            Answer = 0x0B,
            LineDisconnect = 0x0C

        }

        #endregion

    }
}
