/*
 * Stores customer titles in SQLite through the shared persistence base class, converting between
 * the CustomerTitle row and the CusTitleBusiness object in both directions with one nested mapper
 * instance. The base class reaches that mapper through the MapFromDatabase and MapToDatabase
 * overrides, and Dispose drops it, so mapping works only before disposal. GetAsync adds a lookup
 * by name on top of the base class's full listing.
 */
using SQLite;
using System;
using System.Linq;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Linq.Expressions;
using System.Collections.Generic;
using PacketParser.BusinessLayer;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Business;
using PacketParser;

namespace EntityCache.Persistence.Repository
{
    internal class CustomerTitlePersistenceRepository : PersistenceRepository<CusTitleBusiness, CustomerTitle>, ICustomerTitleRepository
    {
        /// <summary>
        /// One instance serves both mapping directions because the nested class implements both
        /// interfaces; Dispose sets it to null, after which both mapping properties return null.
        /// </summary>
        private mapper Mapper { get; set; } = new mapper();

        

        public CustomerTitlePersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                // The flag is set before base.Dispose, so a second call returns here even if the
                // base disposal threw on the first; any such exception is logged and not rethrown.
                if (IsDisposed)
                    return;
                IsDisposed = true;
                Mapper = null;
                base.Dispose();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);

            }
        }

        public override IItemMapper<CustomerTitle, CusTitleBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<CusTitleBusiness, CustomerTitle> MapToDatabase
        {
            get { return Mapper; }
        }

        private class mapper : IItemMapper<CusTitleBusiness, CustomerTitle>, IItemMapper<CustomerTitle, CusTitleBusiness>
        {
            public CustomerTitle Map(CusTitleBusiness source, CustomerTitle destination = null)
            {
                try
                {
                    // A null source yields null even when a destination object was supplied, so
                    // callers passing their own destination must not rely on getting it back.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    // A supplied destination is updated in place and returned; otherwise a new row
                    // object is created. If a copy throws, the error is logged and the partly
                    // filled object is still returned.
                    destination = destination ?? new CustomerTitle();
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;


                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public CusTitleBusiness Map(CustomerTitle source, CusTitleBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new CusTitleBusiness();
                    destination.Name = source.Name;
                    destination.Status = source.Status;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;


                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<CustomerTitle> MapList(IEnumerable<CusTitleBusiness> source, List<CustomerTitle> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CusTitleBusiness> MapList(IEnumerable<CustomerTitle> source, List<CusTitleBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }

        public async System.Threading.Tasks.Task<CusTitleBusiness> GetAsync(string name)
        {
            // Filters in memory after loading every title, not in SQL. String == is an exact,
            // case-sensitive ordinal match, so "Mr" does not find "mr"; with repeated names the
            // first match wins, and null comes back when none match or the listing itself is null.
            return (await GetAllAsync())?.FirstOrDefault(x => x.Name == name);
        }
    }
}
