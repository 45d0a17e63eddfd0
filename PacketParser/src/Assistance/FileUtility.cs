/*
 * Waits until a file can be opened exclusively, clearing its read-only attribute and retrying when
 * access fails. WaitForFileAsync polls IsFileReadyAsync once a second until a check passes, the
 * deadline passes or the token is cancelled. IsFileReadyAsync calls FixeFileAccessAsync after each
 * failed open before it retries. Every method reports through a ReturnedSaveFuncInfo rather than
 * throwing, and the retrying methods recurse with a decremented counter, waiting five seconds
 * between attempts.
 */
namespace PacketParser.Assistance
{
    using System;
    using System.Diagnostics;
    using System.IO;
    using System.Threading;
    using System.Threading.Tasks;

    using BusinessLayer;

    using static PacketParser.Entities.WebErrorLog;

    public class FileUtility
    {
        /// <summary>
        /// Shared instance; the class holds no state, so callers use this rather than constructing
        /// their own.
        /// </summary>
        public static FileUtility Instance { get; private set; } = new FileUtility();

        /// <summary>
        /// Retries recurse with tryCount decremented, so the default of 10 allows up to 11 attempts
        /// five seconds apart; only the last failure is logged and added to the result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> FixeFileAccessAsync(string fileName, short tryCount = 10)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                // A missing file returns at once with a warning and is not retried.
                if (!File.Exists(fileName))
                    return ret.AddWarning($"File not exists:'{fileName}'");
                var attributes = File.GetAttributes(fileName);

                var Continue = false;
                // Only the read-only bit is cleared; every other attribute is written back
                // unchanged.
                if ((attributes & FileAttributes.ReadOnly) == FileAttributes.ReadOnly)
                {
                    attributes = attributes & ~FileAttributes.ReadOnly;
                    File.SetAttributes(fileName, attributes);

                    Continue = true;
                }

                if (Continue)
                {
                    File.GetAttributes(fileName);
                    if ((attributes & FileAttributes.ReadOnly) != FileAttributes.ReadOnly)
                    {
                        ret.AddInformation($"Ha Ha Ha Ha !!!! File Attribute readOnly changed from true to false value!");
                        ErrorLogInstance.StartLog("Ha Ha Ha Ha !!!! File Attribute readOnly changed from true to false value!");
                    }
                }
            }
            catch (Exception ex)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(5000);
                    return await FixeFileAccessAsync(fileName, --tryCount);
                }

                ex.StartLog();
                ret.AddReturnedValue(ex);
            }
            return ret;
        }

        /// <summary>
        /// The attribute keeps the debugger from breaking inside this method, where a failed open
        /// is the expected sign that the file is busy.
        /// </summary>
        [DebuggerNonUserCode]
        public async Task<ReturnedSaveFuncInfo> IsFileReadyAsync(string filename, short tryCount = 10)
        {
            var ret = new ReturnedSaveFuncInfo();
            try
            {
                await Task.Delay(100);
                // FileShare.None makes the open fail while any other handle is open on the file,
                // which is how a file still being written is detected.
                using (FileStream inputStream = File.Open(filename, FileMode.Open, FileAccess.Read, FileShare.None))
                {
                    // An empty file counts as not ready: the error is returned without a retry
                    // here, and WaitForFileAsync then polls again a second later.
                    if (inputStream.Length <= 0)
                        ret.AddError("file open as read returned no data!");
                    inputStream?.Close();
                }
            }
            catch (Exception ex)
            {
                // Clears read-only before the next attempt; its result is ignored, and its own
                // retries can add their five-second delays on top of this method's.
                await FixeFileAccessAsync(filename);

                if (tryCount > 0)
                {
                    await Task.Delay(5000);
                    return await IsFileReadyAsync(filename, --tryCount);
                }

                ex.StartLog();
                ret.AddReturnedValue(ex);
            }

            return ret;
        }

        /// <summary>
        /// timeOutSeconds is in seconds, so the default is 50 minutes; the deadline is only checked
        /// after a whole readiness check, which can itself spend minutes retrying, so the real wait
        /// can run past it.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> WaitForFileAsync(string filename, CancellationToken token, int timeOutSeconds = 3000)
        {
            var ret = new ReturnedSaveFuncInfo();
            var timeOut = DateTime.Now.AddSeconds(timeOutSeconds);
            // line records the last step reached so the catch block can log where an exception
            // came from.
            var line = 0;
            try
            {
                do
                {
                    line = 1;
                    // A file that does not exist, or disappears while waiting, ends the wait with
                    // no error added.
                    if (!File.Exists(filename))
                        return ret;

                    line = 2;
                    var fileState = await IsFileReadyAsync(filename);

                    line = 3;
                    if (DateTime.Now > timeOut)
                    {
                        line = 4;
                        ret.AddReturnedValue(fileState);
                        line = 5;
                        return ret.AddError("Timeout");
                    }

                    line = 6;
                    // A passing check returns with its details merged in; otherwise the loop waits
                    // a second and polls again.
                    if (!fileState.HasError)
                    {
                        line = 7;
                        ret.AddReturnedValue(fileState);
                        line = 8;
                        return ret;
                    }

                    line = 9;
                    await Task.Delay(1000);

                    // The token is only checked after each wait, so cancelling still lets the
                    // current check and delay finish.
                    line = 11;
                } while (!token.IsCancellationRequested);

                line = 12;
                return ret.AddErrorTokenIsCancelled("token is Cancelled!");
            }
            catch (Exception ex)
            {
                ex.StartLog(string.Format("Line:{0}", line));
                ret.AddReturnedValue(ex);
            }

            return ret;
        }
    }

}
