/*
 * Stores customer groups in SQLite by supplying a two-way mapper to the generic
 * PersistenceRepository base, which reaches it through MapFromDatabase and MapToDatabase. One
 * nested mapper instance converts in both directions between the CusGroupBusiness object and the
 * stored CustomerGroup row. Two extra queries are added. One counts a group's active customers
 * straight from the Customer table, and the other finds a group by name among all loaded groups.
 * Dispose marks the repository disposed and drops the mapper, after which CountInGroupActiveAsync
 * throws ObjectDisposedException.
 */
using PacketParser;
using SQLite;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using PacketParser.EventArgs;
using EntityCache.Business;
using PacketParser.BusinessLayer;

namespace EntityCache.Persistence.Repository
{
    class CustomerGroupPersistenceRepository : PersistenceRepository<CusGroupBusiness, CustomerGroup>, ICustomerGroupRepository, IRepository<CusGroupBusiness>, INoGuidRepository<CusGroupBusiness>, IDisposable
    {
        /// <summary>
        /// One instance serves as both mappers below, and it becomes null after Dispose, so both
        /// mapping properties then return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();
        public CustomerGroupPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {

        }

        /// <summary>
        /// Counts customers whose GroupGuid matches and whose Status is true. A disposed repository
        /// throws before the try is entered. Any query error is logged and reported as 0, so a
        /// result of 0 can mean either an empty group or a failed query.
        /// </summary>
        public async Task<int> CountInGroupActiveAsync(Guid selectedGroupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (var monitor = new PerfMonitor("CountInGroupActiveAsync"))
            {
                try
                {
                    return await AsyncConnection.Table<Customer>().Where(p=>p.GroupGuid == selectedGroupGuid && p.Status).CountAsync();
                }
                catch(Exception ex)
                {
                    ex.StartLog();
                    return 0;
                }
            }
        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// IsDisposed is set before anything else, so a second call returns at once even if
        /// base.Dispose threw the first time. Exceptions are logged, not rethrown.
        /// </summary>
        public override void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;
                IsDisposed = true;
                Mapper = null;
                base.Dispose();

            }
            catch (Exception ex)
            {
                ex.StartLog();
            }

        }

        public override IItemMapper<CustomerGroup, CusGroupBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }
        public override IItemMapper<CusGroupBusiness, CustomerGroup> MapToDatabase
        {
            get { return Mapper; }
        }

        /// <summary>
        /// Both Map overloads copy the same eight properties, so a new column must be added to both
        /// or it is lost in one direction. A null source gives null even when a destination was
        /// passed. An exception mid-copy is logged and the partly filled destination is returned.
        /// </summary>
        class mapper : IItemMapper<CusGroupBusiness, CustomerGroup>, IItemMapper<CustomerGroup, CusGroupBusiness>
        {
            public CustomerGroup Map(CusGroupBusiness source, CustomerGroup destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new CustomerGroup();
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.MoeinDefaultGuid = source.MoeinDefaultGuid;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
                return destination;
            }

            public CusGroupBusiness Map(CustomerGroup source, CusGroupBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new CusGroupBusiness();
                    destination.Description = source.Description;
                    destination.Name = source.Name;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.MoeinDefaultGuid = source.MoeinDefaultGuid;
                    destination.TafsilLevelGuid = source.TafsilLevelGuid;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;

                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
                return destination;
            }

            public List<CustomerGroup> MapList(IEnumerable<CusGroupBusiness> source, List<CustomerGroup> destination = null)
            {

                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CusGroupBusiness> MapList(IEnumerable<CustomerGroup> source, List<CusGroupBusiness> destination = null)
            {

                return MapperUtilities.MapList(source, this, destination);
            }
        }

        /// <summary>
        /// Loads every group through GetAllAsync and picks the first whose Name equals name by
        /// ordinal, case-sensitive string equality. No match, or a null list, gives null.
        /// </summary>
        public async System.Threading.Tasks.Task<CusGroupBusiness> GetAsync(string name)
        {
            return (await GetAllAsync())?.FirstOrDefault(x => x.Name == name);
        }
    }
}
