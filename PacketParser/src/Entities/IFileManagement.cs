/*
 * File record with an int Id from IHasIntId, a CRC, URLs, a part id and a version. The version is
 * held both as an int and as text, and DateSh is read-only.
 */
namespace PacketParser.Entities
{
    public interface IFileManagement : IHasIntId
    {

        long CRC { get; set; }
        System.DateTime DateM { get; set; }
        string DateSh { get; }
        string Description { get; set; }
        string FileName { get; set; }
        string FullURL { get; set; }
        string PageURL { get; set; }
        int PartID { get; set; }
        string Title { get; set; }
        /// <summary>
        /// Version and VersionTXT are set separately, so nothing here keeps them in step.
        /// </summary>
        int Version { get; set; }
        string VersionTXT { get; set; }
    }
}
