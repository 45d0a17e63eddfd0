namespace PacketParser.Entities
{
    public enum CustomerType : short
    {
    }

    /// <summary>
    /// Code is the same order as CODE_ASC.
    /// </summary>
    public enum CustomerSort : short
    {
        CODE_ASC = 0,
        CODE_DESC,
        NAME_ASC,
        NAME_DESC,
        BALANCE_ASC,
        BALANCE_DESC,
        Code = CODE_ASC,
    }

    /// <summary>
    /// The Asc/Desc spellings stand for the same orders as ASC/DESC; Amount is the inventory.
    /// </summary>
    public enum ProductSort : short
    {
        NameASC = 0,
        NameDESC,
        CodeASC,
        CodeDESC,
        PriceASC,
        PriceDESC,
        InventoryASC,
        InventoryDESC,
        Name = NameASC,
        NameAsc = NameASC,
        NameDesc = NameDESC,
        CodeAsc = CodeASC,
        CodeDesc = CodeDESC,
        PriceAsc = PriceASC,
        PriceDesc = PriceDESC,
        AmountAsc = InventoryASC,
        AmountDesc = InventoryDESC,
    }

    public enum CustomerSearchOption : short
    {
    }

    public enum ProductSearchOption : short
    {
        OnlyInAnbar = 0,
    }

    public enum SearchLocation : short
    {
    }

    public enum TypeContact : short
    {
        Mobile = 0,
    }

    public enum SMSSendType : short
    {
    }

    public enum TypeSefareshgir : short
    {
        None = 0,
    }

    public enum SiteType : short
    {
        ObleTec = 0,
    }
}
