// Stand-in for the Java class library parts the app calls beside java.lang: java.io files and streams
// (over this machine's files), java.net URL/HttpURLConnection (over HttpClient), java.util UUID,
// TimeZone and Calendar, java.nio FileChannel; plus the java.lang pieces the views need
// (ICharSequence, String, IRunnable, IllegalStateException, JavaSystem).
using System;
using System.IO;
using System.Net.Http;
using System.Threading.Tasks;
using Android.Runtime;

namespace Java.Lang
{
    public interface ICharSequence : IJavaObject { }
    public interface IRunnable : IJavaObject { void Run(); }

    public sealed class String : Java.Lang.Object, ICharSequence
    {
        readonly string s;
        public String(string s) { this.s = s ?? ""; }
        public override string ToString() => s;
        public override bool Equals(object o) => o is String x && x.s == s;
        public override int GetHashCode() => s.GetHashCode();
        public int Length() => s.Length;
    }

    public class Runnable : Java.Lang.Object, IRunnable
    {
        readonly Action action;
        public Runnable(Action action) { this.action = action; }
        public virtual void Run() => action?.Invoke();
    }

    public class IllegalStateException : RuntimeException
    {
        public IllegalStateException() { }
        public IllegalStateException(string message) : base(message) { }
    }

    public static class JavaSystem
    {
        public static long CurrentTimeMillis() => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
        public static long NanoTime() => System.Diagnostics.Stopwatch.GetTimestamp() * (1_000_000_000L / System.Diagnostics.Stopwatch.Frequency);
    }
}

namespace Java.IO
{
    public class IOException : Java.Lang.Exception
    {
        public IOException() { }
        public IOException(string message) : base(message) { }
    }

    public class FileNotFoundException : IOException
    {
        public FileNotFoundException(string message) : base(message) { }
    }

    public interface ISerializable : IJavaObject { }

    /// <summary>A path on this machine.</summary>
    public class File : Java.Lang.Object
    {
        readonly string path;
        public File(string pathname) { path = pathname.StartsWith("file:") ? new System.Uri(pathname).LocalPath : pathname; }
        public File(File parent, string child) : this(System.IO.Path.Combine(parent.path, child)) { }
        public File(string parent, string child) : this(System.IO.Path.Combine(parent, child)) { }
        public File(Java.Net.URI uri) : this(uri.ToString()) { }
        public string Path => path;
        public string AbsolutePath => System.IO.Path.GetFullPath(path);
        public string CanonicalPath => AbsolutePath;
        public string Name => System.IO.Path.GetFileName(path);
        public string Parent => System.IO.Path.GetDirectoryName(AbsolutePath);
        public File ParentFile => Parent == null ? null : new File(Parent);
        public bool IsDirectory => Directory.Exists(path);
        public bool IsFile => System.IO.File.Exists(path);
        public bool Exists() => System.IO.File.Exists(path) || Directory.Exists(path);
        public long Length() => System.IO.File.Exists(path) ? new FileInfo(path).Length : 0;
        public long LastModified() => Exists() ? new DateTimeOffset(System.IO.File.GetLastWriteTimeUtc(path)).ToUnixTimeMilliseconds() : 0;
        public bool Mkdir() { if (Exists()) return false; Directory.CreateDirectory(path); return true; }
        public bool Mkdirs() => Mkdir();
        public bool Delete()
        {
            if (System.IO.File.Exists(path)) { System.IO.File.Delete(path); return true; }
            if (Directory.Exists(path)) { Directory.Delete(path); return true; }
            return false;
        }
        public bool CreateNewFile()
        {
            if (Exists()) return false;
            System.IO.File.Create(path).Dispose();
            return true;
        }
        public bool RenameTo(File dest) { System.IO.File.Move(path, dest.path); return true; }
        public File[] ListFiles() => IsDirectory ? Array.ConvertAll(Directory.GetFileSystemEntries(path), p => new File(p)) : null;
        public string[] List() => IsDirectory ? Array.ConvertAll(Directory.GetFileSystemEntries(path), System.IO.Path.GetFileName) : null;
        public Java.Net.URI ToURI() => new Java.Net.URI(new System.Uri(AbsolutePath).AbsoluteUri);
        public static File CreateTempFile(string prefix, string suffix, File directory)
        {
            var dir = directory?.AbsolutePath ?? System.IO.Path.GetTempPath();
            Directory.CreateDirectory(dir);
            var f = System.IO.Path.Combine(dir, prefix + DateTime.UtcNow.Ticks.ToString() + (suffix ?? ".tmp"));
            System.IO.File.Create(f).Dispose();
            return new File(f);
        }
        public override string ToString() => path;
    }

    public abstract class OutputStream : Java.Lang.Object
    {
        public abstract void Write(byte[] buffer, int offset, int count);
        public void Write(byte[] buffer) => Write(buffer, 0, buffer.Length);
        public virtual void Flush() { }
        public virtual void Close() { }
    }

    public class FileOutputStream : OutputStream
    {
        readonly FileStream stream;
        public FileOutputStream(string name) { stream = new FileStream(name, FileMode.Create, FileAccess.ReadWrite); }
        public FileOutputStream(string name, bool append) { stream = new FileStream(name, append ? FileMode.Append : FileMode.Create, append ? FileAccess.Write : FileAccess.ReadWrite); }
        public FileOutputStream(File file) : this(file.AbsolutePath) { }
        public Java.Nio.Channels.FileChannel Channel => new Java.Nio.Channels.FileChannel(stream);
        public override void Write(byte[] buffer, int offset, int count) => stream.Write(buffer, offset, count);
        public override void Flush() => stream.Flush();
        public override void Close() => stream.Dispose();
    }

    public class FileInputStream : Java.Lang.Object
    {
        readonly FileStream stream;
        public FileInputStream(string name) { stream = System.IO.File.OpenRead(name); }
        public FileInputStream(File file) : this(file.AbsolutePath) { }
        public Java.Nio.Channels.FileChannel Channel => new Java.Nio.Channels.FileChannel(stream);
        public int Read(byte[] buffer, int offset, int count) { var n = stream.Read(buffer, offset, count); return n == 0 ? -1 : n; }
        public void Close() => stream.Dispose();
    }
}

namespace Java.Nio.Channels
{
    public class FileChannel : Java.Lang.Object
    {
        readonly FileStream stream;
        internal FileChannel(FileStream stream) { this.stream = stream; }
        public long Size() => stream.Length;
        public long Position() => stream.Position;
        /// <summary>Copies up to count bytes of src (from its position) into this file at position.</summary>
        public long TransferFrom(FileChannel src, long position, long count)
        {
            stream.Position = position;
            var buf = new byte[81920];
            long done = 0;
            while (done < count)
            {
                int n = src.stream.Read(buf, 0, (int)Math.Min(buf.Length, count - done));
                if (n <= 0) break;
                stream.Write(buf, 0, n);
                done += n;
            }
            stream.Flush();
            return done;
        }
        public long TransferTo(long position, long count, FileChannel target) { stream.Position = position; return target.TransferFrom(this, target.stream.Position, count); }
        public void Close() => stream.Dispose();
    }
}

namespace Java.Net
{
    public enum HttpStatus { Ok = 200, NotFound = 404, InternalError = 500 }

    public class URI : Java.Lang.Object
    {
        readonly string s;
        public URI(string s) { this.s = s; }
        public override string ToString() => s;
    }

    public class URL : Java.Lang.Object
    {
        readonly string spec;
        public URL(string spec) { this.spec = spec; }
        public URLConnection OpenConnection() => new HttpURLConnection(this);
        public override string ToString() => spec;
    }

    public abstract class URLConnection : Java.Lang.Object
    {
        protected URLConnection(URL url) { Url = url; }
        public URL Url { get; }
        public int ConnectTimeout { get; set; }
        public int ReadTimeout { get; set; }
        public abstract Task ConnectAsync();
        public void Connect() => ConnectAsync().GetAwaiter().GetResult();
    }

    /// <summary>An HTTP GET over HttpClient.</summary>
    public class HttpURLConnection : URLConnection
    {
        static readonly HttpClient client = new HttpClient();
        HttpResponseMessage response;
        public HttpURLConnection(URL url) : base(url) { }
        public string RequestMethod { get; set; } = "GET";
        public override async Task ConnectAsync()
        {
            if (response != null) return;
            try { response = await client.GetAsync(Url.ToString(), HttpCompletionOption.ResponseHeadersRead); }
            catch (HttpRequestException e) { throw new Java.IO.IOException(e.Message); }
        }
        public HttpStatus ResponseCode { get { Connect(); return (HttpStatus)(int)response.StatusCode; } }
        public int ContentLength { get { Connect(); return (int)(response.Content.Headers.ContentLength ?? -1); } }
        public Stream InputStream { get { Connect(); return response.Content.ReadAsStream(); } }
        public void Disconnect() => response?.Dispose();
    }
}

namespace Java.Util
{
    public sealed class UUID : Java.Lang.Object
    {
        readonly Guid g;
        UUID(Guid g) { this.g = g; }
        public static UUID FromString(string name) => new UUID(Guid.Parse(name));
        public static UUID RandomUUID() => new UUID(Guid.NewGuid());
        public override string ToString() => g.ToString();
    }

    public class TimeZone : Java.Lang.Object
    {
        readonly TimeZoneInfo tz;
        TimeZone(TimeZoneInfo tz) { this.tz = tz; }
        public static TimeZone Default => new TimeZone(TimeZoneInfo.Local);
        public string ID => tz.Id;
        public int GetOffset(long date) => (int)tz.GetUtcOffset(DateTimeOffset.FromUnixTimeMilliseconds(date)).TotalMilliseconds;
    }

    public class Calendar : Java.Lang.Object
    {
        Calendar() { }
        public static Calendar GetInstance(TimeZone zone) => new Calendar();
        public static Calendar Instance => new Calendar();
        public long TimeInMillis => DateTimeOffset.UtcNow.ToUnixTimeMilliseconds();
    }
}
