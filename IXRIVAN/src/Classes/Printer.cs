/*
 * Turns text print templates and queued bitmaps into printer output over Bluetooth, TCP or the
 * printer reached through NeptuneLiteUser. Print splits the uppercased template on <NEWFACTOR>,
 * strips each section's tag rows for TCP target, code page, characters per line and Bluetooth
 * name, pads rows to the section width, encodes the text with PacketParser.IranSystem and sends
 * the bytes. Images take a separate path: AddImage posts to a per-instance BufferBlock that
 * BeginPrinting drains in an endless loop, sending each image either to the NeptuneLiteUser
 * printer or as GS v 0 raster commands to paired imaging-class Bluetooth devices. The Dump helpers
 * append diagnostics to NPLog/log.txt on external storage.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Com.Jalrera.Neptunelite.Api;
using Newtonsoft.Json;
using System.Threading.Tasks.Dataflow;

using System.Text.RegularExpressions;

using System.IO;
using Android.Content;
using Android.Graphics;
using Android.Bluetooth;
using System.Net.Sockets;
using System.Threading;
using Android.Net;
using Android.OS;
using PacketParser.Entities;
using IXRIVAN.Communication;
using EntityCache.Business.Accounting;
using Path = System.IO.Path;

namespace IXRIVAN.Classes
{
    /// <summary>
    /// An instance serves a text template through Print and images through AddImage and
    /// BeginPrinting. Context is needed by both paths, for the connectivity check in Print and for
    /// the NeptuneLiteUser printer. With the parameterless constructor Context stays null until the
    /// property is set, yet BehPardakhtPrint reads Context.ApplicationContext.
    /// </summary>
    internal class Printer
    {
        /// <summary>
        /// GS (0x1D), 'v' (0x76) and '0' (0x30) form the ESC/POS raster bit image command prefix
        /// that PrepareImageBuffer writes.
        /// </summary>
        static readonly byte _gS = 0X1D;
        static readonly byte _v = 0x76;
        static readonly byte _zero = 0x30;
        static readonly byte _esc = 0x7f;
        static readonly byte _star = 0x2A;

        public Android.Content.Context Context { set; get; }


        /// <summary>
        /// Uppercased copy of the template given to the constructor. Every tag regex below matches
        /// uppercase only, so tags written in any case in the template still match. It stays empty
        /// with the parameterless constructor, which makes Print return at once.
        /// </summary>
        readonly string _Data = "";

        /// <summary>
        /// Set by the first BeginPrinting call, so later calls on the same instance return instead
        /// of starting a second receive loop.
        /// </summary>
        bool isPrintingStarted;
        /// <summary>
        /// One per instance, so AddImage feeds this instance's own receive loop.
        /// </summary>
        private BufferBlock<PrintableImage> collection;

        /// <summary>
        /// Uppercases data and creates the image queue. A null data throws inside the try and is
        /// logged, which leaves both the queue and Context unset.
        /// </summary>
        public Printer(string data, Context context)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                _Data = data.ToUpper();
                collection = new BufferBlock<PrintableImage>();
                Context = context;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Creates only the image queue and leaves the template empty, so Print on this instance
        /// returns at once and only the image path does any work.
        /// </summary>
        public Printer()
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                collection = new BufferBlock<PrintableImage>();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        #region ExtractData

        /// <summary>
        /// Removes the last row that begins with WAIT and returns the number after it, so a row
        /// "WAIT1500" gives 1500. With no such row it returns 0. The message is rebuilt with every
        /// row ending in '\n', so "\r\n" breaks come back as "\n".
        /// </summary>
        static int ExtractWait(ref string message)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                int waitTime = 0;
                // "\r\n", "\r" and "\n" each end one row. Rejoining with "\n" after every row adds
                // a trailing newline.
                List<string> messageRows = message.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
                try
                {
                    // Scanning from the bottom means the last WAIT row wins, and break leaves any
                    // earlier WAIT rows in the text.
                    for (int i = messageRows.Count - 1; i >= 0; i--)
                    {
                        string row = messageRows[i];
                        if (row.StartsWith("WAIT"))
                        {
                            // A row such as "WAITX" fails TryParse and leaves waitTime at 0, but
                            // the row is still removed.
                            int.TryParse(row.Replace("WAIT", ""), out waitTime);
                            messageRows.RemoveAt(i);
                            break;
                        }
                    }
                }
                catch(Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                //put back \n characters
                for (int i = 0; i < messageRows.Count; i++)
                    messageRows[i] += "\n";

                message = string.Join("", messageRows);
                return waitTime;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        static TcpDevice ExtractTCPDeviceInfo(ref string message)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                TcpDevice tcpDevice = new TcpDevice();

                // The address group allows digits, '/' and ',' but no '.', so the address must be
                // written with '/' or ',' between its parts.
                Regex deviceInfoRegex = new Regex(@"<TCP:(?<ip>[0-9/,]+):(?<port>[0-9]+)/>");
                List<string> messageRows = message.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
                try
                {
                    for (int i = messageRows.Count - 1; i >= 0; i--)
                    {
                        string row = messageRows[i];
                        Match match = deviceInfoRegex.Match(row);
                        if (match.Success)
                        {
                            tcpDevice.Ip = match.Groups["ip"].Value;
                            tcpDevice.Ip = tcpDevice.Ip.Replace("/", ".");
                            int.TryParse(match.Groups["port"].Value, out int port);
                            tcpDevice.Port = port;
                            messageRows.RemoveAt(i);
                            break;
                        }
                    }

                    if (!string.IsNullOrEmpty(tcpDevice.Ip))
                    {
                        if (tcpDevice.Ip.Contains(","))
                            tcpDevice.Ip = tcpDevice.Ip.Replace(",", ".");
                        if (tcpDevice.Ip.Contains("/"))
                            tcpDevice.Ip = tcpDevice.Ip.Replace("/", ".");
                    }
                }
                catch
                {
                    WebErrorLog.ErrorLogInstance.StartLog(new Exception("TCP information for printing not found in template"));
                }

                //put back \n characters
                for (int i = 0; i < messageRows.Count; i++)
                    messageRows[i] += "\n";

               message = string.Join("", messageRows);

                return tcpDevice;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Removes the last &lt;BLUETOOTH:name/&gt; row and returns the name trimmed and
        /// lowercased. Print matches it as a substring of each paired device's lowercased name.
        /// Without a tag it returns an empty string, which Print treats as matching every paired
        /// device.
        /// </summary>
        static string ExtractBluetoothDeviceName(ref string message)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                string name = "";

                // Names may hold only letters, digits, whitespace and hyphens. A tag with other
                // characters does not match, so it stays in the text and is printed.
                Regex deviceInfoRegex = new Regex(@"<BLUETOOTH:(?<name>[0-9a-zA-Z\s\-]+)/>");
                List<string> messageRows = message.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
                try
                {
                    for (int i = messageRows.Count - 1; i >= 0; i--)
                    {
                        string row = messageRows[i];
                        Match match = deviceInfoRegex.Match(row);
                        if (match.Success)
                        {
                            name = match.Groups["name"].Value;
                            messageRows.RemoveAt(i);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(new Exception("Bluetooth device info tag not found in template", ex));
                }

                //put back \n characters
                for (int i = 0; i < messageRows.Count; i++)
                    messageRows[i] += "\n";

                message = string.Join("", messageRows);

                return name.Trim().ToLower();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Removes the last &lt;nCHARPERLINE/&gt; row and returns n, defaulting to 32 when no tag
        /// is present. The group holds only digits, so the only TryParse failure is a number too
        /// large for int, which yields 0.
        /// </summary>
        static int ExtractCpl(ref string message)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                int cpl = 32;

                Regex cplRegex = new Regex("<(?<cpl>[0-9]+)CHARPERLINE/>");
                List<string> messageRows = message.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
                try
                {
                    for (int i = messageRows.Count - 1; i >= 0; i--)
                    {
                        string row = messageRows[i];
                        Match match = cplRegex.Match(row);
                        if (match.Success)
                        {
                            int.TryParse(match.Groups["cpl"].Value, out cpl);
                            messageRows.RemoveAt(i);
                            break;
                        }
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                //put back \n characters
                for (int i = 0; i < messageRows.Count; i++)
                    messageRows[i] += "\n";

                message = string.Join("", messageRows);

                return cpl;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// Returns a three-byte array that Print places ahead of the encoded text bytes, and
        /// rewrites message with every remaining row ending in '\n'.
        /// </summary>
        static byte[] ExtractFarsiCode(ref string message)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                // Three bytes, all 0 until parsed. DumpExtractions reads exactly these three.
                byte[] code = new byte[3];

                Regex farsiCodeRegex = new Regex("<FARSICODEPAGE:(?<First>[0-9]+),(?<Second>[0-9]+),(?<Third>[0-9]+)/>");
                List<string> messageRows = message.Split(new string[] { "\r\n", "\r", "\n" }, StringSplitOptions.None).ToList();
                try
                {
                    for (int i = messageRows.Count - 1; i >= 0; i--)
                    {
                        string row = messageRows[i];
                        Match match = farsiCodeRegex.Match(row);
                        if (match.Groups.Count >= 3)
                        {
                            byte.TryParse(match.Groups["First"].Value, out code[0]);
                            byte.TryParse(match.Groups["Second"].Value, out code[1]);
                            byte.TryParse(match.Groups["Third"].Value, out code[2]);
                            messageRows.RemoveAt(i);
                        }
                    }
                }
                catch
                {
                    WebErrorLog.ErrorLogInstance.StartLog(new Exception("Print codepage not found in template"));
                }

                //put back \n characters
                for (int i = 0; i < messageRows.Count; i++)
                    messageRows[i] += "\n";

                message = string.Join("", messageRows);

                return code;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Normalises line breaks to '\n' and reshapes every row to exactly characterPerRow
        /// characters as counted by Len. Short rows are padded with spaces, and long rows are cut
        /// into full-width pieces with the last piece padded. Rows are joined with '\n'. Example
        /// with width 5: "ab\ncdefgh" becomes "ab   ", "cdefg" and "h    ".
        /// </summary>
        static string FixCharacterPerRow(string input, int characterPerRow)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                string result = "";
                input = input.Replace("\r\n", "\n");
                input = input.Replace("\r", "\n");

                List<char> separators = new List<char>() { '\n' };
                // The trailing '\n' left by the Extract methods produces an empty last part, which
                // becomes a full row of spaces.
                List<string> parts = input.Split(separators.ToArray()).ToList();
                if (parts.Count == 0)
                    return "";

                foreach (string part in parts)
                {
                    string row = part;

                    if (Len(row) > characterPerRow)
                    {
                        // Cuts full-width chunks off the front while more than characterPerRow
                        // remain. Each chunk starts with '\n', so result can begin with an empty
                        // row. Example with width 4: "abcdefghij" gives "abcd", "efgh", and the
                        // rest "ij" padded to "ij  ".
                        for (int i = 0; Len(row) + i > characterPerRow; row = row.Substring(characterPerRow, row.Length - characterPerRow))
                        {
                            result += '\n' + row.Substring(0, characterPerRow); ;
                        }
                        if (Len(row) > 0)
                            for (; Len(row) != characterPerRow; row += " ") ;
                    }
                    else
                    {
                        // Padding is measured with Len, so each lam-alef pair takes one column and
                        // the row gets one extra space for it.
                        row = part;
                        while (Len(row) != characterPerRow)
                        {
                            row += " ";
                        }
                    }
                    // While result is still blank the row replaces it instead of being appended.
                    // Leading rows made only of spaces therefore collapse into the first non-blank
                    // row.
                    if (result.Trim() == "")
                        result = row;
                    else
                        result = result + '\n' + row;
                }
                return result;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return "";
            }
        }
        #endregion

        /// <summary>
        /// Counts characters as printed columns. Each Arabic lam followed by alef ("لا") counts
        /// once instead of twice, so "سلام" has Length 4 but Len 3.
        /// </summary>
        static int Len(string input)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                input = input.Replace("لا", "ل");
                return input.Length;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return 0;
            }
        }

        /// <summary>
        /// Appends a separator and the uppercased template to NPLog/log.txt under external storage,
        /// creating the NPLog folder first when it does not exist.
        /// </summary>
        void DumpToFile()
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                string filePath = "";
                string folderPath = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.ToString(), "NPLog");
                if (Directory.Exists(folderPath))
                    filePath = Path.Combine(folderPath, "log.txt");
                else
                    filePath = Path.Combine(Directory.CreateDirectory(folderPath).FullName, "log.txt");

                // The second argument true opens the file for appending, so each dump adds to
                // earlier entries.
                System.IO.StreamWriter file = new System.IO.StreamWriter(filePath, true);

                file.WriteLine("------------------------------------------------------------");
                file.WriteLine("From Printer.Print:");
                file.WriteLine("method input _data is:");
                file.Write(_Data + "\n");
                file.Close();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Appends the values the Extract methods produced for one section. farsiCodes must hold at
        /// least three bytes and tcpDev must not be null; otherwise the exception is logged and the
        /// rest of the entry is not written.
        /// </summary>
        void DumpExtractions(int cpl, string blueName, byte[] farsiCodes, TcpDevice tcpDev)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                string filePath = "";
                string folderPath = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.ToString(), "NPLog");
                if (Directory.Exists(folderPath))
                    filePath = Path.Combine(folderPath, "log.txt");
                else
                    filePath = Path.Combine(Directory.CreateDirectory(folderPath).FullName, "log.txt");

                var file = new System.IO.StreamWriter(filePath, true);

                file.WriteLine("CPL: " + cpl.ToString());
                file.WriteLine("bluetooth name: " + blueName);
                file.WriteLine("Farsi Codes: " + farsiCodes[0].ToString() + " " + farsiCodes[1].ToString() + " " + farsiCodes[2].ToString());
                if (!tcpDev.IsEmpty)
                    file.WriteLine(" tcp device: " + tcpDev.Ip + " " + tcpDev.Port.ToString());
                file.WriteLine("------------------------------------------------------");

                file.Close();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        /// <summary>
        /// Static, so callers without a Printer instance can append a line to the same
        /// NPLog/log.txt.
        /// </summary>
        public static void DumpString(string data)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                string filePath = "";
                string folderPath = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.ToString(), "NPLog");
                if (Directory.Exists(folderPath))
                    filePath = Path.Combine(folderPath, "log.txt");
                else
                    filePath = Path.Combine(Directory.CreateDirectory(folderPath).FullName, "log.txt");

                var file = new System.IO.StreamWriter(filePath, true);

                file.WriteLine(data);

                file.Close();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Serialises the BluetoothDevice with Json.NET and appends it, after a separator line, to
        /// NPLog/log.txt.
        /// </summary>
        void DumpBlueTooth(BluetoothDevice blue)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                string filePath = "";
                string folderPath = Path.Combine(Android.OS.Environment.ExternalStorageDirectory.ToString(), "NPLog");
                if (Directory.Exists(folderPath))
                    filePath = Path.Combine(folderPath, "log.txt");
                else
                    filePath = Path.Combine(Directory.CreateDirectory(folderPath).FullName, "log.txt");

                var file = new System.IO.StreamWriter(filePath, true);

                file.WriteLine("-------------------------\n" + Newtonsoft.Json.JsonConvert.SerializeObject(blue));
                file.Close();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Builds one GS v 0 raster command per image slice. Images taller than
        /// verticalFragmentLimit rows are split, and each piece is passed through again, so a piece
        /// that is still too tall is split once more. The density flags choose mode m: 0 normal, 1
        /// double width, 2 double height, 3 both. If an exception is thrown inside, output keeps
        /// the slices already built.
        /// </summary>
        List<byte[]> PrepareImageBuffer(PrintableImage image, int verticalFragmentLimit, bool horizontalDoubleDensity, bool verticalDoubleDensity)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                List<byte[]> output = new List<byte[]>();

                try
                {
                    if (image.Height > verticalFragmentLimit)
                    {
                        foreach (PrintableImage verticalFragmentImage in image.Split(verticalFragmentLimit))
                            output.AddRange(PrepareImageBuffer(verticalFragmentImage, verticalFragmentLimit, horizontalDoubleDensity, verticalDoubleDensity));

                        return output;
                    }

                    byte m;
                    if (horizontalDoubleDensity && verticalDoubleDensity)
                        m = 3;
                    else if (horizontalDoubleDensity)
                        m = 1;
                    else if (verticalDoubleDensity)
                        m = 2;
                    else
                        m = 0;

                    byte[] flatImage = image.GetFlatImage();

                    // The header follows GS v 0 m xL xH yL yH: width in bytes and height in dots,
                    // each given as the low byte and then the high byte. The image bytes from
                    // GetFlatImage follow the header.
                    List<byte> command = new List<byte>() { _gS, _v, _zero, m, (byte)image.WidthByteLsb, (byte)image.WidthByteMsb, (byte)image.HeightLsb, (byte)image.HeightMsb };
                    command.AddRange(flatImage);
                    output.Add(command.ToArray());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
                return output;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        /// <summary>
        /// Sends the raster buffers to every paired device whose major class is Imaging, using one
        /// ClsBluetooth per device. Every buffer except the last is sent with true as the second
        /// argument, and the last with false. When Bluetooth is absent or off, nothing is sent and
        /// the image is dropped.
        /// </summary>
        private async Task PrintImage(PrintableImage image)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {

                // 2048 is the slice height limit, and both density flags off give mode 0.
                List<byte[]> bufferList = PrepareImageBuffer(image, 2048, false, false);

                BluetoothAdapter blue = BluetoothAdapter.DefaultAdapter;
                if (blue != null && blue.IsEnabled )
                {
                    // Only the major device class is checked, not the name, so every paired
                    // imaging device gets the image.
                    foreach (BluetoothDevice blueDev in ClsBluetooth.GetAll())
                    {
                        if(blueDev.BluetoothClass.MajorDeviceClass == Android.Bluetooth.MajorDeviceClass.Imaging)
                        { 
                            ClsBluetooth clsBluetooth = new ClsBluetooth();

                            int k;
                            // After this loop k equals Count - 1, so the call below sends the
                            // final buffer.
                            for (k = 0; k < bufferList.Count - 1; k++)
                                await clsBluetooth.Print(blueDev, true, bufferList[k].ToList());

                            await clsBluetooth.Print(blueDev, false, bufferList[k].ToList());

                            clsBluetooth.Dispose();
                            clsBluetooth = null;
                        }
                    }
                }
                blue?.Dispose();
                bufferList = null;
                blue = null;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// For the first call the loop runs until an exception ends it. Each image posted with
        /// AddImage is awaited and printed before the next one is received, so images print one at
        /// a time in posting order. Later calls on the same instance complete at once, and the task
        /// from the first call completes only when the loop fails.
        /// </summary>
        public async Task BeginPrinting()
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
             {
                if (!isPrintingStarted)
                {
                    isPrintingStarted = true;
                    while (true)
                    {
                        // The queue belongs to this instance, so a loop already waiting reads
                        // what this Printer's AddImage posts.
                        PrintableImage image = await collection.ReceiveAsync();

                        // The setting is read for every image, so a settings change takes effect
                        // from the next image.
                        if (UserAccBusiness.CurrentUser.Settings.Print.IsBehpardakhtPrintEnable)
                            BehPardakhtPrint(image.Image);
                        else
                            await this.PrintImage(image);
                    }
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// Prints a bitmap on the printer obtained through NeptuneLiteUser, calling Init, then
        /// PrintBitmap, then Start.
        /// </summary>
        void BehPardakhtPrint(Bitmap image)
        {
            using PerfMonitor monitor = new PerfMonitor();
            // Records the last step reached, so the logged error shows which call failed. A value
            // of 0 means GetDal itself failed, and 2 means PrintBitmap.
            int line = 0;
            try
            {
                var dal = NeptuneLiteUser.Instance.GetDal(Context.ApplicationContext);
                line = 1;

                dal.Printer.Init();
                line = 2;
                dal.Printer.PrintBitmap(image);
                line = 3;
                dal.Printer.Start();
                line = 6;
            }
            catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
            }
        }

        /// <summary>
        /// Posts the image to the unbounded queue and returns without waiting. Nothing prints until
        /// BeginPrinting is running on this same instance.
        /// </summary>
        public  void AddImage(PrintableImage image)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                collection.Post(image);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        /// <summary>
        /// For each &lt;NEWFACTOR&gt; section it strips the tag rows, reshapes the rows to the
        /// section width and encodes the text with PacketParser.IranSystem. It then sends the
        /// code-page bytes plus the text either to paired Bluetooth devices or over TCP on a new
        /// thread.
        /// </summary>
        public async Task Print(int wait)
        {
            using PerfMonitor monitor = new PerfMonitor();

            try
            {
                // Text made only of spaces, tabs and line breaks prints nothing.
                if (_Data.Replace("\r", "").Replace("\n", "").Replace("\t", "").Replace(" ", "") == "")
                    return;

                // Each <NEWFACTOR> marker starts a separate job with its own tags, and text before
                // the first marker is a job too.
                String[] sections = _Data.Split(new List<string>() { "<NEWFACTOR>" }.ToArray(), StringSplitOptions.None);

                if (sections.Length == 0)
                    return;
                
                List<string> finalPrints = sections.ToList();

                foreach (string section in finalPrints)
                {
                    // Each Extract call removes its own tag row from _printPart, so tag rows never
                    // reach the printer. A section without tags goes to Bluetooth with width 32
                    // and no name filter.
                    string _printPart = section;
                    TcpDevice tcpDev = ExtractTCPDeviceInfo(ref _printPart);
                    byte [] farsiCodes = ExtractFarsiCode(ref _printPart);
                    int cplPerCurrentJob = ExtractCpl(ref _printPart);
                    string blueName = ExtractBluetoothDeviceName(ref _printPart);

                    // wait is in milliseconds and is applied before every section, including the
                    // first.
                    if (wait > 0)
                        await Task.Delay(wait);

                    _printPart = FixCharacterPerRow(_printPart, cplPerCurrentJob);
                    _printPart = PacketParser.IranSystem.InverthLatin(_printPart);
                    List<byte> printBuffer = new PacketParser.IranSystem().get_Unicode_To_IranSystem(_printPart);

                    // The three code-page bytes go first. The encoded text bytes are then appended
                    // from last to first, so the printer receives the text buffer in reverse
                    // order.
                    List<byte> commands = farsiCodes.ToList();
                    for (int i = printBuffer.Count - 1; i >= 0; i--)
                        commands.Add(printBuffer[i]);

                    // A null TcpDevice means the extraction threw. Both null and an empty device
                    // route the section to Bluetooth.
                    if (tcpDev == null || tcpDev.IsEmpty)
                    {

                        BluetoothAdapter blue = BluetoothAdapter.DefaultAdapter;
                        if (blue != null && blue.IsEnabled)
                        {
                            var bondedDevices = ClsBluetooth.GetAll();

                            // Every paired device that passes the name filter receives the
                            // section, so one section can print on several devices.
                            foreach (BluetoothDevice blueDev in bondedDevices)
                            {
                                // Devices with no name are used only when the template gave no
                                // Bluetooth name. Named devices match when their trimmed,
                                // lowercased name contains the tag name, or when no name was
                                // given.
                                if (string.IsNullOrEmpty(blueDev.Name))
                                {
                                    if (string.IsNullOrEmpty(blueName) || string.IsNullOrWhiteSpace(blueName))
                                        new ClsBluetooth(blueDev, commands).Print();
                                }
                                else if (blueDev.Name.Trim().ToLower().Contains(blueName) || blueName == "")
                                    new ClsBluetooth(blueDev, commands).Print();

                            }

                        }
                        blue?.Dispose();
                    }
                    else
                    {
                        // TCP printing happens only while the active network is connected or
                        // connecting. Otherwise the section is dropped without logging.
                        var cm = (Android.Net.ConnectivityManager)Context.GetSystemService(Android.Content.Context.ConnectivityService);
                        var activeConnection = cm.ActiveNetworkInfo;
                        if (activeConnection != null && activeConnection.IsConnectedOrConnecting)
                        {
                            // Sending runs on its own thread, so Print moves on to the next
                            // section without waiting for the socket.
                            new Thread(new TCPClient(commands, tcpDev.Ip, tcpDev.Port).SendViaSocket).Start();
                        }
                    }
                }
            }
            catch(Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
