using static PacketParser.PersianNameAttribute;

namespace PacketParser.Entities
{
    public enum SanadSt : short
    {
        [PersianName("")]
        None = 0,
        [PersianName("اصلاح شده")]
        Modified,
        [PersianName("دائمی")]
        Daemi,
        [PersianName("بسته شده")]
        Closed,
    }

    /// <summary>
    /// The print layouts a print style is made for.
    /// </summary>
    public enum PrintType : short
    {
        Sell = 0,
        Buy,
        BackSell,
        BackBuy,
        Reception,
        Payment,
        Pardakht,
        CheckPout,
        BankPout,
        PrePrint,
        PishFactor,
        PreFactor,
        Factor,
        Order,
        Return,
        SaleSubtraction,
        ReturnSubtraction,
        TafsilList,
        AggrtegatedList,
    }

    public enum PrintFormat : short
    {
        Image = 0,
        // The app prints as Bitmap the templates the business layer fills as Image (HTML in a
        // web view); any other value is a text template.
        Bitmap = Image,
    }

    public enum ConnectoinType : short
    {
    }

    public enum BarcodePriceType : short
    {
        PerPrice = 0,
    }

    public enum ResidState : short
    {
        All = 0,
    }

    public enum ProductMojodiSt : short
    {
        NotAny = 0,
        Mojod,
        NamahSotok,
        NotAfter,
    }

    public enum Shape : short
    {
        cubic = 0,
        rectangle_box,
        circle_column,
    }

    public enum ShapeInfo : short
    {
        Both = 0,
        Mohit,
        Masahat,
        Volume,
        Surface,
    }
}
