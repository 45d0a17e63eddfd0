/*
 * Sends a byte buffer as a print job to a paired Bluetooth device over an RFCOMM serial socket,
 * and lists the devices paired with the phone. The parameterless Print uses the device and buffer
 * given to the constructor, and opens, writes to and closes its own socket on every call. The
 * async Print overload keeps its socket in an instance field instead, so with keepOpen several
 * calls share one connection until a call passes keepOpen false or Dispose closes it. Both send
 * the buffer in chunks of MAX_BUFFER bytes, and I/O errors end the call without being logged.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Bluetooth;
using Java.Util;
using PacketParser.Entities;

namespace IXRIVAN.Communication
{


    class ClsBluetooth : IDisposable
    {

        #region Private Members

        private BluetoothDevice _Dev;
        private List<byte> _Buffer;
        /// <summary>
        /// syncRoot and isPrinting are static, so every instance shares the flag; each write to it
        /// goes through the lock.
        /// </summary>
        private static object syncRoot = new object();
        private static bool isPrinting = false;
        /// <summary>
        /// Size of each chunk written to the socket's output stream; being static, one value
        /// applies to every instance.
        /// </summary>
        private static int MAX_BUFFER = 2048;
        private int tryCount = 0;
        /// <summary>
        /// Connection held between calls of the async Print overload and closed by Dispose; the
        /// parameterless Print does not use this field.
        /// </summary>
        private BluetoothSocket socket = null;

        #endregion

        #region Constructor

        public ClsBluetooth(BluetoothDevice dev, List<byte> buffer)
        {
            using (PerfMonitor mon = new PerfMonitor())
            {
                try
                {
                    _Dev = dev;
                    _Buffer = buffer;
                }
                catch (System.Exception ex1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex1);
                }
            }
        }

        /// <summary>
        /// Leaves the device and buffer null; this suits the async Print overload, which takes both
        /// as arguments.
        /// </summary>
        public ClsBluetooth()
        {
        }

        #endregion

        #region Operations

        /// <summary>
        /// Returns the bonded devices of the default adapter, or an empty list when there is no
        /// Bluetooth adapter, Bluetooth is off, or reading the list throws.
        /// </summary>
        public static ICollection<BluetoothDevice> GetAll()
        {
            using (PerfMonitor mon = new PerfMonitor())
            {
                try
                {
                    BluetoothAdapter btAdapter = BluetoothAdapter.DefaultAdapter;
                    if (btAdapter != null && btAdapter.IsEnabled)
                    {
                        ICollection<BluetoothDevice> ret = btAdapter.BondedDevices;
                        btAdapter?.Dispose();
                        return ret;
                    }
                    return new List<BluetoothDevice>();
                }
                catch (System.Exception ex1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex1);
                    return new List<BluetoothDevice>();
                }
            }
        }

        public void Print()
        {
            using (PerfMonitor mon = new PerfMonitor())
            {
                // This local socket hides the field of the same name, so Dispose and the async
                // overload never see this connection.
                BluetoothSocket socket = null;
                try
                {
                    tryCount++;
                    // The standard Serial Port Profile UUID; the insecure socket connects without
                    // requiring an authenticated, encrypted link.
                    UUID uuid = UUID.FromString("00001101-0000-1000-8000-00805f9b34fb");
                    socket = _Dev.CreateInsecureRfcommSocketToServiceRecord(uuid);
                    socket.Connect();
                    // Pause after connecting, before the first write.
                    Thread.Sleep(300);

                    int bytesToWrite = _Buffer.Count();

                    byte[] buffer;
                    int i = 0;
                    // For 5000 bytes, chunks of 2048, 2048 and 904 bytes go out while bytesToWrite
                    // falls 5000, 2952, 904, -1144, and the loop stops after three writes. The
                    // test comes after the body, so an empty buffer still sends one empty chunk.
                    // Each chunk is followed by a two-second sleep.
                    do
                    {
                        buffer = _Buffer.Skip(i * MAX_BUFFER).Take(MAX_BUFFER).ToArray();
                        socket.OutputStream.Write(buffer, 0, buffer.Length);
                        socket.OutputStream.Flush();
                        bytesToWrite -= MAX_BUFFER;
                        i++;
                        Thread.Sleep(2000);
                    } while (bytesToWrite > 0);

                    socket.OutputStream.Close();
                    socket.Close();
                    socket?.Dispose();
                    socket = null;
                    lock (syncRoot)
                        isPrinting = false;
                }
                catch (Java.IO.IOException ex1)
                {
                    /* خطایی که برای به هوش نیاوردن دستگاه چاپ گر کلی رخ می دهد نادیده گرفته می شود */
                }
                catch (System.IO.IOException ex3)
                {
                    /* خطایی که برای به هوش نیاوردن دستگاه چاپ گر کلی رخ می دهد نادیده گرفته می شود */
                }
                catch (System.Exception ex2)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex2);
                }
                finally
                {
                    // On success the local is already null and these calls do nothing; after an
                    // exception they release the socket, and errors from closing are ignored.
                    try
                    {
                        socket?.Close();
                        socket?.Dispose();
                    }
                    catch (System.Exception)
                    {
                    }
                    lock (syncRoot)
                        isPrinting = false;
                }
            }
        }
        /// <summary>
        /// Reuses the socket stored on this instance across calls and creates one when none is
        /// held. With keepOpen set, the socket stays connected for the next call, and Dispose
        /// releases it.
        /// </summary>
        public async Task<bool> Print(BluetoothDevice dev, bool keepOpen, List<byte> buffer)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                bool ret = false;
                try
                {
                    // A socket is created only when the field holds none, so the dev argument is
                    // ignored while an earlier connection is kept.
                    if (socket == null)
                    {
                        lock (syncRoot)
                            isPrinting = true;
                        tryCount++;
                        UUID uuid = UUID.FromString("00001101-0000-1000-8000-00805f9b34fb");
                        socket = dev.CreateInsecureRfcommSocketToServiceRecord(uuid);
                    }
                    // A failed connect returns false and leaves the unconnected socket in the
                    // field, so the next call tries to connect that same socket again.
                    if (!socket.IsConnected)
                    {
                        try
                        {
                            await socket.ConnectAsync();
                        }
                        catch 
                        {
                            return false;
                        }
                    }


                    // Chunks work as in the parameterless Print, but with no pause between chunks;
                    // one two-second delay follows the last write, before any close.
                    int bytesToWrite = buffer.Count();

                    byte[] payload;
                    int i = 0;
                    do
                    {
                        payload = buffer.Skip(i * MAX_BUFFER).Take(MAX_BUFFER).ToArray();
                        await socket.OutputStream.WriteAsync(payload, 0, payload.Length);
                        await socket.OutputStream.FlushAsync();
                        bytesToWrite -= MAX_BUFFER;
                        i++;

                    } while (bytesToWrite > 0);
                    await Task.Delay(2000);

                    // After a close the socket is released and the field cleared, so a later
                    // call creates a new socket.
                    if (!keepOpen)
                    {
                        socket?.OutputStream?.Close();
                        socket?.Close();
                        socket?.Dispose();
                        socket = null;
                    }


                    ret = true;

                }
                catch (Java.IO.IOException ex1)
                {
                    /* خطایی که برای به هوش نیاوردن دستگاه چاپ گر کلی رخ می دهد نادیده گرفته می شود */
                }
                catch (System.IO.IOException ex3)
                {
                    /* خطایی که برای به هوش نیاوردن دستگاه چاپ گر کلی رخ می دهد نادیده گرفته می شود */
                }
                catch (System.Exception ex2)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex2);
                }
               
                // ret is true only when every chunk was written and, without keepOpen, the socket
                // was closed; after any exception the socket stays in the field until Dispose.
                return ret;
            }
        }


        #region IDisposable Support

        /// <summary>
        /// Closes the socket held by the async overload without clearing the field; errors are
        /// logged rather than thrown.
        /// </summary>
        public void Dispose()
        {
            using (PerfMonitor mon = new PerfMonitor())
            {
                try
                {
                    socket?.OutputStream?.Close();
                    socket?.Close();
                    socket?.Dispose();
                }
                catch (System.Exception ex1)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex1);
                }
            }
        }
        #endregion



        #endregion


    }
}
