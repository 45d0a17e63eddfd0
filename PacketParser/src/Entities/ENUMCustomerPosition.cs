namespace PacketParser.Entities
{
    /// <summary>
    /// محل کلمات جستجو شده در رشته
    /// </summary>
    public enum ENUMCustomerPosition : int
    {
        StartOfString,
        MidleOfString,
        EndOfString,
        Equel
    }
}
