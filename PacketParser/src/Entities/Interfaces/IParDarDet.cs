namespace PacketParser.Entities.Interfaces
{
    /// کار کرد
    /// انواع کار کرد
    /// یا در واقع نوع
    public interface IParDarDet : IHasGuid
    {
        /// <summary>
        /// ShortDescription has no setter, so it is derived, presumably from Description.
        /// </summary>
        string ShortDescription { get; }
        string Description { get; set; }
        decimal Price { get; set; }
    }
}
