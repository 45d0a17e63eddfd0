// ReSharper disable InconsistentNaming
namespace PacketParser.Assistance.MultiLingual
{
    /// <summary>
    /// A key string and a value string, both settable.
    /// </summary>
    internal interface ILanguage
    {
        string KeyLang { get; set; }
        string ValueLang { get; set; }
    }
}
