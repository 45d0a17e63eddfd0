namespace PacketParser.Entities
{
    /// <summary>
    /// A print layout for the phone: the HTML template, its kind and format, and the printer it
    /// goes to.
    /// </summary>
    public class AndroidPrintStyle
    {
        public string Name { get; set; }
        public int UserId { get; set; }
        public PrintType PrintType { get; set; }
        public PrintFormat PrintFormat { get; set; }
        public string Html { get; set; }
        public int Delay { get; set; }
        public ConnectoinType ConnectoinType { get; set; }
        public string ConnectionValue { get; set; }
    }
}
