namespace PacketParser.Logic
{
    /// <summary>
    /// Holder named by the login-history interface's usings; it has no members in this code.
    /// </summary>
    public static class SendHelper
    {
    }
}
