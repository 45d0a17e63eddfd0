/*
 * Holds one customer address row in the SQLite cache: State and City as short codes, address text,
 * postal code, a full name, phones and a national code. Each new instance gets its own Guid key.
 */
using PacketParser.Entities;
using System;

namespace EntityCache.Entities
{
    public class CustomerAddress : ICustomerAddress
    {
        [SQLite.PrimaryKey]
        public Guid Guid { get; set; } = Guid.NewGuid();

        public short State { get; set; }

        public short City { get; set; }

        public string Address { get; set; }

        public string PostalCode { get; set; }

        public string FullName { get; set; }

        public string Phone { get; set; }

        public string CellPhone { get; set; }

        public string NationalCode { get; set; }

        public DateTime Modified { get; set; }
    }
}
