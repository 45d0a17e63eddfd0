namespace PacketParser.Settings.Accounting.UserSettings
{
    /// <summary>
    /// Sort settings for entries in cash, bank and cheque screens; each starts at 0.
    /// </summary>
    public class UserOrderSettings
    {
        /// <summary>
        /// مرتب سازی مشخصات وارد شده در صندوق
        /// </summary>
        public short First { get; set; }
        public short A0 { get => First; set => First = value; }

        /// <summary>
        /// مرتب سازی مشخصات وارد شده در بانک
        /// </summary>
        public short Sencond { get; set; }
        public short A1 { get => Sencond; set => Sencond = value; }

        /// <summary>
        /// مرتب سازی مشخصات ورود/خروج چک
        /// </summary>
        public short Third { get; set; }
        /// <summary>
        /// The alias is A3, not A2; no property here uses A2.
        /// </summary>
        public short A3 { get => Third; set => Third = value; }
    }
}
