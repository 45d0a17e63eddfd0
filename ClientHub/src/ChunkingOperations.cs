using PacketParser.Connection;
using System;
using System.Collections.Generic;
using System.Linq;

namespace ClientHub
{
    /// <summary>
    /// Splits a frame into parts that each start with the 20-byte PrefixRecognizer header.
    /// </summary>
    public static class ChunkingOperations
    {
        const int ChunkSize = 16 * 1024;
        static short refrencedId;

        public static IEnumerable<byte[]> Chunk(byte[] data)
        {
            var id = ++refrencedId;
            int totalParts = Math.Max(1, (data.Length + ChunkSize - 1) / ChunkSize);
            for (short part = 0; part < totalParts; part++)
            {
                var chunk = PrefixRecognizer.Generate(part, totalParts, id);
                chunk.AddRange(data.Skip(part * ChunkSize).Take(ChunkSize));
                yield return chunk.ToArray();
            }
        }
    }
}
