namespace PacketParser.Access
{
    /// <summary>
    /// Text message rights; no flag is read yet.
    /// </summary>
    public class PayamakAccess
    {
    }
}
