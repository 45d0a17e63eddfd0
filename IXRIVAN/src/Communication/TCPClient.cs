/*
 * Sends a byte buffer once over a TCP connection to the host and port given at construction.
 * SendViaSocket first pings the host, then resolves it, connects, sends the whole buffer and shuts
 * the connection down. Every failure is logged, and none reaches the caller.
 */
using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using PacketParser.Entities;
using System.Collections.Generic;
using System.Linq;
using System.IO;
using IXRIVAN.DAL;

namespace IXRIVAN.Communication
{
    /// <summary>
    /// Holds one buffer and one target, and each SendViaSocket call opens a new connection to that
    /// target.
    /// </summary>
    public class TCPClient
    {

        #region Private Members


        private List<byte> Buffer;
        private string EndPointIP;
        private int PortNumber;

        #endregion

        #region Constructor 


        public TCPClient(List<byte> buff, string endPointIP, int portNumber)
        {
            using (PerfMonitor mon = new PerfMonitor())
            {
                try
                {
                    Buffer = buff;
                    EndPointIP = endPointIP;
                    PortNumber = portNumber;
                }
                catch (System.Exception ex1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex1);
                }
            }
        }


        #endregion 

        #region Operations


        public void SendViaSocket()
        {
            using (PerfMonitor mon = new PerfMonitor())
            {
                try
                {

                 

                    try
                    {
                        // A host that does not answer an ICMP echo is skipped, with nothing sent
                        // and nothing logged.
                        if (!Ping(EndPointIP))
                            return;


                        IPEndPoint remoteend = null;
                       
                        // Uses the first resolved IPv4 address only, matching the IPv4 socket
                        // below; a host with no IPv4 address is logged.
                        remoteend = new IPEndPoint(Dns.GetHostAddresses(EndPointIP).First(a => a.AddressFamily == AddressFamily.InterNetwork), PortNumber);
                     

                        // The whole buffer goes out in one blocking Send, then both directions are
                        // shut down before Close.
                        Socket socket = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                        socket.Connect(remoteend);
                        socket.Send(Buffer.ToArray());

                        socket.Shutdown(SocketShutdown.Both);
                        socket.Close();
                    }
                    catch (System.Exception ex1)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog(ex1);
                    }
                }
                catch (System.Exception ex1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex1);
                }
            }
        }

        /// <summary>
        /// Returns true only when the echo reply status reads Success, compared ignoring case. A
        /// timeout or any other status gives false, and an exception, such as one for an
        /// unresolvable name, also gives false rather than being thrown.
        /// </summary>
        public static bool Ping(string ip)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    System.Net.NetworkInformation.Ping ping = new System.Net.NetworkInformation.Ping();

                    if (string.Equals(ping.Send(ip).Status.ToString(), "Success", StringComparison.CurrentCultureIgnoreCase))
                        return true;
                    else
                        return false;
                }
                catch
                {
                    return false;
                }
            }
        }

        #endregion

    }
}
