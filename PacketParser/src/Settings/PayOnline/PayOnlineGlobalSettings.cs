namespace PacketParser.Settings.PayOnline
{
    /// <summary>
    /// The department's online payment settings; no value is read yet.
    /// </summary>
    public class PayOnlineGlobalSettings
    {
    }
}
