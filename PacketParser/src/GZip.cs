/*
 * Static helpers that gzip-compress and decompress whole byte arrays in memory, both returning
 * null for null input.
 */
using PacketParser.Entities;
using System;
using System.IO;
using System.IO.Compression;
using System.Threading.Tasks;

namespace PacketParser
{
    public class GZip
    {
        public static async Task<byte[]> Decompress(byte[] data)
        {
            try
            {
                if (data == null)
                    return null;
                using (var compressedStream = new MemoryStream(data))
                {
                    using (var zipStream = new GZipStream(compressedStream, CompressionMode.Decompress))
                    {
                        using (var resultStream = new MemoryStream())
                        {
                            // The whole decompressed output is read into a new array, so its size
                            // is bounded only by available memory.
                            zipStream.CopyTo(resultStream);
                            return resultStream.ToArray();
                        }
                    }
                }
            }
            catch
            {
                // Any failure, including input that is not valid gzip data, returns the input
                // bytes unchanged instead of throwing.
                return data;
            }
        }
        public static async Task<byte[]> Compress(byte[] data)
        {
            try
            {
                if (data == null)
                    return null;
                using (var compressedStream = new MemoryStream())
                {
                    using (var zipStream = new GZipStream(compressedStream, CompressionMode.Compress))
                    {
                        await zipStream.WriteAsync(data, 0, data.Length);
                    }
                    // Read after the GZipStream is disposed, because disposal writes the final
                    // compressed block and the gzip footer; MemoryStream.ToArray still works on a
                    // closed stream.
                    return compressedStream.ToArray();
                }
            }
            catch (Exception ex)
            { WebErrorLog.ErrorLogInstance.StartLog(ex); return null; }
        }
    }
}
