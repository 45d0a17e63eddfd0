/*
 * Contact record that extends IHasGuid, with personal, contact and message fields held as strings.
 * DateBirth is nullable, DateM is required and DateSh is get-only. Jensiat is a bool and Type is a
 * TypeContact.
 */
namespace PacketParser.Entities
{
    public interface IContactUs : IHasGuid
    {
        string Address { get; set; }
        string CodeMeli { get; set; }
        System.DateTime? DateBirth { get; set; }
        System.DateTime DateM { get; set; }
        string DateSh { get; }
        string Description { get; set; }
        string Email { get; set; }
        string Family { get; set; }
        string Fax { get; set; }
        bool Jensiat { get; set; }
        string Message { get; set; }
        string Mob { get; set; }
        string Mob2 { get; set; }
        string NahveAshnaee { get; set; }
        string Name { get; set; }
        string Ostan { get; set; }
        string SabegheKari { get; set; }
        string Senf { get; set; }
        string Shahrestan { get; set; }
        string Shoghl { get; set; }
        string Subject { get; set; }
        string Tahsilat { get; set; }
        string Tel { get; set; }
        string Tel2 { get; set; }
        TypeContact Type { get; set; }
        string WebSite { get; set; }
        string Zip { get; set; }
        /// <summary>
        /// Ip is a plain string; this contract enforces no format on it or on Email, Tel and Zip.
        /// </summary>
        string Ip { get; set; }
    }
}
