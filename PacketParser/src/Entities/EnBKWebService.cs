namespace PacketParser.Entities
{
    /// <summary>
    /// 0 means not set and 1 means yes.
    /// </summary>
    public enum EnBKWebService : short
    {
        None = 0,
        Yes = 1,
        // Used by callers; numbered after the existing members.
        ByFactory = 2,
    }
}
