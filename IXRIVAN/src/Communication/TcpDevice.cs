/*
 * Holds a host address and port plus an IsEmpty flag. The constructor sets IsEmpty to true, and
 * assigning Ip or Port turns it false whatever value is given.
 */
using PacketParser;
using PacketParser.Entities;
using System;

namespace IXRIVAN.Communication
{
    class TcpDevice
    {
        string _ip;
        public string Ip {
            get {
                return _ip;
            }
            set {
                // Assigning any value, null included, marks the device as set, so IsEmpty does not
                // check the contents.
                IsEmpty = false;
                _ip = value;
            }
        }
        int _port;
        public int Port
        {
            get
            {
                return _port;
            }
            set
            {
                IsEmpty = false;
                _port = value;
            }
        }
        public bool IsEmpty { get; set; }

        public TcpDevice()
    {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                IsEmpty = true;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
