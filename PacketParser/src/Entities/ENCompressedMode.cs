/*
 * Compression modes; None and Gzip are aliases sharing the values of none and GZip.
 */
namespace PacketParser.Entities
{
    public enum ENCompressedMode : int
    {
        none = 0,
        GZip = 1,
        None = none,
        Gzip = GZip,
        Deflate = 2,
    }
}
