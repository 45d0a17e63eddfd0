/*
 * Converts customer address records between CustomerAddressBusiness and WebCustomerAddress in both
 * directions, and copies one CustomerAddressBusiness onto another. Each Map overload carries
 * eleven properties: the numeric Id, the location and contact fields, the national code, the Guid
 * and the modification stamp. Null sources return null, a passed destination is filled in place,
 * and exceptions are logged instead of rethrown. The MapList overloads send sequences through
 * MapperUtilities.MapList with this class as the item mapper.
 */
using PacketParser.Entities;

namespace EntityCache.Mapping.BusinessMappers.Customer
{
    public class CustomerAddressMapper : PacketParser.Mapping.IItemMapper<EntityCache.Business.CustomerAddressBusiness, PacketParser.Entities.WebCustomerAddress>, PacketParser.Mapping.IItemMapper<EntityCache.Business.CustomerAddressBusiness, EntityCache.Business.CustomerAddressBusiness>, PacketParser.Mapping.IItemMapper<PacketParser.Entities.WebCustomerAddress, EntityCache.Business.CustomerAddressBusiness>
    {
        /// <summary>
        /// Produces a web address from a business address. With no destination argument a fresh
        /// WebCustomerAddress is created, otherwise the given one is overwritten and returned.
        /// </summary>
        public PacketParser.Entities.WebCustomerAddress Map(EntityCache.Business.CustomerAddressBusiness source, PacketParser.Entities.WebCustomerAddress destination = null)
        {
            try
            {
                // A null source returns null and leaves any supplied destination untouched, so
                // Map(null, addr) returns null while addr keeps its old values.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new WebCustomerAddress();
                // Both the Id and the Guid are copied, so the result carries either identifier the
                // source had.
                destination.Id = source.Id;
                destination.State = source.State;
                destination.City = source.City;
                destination.Address = source.Address;
                destination.PostalCode = source.PostalCode;
                destination.FullName = source.FullName;
                destination.Phone = source.Phone;
                destination.CellPhone = source.CellPhone;
                destination.NationalCode = source.NationalCode;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (System.Exception exc)
            {
                // Any exception from an assignment goes to the error log with an empty message and
                // is swallowed, and the method continues to the return.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            // After a failure this is the partly written destination. Fields assigned before the
            // exception hold source values, and the rest keep their prior contents.
            return destination;
        }
        public System.Collections.Generic.List<PacketParser.Entities.WebCustomerAddress> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.CustomerAddressBusiness> source, System.Collections.Generic.List<PacketParser.Entities.WebCustomerAddress> destination = null)
        {
            // The type arguments choose the business-to-web Map among the three interfaces this
            // class implements.
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.CustomerAddressBusiness, PacketParser.Entities.WebCustomerAddress>(source, this, destination);
        }
        /// <summary>
        /// Copies an address onto another business instance with the same eleven assignments.
        /// Properties of the destination outside that list are not changed.
        /// </summary>
        public EntityCache.Business.CustomerAddressBusiness Map(EntityCache.Business.CustomerAddressBusiness source, EntityCache.Business.CustomerAddressBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.CustomerAddressBusiness();
                destination.Id = source.Id;
                destination.State = source.State;
                destination.City = source.City;
                destination.Address = source.Address;
                destination.PostalCode = source.PostalCode;
                destination.FullName = source.FullName;
                destination.Phone = source.Phone;
                destination.CellPhone = source.CellPhone;
                destination.NationalCode = source.NationalCode;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<EntityCache.Business.CustomerAddressBusiness> MapList(System.Collections.Generic.IEnumerable<EntityCache.Business.CustomerAddressBusiness> source, System.Collections.Generic.List<EntityCache.Business.CustomerAddressBusiness> destination = null)
        {
            return PacketParser.Mapping.MapperUtilities.MapList<EntityCache.Business.CustomerAddressBusiness, EntityCache.Business.CustomerAddressBusiness>(source, this, destination);
        }
        /// <summary>
        /// Web-to-business direction, using the same field list and order as the other two
        /// overloads, so a round trip through both carries the same eleven properties.
        /// </summary>
        public EntityCache.Business.CustomerAddressBusiness Map(PacketParser.Entities.WebCustomerAddress source, EntityCache.Business.CustomerAddressBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                destination = destination ?? new EntityCache.Business.CustomerAddressBusiness();
                destination.Id = source.Id;
                destination.State = source.State;
                destination.City = source.City;
                destination.Address = source.Address;
                destination.PostalCode = source.PostalCode;
                destination.FullName = source.FullName;
                destination.Phone = source.Phone;
                destination.CellPhone = source.CellPhone;
                destination.NationalCode = source.NationalCode;
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
            }
            catch (System.Exception exc)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exc, "");
            }
            return destination;
        }
        public System.Collections.Generic.List<EntityCache.Business.CustomerAddressBusiness> MapList(System.Collections.Generic.IEnumerable<PacketParser.Entities.WebCustomerAddress> source, System.Collections.Generic.List<EntityCache.Business.CustomerAddressBusiness> destination = null)
        {
            // Maps a sequence of web addresses item by item through the web-to-business Map above.
            return PacketParser.Mapping.MapperUtilities.MapList<PacketParser.Entities.WebCustomerAddress, EntityCache.Business.CustomerAddressBusiness>(source, this, destination);
        }
        /// <summary>
        /// Single shared instance created at type initialization. The private setter restricts
        /// replacement to this class.
        /// </summary>
        public static CustomerAddressMapper Instance { get; private set; } = new CustomerAddressMapper();
    }
}
