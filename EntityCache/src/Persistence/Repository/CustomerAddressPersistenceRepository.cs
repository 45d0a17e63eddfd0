/*
 * Maps customer address records between the SQLite entity CustomerAddress and
 * CustomerAddressBusiness for the shared persistence repository base. The class adds no queries of
 * its own. It supplies one nested mapper, exposed through both MapFromDatabase and MapToDatabase,
 * and a Dispose that marks the instance disposed and drops that mapper.
 */
namespace EntityCache.Persistence.Repository
{
    using EntityCache.Business;
    using EntityCache.Core.Repository;
    using EntityCache.Entities;
    using PacketParser;
    using PacketParser.Entities;
    using PacketParser.Mapping;
    using SQLite;
    using System;
    using System.Collections.Generic;

    #region CustomerAddressPersistenceRepository
    public class CustomerAddressPersistenceRepository : PersistenceRepository<CustomerAddressBusiness, CustomerAddress>, ICustomerAddressRepository
    {
        #region private fields
        /// <summary>
        /// A single instance handles both directions. It becomes null on Dispose, after which both
        /// mapping properties return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        #endregion

        #region constructor
        public CustomerAddressPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context) : base(asyncConnection, context)
        {
        }
        #endregion

        #region dispose
        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Repeated calls return immediately. IsDisposed is set before base.Dispose, so it stays
        /// true even when that call throws; the exception is logged, not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                this.IsDisposed = true;
                this.Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        #endregion

        #region Mapper
        public override IItemMapper<CustomerAddress, CustomerAddressBusiness> MapFromDatabase => Mapper;
        public override IItemMapper<CustomerAddressBusiness, CustomerAddress> MapToDatabase => Mapper;

        /// <summary>
        /// Copies the same ten address fields each way, so a round trip keeps every mapped value.
        /// </summary>
        private class mapper : IItemMapper<CustomerAddressBusiness, CustomerAddress>, IItemMapper<CustomerAddress, CustomerAddressBusiness>
        {
            public CustomerAddress Map(CustomerAddressBusiness source, CustomerAddress destination = null)
            {
                try
                {
                    // Null in gives null out, and a supplied destination is not modified.
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    // When a destination is passed, its fields are overwritten and the same object
                    // is returned; otherwise a new CustomerAddress is filled.
                    destination = destination ?? new CustomerAddress();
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
                catch (Exception ex)
                {
                    // A failure during copying is logged, and the partially filled destination is
                    // returned instead of an exception.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public CustomerAddressBusiness Map(CustomerAddress source, CustomerAddressBusiness destination = null)
            {
                try
                {
                    if (source is null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new CustomerAddressBusiness();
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
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            /// <summary>
            /// Both list overloads defer to MapperUtilities.MapList, passing this mapper and the
            /// optional destination.
            /// </summary>
            public List<CustomerAddress> MapList(IEnumerable<CustomerAddressBusiness> source, List<CustomerAddress> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CustomerAddressBusiness> MapList(IEnumerable<CustomerAddress> source, List<CustomerAddressBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
        #endregion
    }
    #endregion
}
