namespace PacketParser.Entities
{
    /// <summary>
    /// A logged application error record.
    /// </summary>
    public interface IErrorHandler
    {
    }
}
