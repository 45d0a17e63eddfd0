/*
 * Holds one signed amount per pair of Tafsil and Moein Guids, and splits it into non-negative
 * Debit and Credit views.
 */
using System;

namespace PacketParser.BusinessLayer
{
    public class HesabChanges
    {
        public System.Guid TafsilGuid { get; set; }

        public System.Guid MoeinGuid { get; set; }

        internal decimal Account { get; set; }

        public decimal Debit
        {
            get
            {
                // A negative Account counts as debit: -250 gives Debit 250 and Credit 0, 250 gives
                // Debit 0 and Credit 250, and zero gives 0 for both.
                return Account < 0 ? -Account : 0;
            }
        }

        public decimal Credit
        {
            get
            {
                return Account > 0 ? Account : 0;
            }
        }
    }
}
