namespace PacketParser.Entities
{
    /// <summary>
    /// فیلدهایی که سرچ بر اساس اون صورت میگیرد
    /// </summary>
    public enum ENUMCustomerField : int
    {
        Family,
        Name,
        Tel,
        Mob,
        Address,
        All
    }
}
