/*
 * Contract for receiving one numbered part of a multipart byte payload, keyed by a reference id,
 * returning bytes.
 */
namespace PacketParser.TransferLayer.Interfaces
{
    public interface IConnectionData
    {
        byte[] ProgressReceived(byte[] bytes, short part, short totalPart, string refrenceId);
    }
}
