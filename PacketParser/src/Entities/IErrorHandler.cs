namespace PacketParser.Entities
{
    /// <summary>
    /// Marks the records that carry one logged error (WebErrorLog here, Error in the cache).
    /// </summary>
    public interface IErrorHandler
    {
    }
}
