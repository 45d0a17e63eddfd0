/*
 * Flags that choose which columns a transfer report shows; each flag has a short alias from A0 to
 * A9 over the same value.
 */
namespace PacketParser.Settings.Accounting.UserSettings
{
    using System.ComponentModel;

    public class ReportSettings
    {
        // Displa Date
        public bool RPTEnteghalDisplayDate { get; set; } = true;
        /// <summary>
        /// Only the date column starts shown, and it gets that through its initializer alone,
        /// without a DefaultValue attribute; every other flag here starts false. A5 is declared
        /// first, so the alias numbers do not follow declaration order.
        /// </summary>
        public bool A5 { get => RPTEnteghalDisplayDate; set => RPTEnteghalDisplayDate = value; }

        // Display Product
        public bool RPTEnteghalDisplayProduct { get; set; }
        public bool A0 { get => RPTEnteghalDisplayProduct; set => RPTEnteghalDisplayProduct = value; }

        // Display Product Group
        public bool RPTEnteghalDisplayProductGroup { get; set; }
        public bool A1 { get => RPTEnteghalDisplayProductGroup; set => RPTEnteghalDisplayProductGroup = value; }

        // Display Hesab
        public bool RPTEnteghalDisplayHesab { get; set; }
        public bool A2 { get => RPTEnteghalDisplayHesab; set => RPTEnteghalDisplayHesab = value; }

        // Display Price
        public bool RPTEnteghalDisplayPrice { get; set; }
        public bool A3 { get => RPTEnteghalDisplayPrice; set => RPTEnteghalDisplayPrice = value; }

        // Display User
        public bool RPTEnteghalDisplayUser { get; set; }
        public bool A4 { get => RPTEnteghalDisplayUser; set => RPTEnteghalDisplayUser = value; }

        // Display Depot
        public bool RPTEnteghalDisplayDepot { get; set; }
        public bool A6 { get => RPTEnteghalDisplayDepot; set => RPTEnteghalDisplayDepot = value;}

        // Display Serial
        public bool RPTEnteghalDisplaySerial { get; set; }
        public bool A7 { get => RPTEnteghalDisplaySerial; set => RPTEnteghalDisplaySerial = value;}

        // Display Description
        public bool RPTEnteghalDisplayDescription { get; set; }
        public bool A8 { get => RPTEnteghalDisplayDescription; set => RPTEnteghalDisplayDescription = value;}

        // Display Number
        public bool RPTEnteghalDisplayNumber { get; set; }
        public bool A9 { get => RPTEnteghalDisplayNumber; set => RPTEnteghalDisplayNumber = value; }
    }
}
