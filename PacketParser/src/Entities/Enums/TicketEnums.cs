namespace PacketParser.Entities
{
    public enum TicketTargetEnum : short
    {
        None = 0,
        Customer,
        User,
        UserAccounting,
        Part,
        CreatorInfo,
    }

    public enum TicketStatusEnum : short
    {
        None = 0,
        ToDo,
        Archive,
    }

    public enum AdvertiseType : short
    {
        Divar = 0,
        DivarChat,
        Sheypoor,
        NiazKade,
        Niazmandyha,
    }

    public enum AdvStatusCode : short
    {
        Publish = 0,
    }

    public enum WooEntityType : short
    {
    }

    public enum WooRequestType : short
    {
    }

    public enum WooOrderStatus : short
    {
    }
}
