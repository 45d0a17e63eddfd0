/*
 * Stores description entries in SQLite through the shared sync-capable persistence base class and
 * reads them back filtered by section, optionally narrowed by words from a search text. The search
 * overload splits the text into words and builds a parameterised SQL statement requiring every
 * usable word to appear in Description; with no usable word it falls back to the plain section
 * filter. Rows become DescBusiness objects through the nested mapper, which the mapping properties
 * expose and Dispose clears.
 */
using SQLite;
using System;
using PacketParser.Entities;
using PacketParser.Mapping;
using System.Linq;
using System.Linq.Expressions;
using System.Collections.Generic;
using System.Threading.Tasks;
using PacketParser.BusinessLayer;
using EntityCache.Core;
using EntityCache.Core.Repository;
using EntityCache.Entities;
using EntityCache.Business;
using Newtonsoft.Json;
using System.Xml.Serialization;
using System.Threading;
using PacketParser;

namespace EntityCache.Persistence.Repository
{
    internal class DescPersistenceRepository : PersistenceSyncRepository<DescBusiness, Desc>, IDescRepository
    {
        private mapper Mapper { get; set; } = new mapper();

        public DescPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {
        }


        /// <summary>
        /// Returns every entry whose Section equals the argument, filtered in SQL; any failure is
        /// logged and reported as null rather than thrown, so callers must tell null apart from an
        /// empty list.
        /// </summary>
        public async Task<List<DescBusiness>> GetAllAsync(DescSection _section)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    var descByThisSection = await AsyncConnection.Table<Desc>().Where(x => x.Section == _section).ToListAsync();
                    return MapFromDatabase.MapList(descByThisSection);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }

            }
        }
        /// <summary>
        /// Cancellation surfaces as OperationCanceledException, which is rethrown, while other
        /// failures are logged and yield null. The token is checked only between steps and not
        /// handed to the query, so a running query finishes before cancellation is noticed.
        /// </summary>
        public async Task<List<DescBusiness>> GetAllAsync(string search, DescSection Section, CancellationTokenSource token, bool getStatusFalse = false)
        {
            if (this.IsDisposed)
                throw new ObjectDisposedException(GetType().Name);

            using (var monitor = new PerfMonitor(nameof(GetAllAsync)))
            {
                try
                {
                    search = search.FixString().Trim();
                    // Words are split on whitespace, slashes, brackets and other punctuation,
                    // including the Arabic question mark and comma; adjacent separators produce
                    // empty entries that the loop discards.
                    var keysList = search.Split(new[] { ' ' ,'/','\\','\r','\n','\t', ')','(','-','_','=','+','%','$','#','@','*','|','>','<','`','~','\'','\"',':','.','?','؟','،' });
                    var normalDesc = "";
                    var descAsterisk = "";
                    // Section goes in first because the first ? in the statement belongs to it;
                    // each word's pattern is appended in the same order its ? is added, and the
                    // two must stay aligned.
                    var args = new List<object> { Section };

                    token.Token.ThrowIfCancellationRequested();


                    foreach (var key in keysList)
                    {
                        token.Token.ThrowIfCancellationRequested();
                        var keyValue = key.Trim();
                        // Single-character words are dropped, so the length test alone already
                        // excludes empty entries. Each kept word adds an AND condition, so all
                        // words must occur somewhere in Description, in any order.
                        if (!string.IsNullOrEmpty(keyValue) && keyValue.Length > 1)
                        {
                            descAsterisk += " and Description like ?";
                            // The word is wrapped in % for a substring match and passed as a bound
                            // value, not spliced into the SQL text; '%' and '_' are themselves
                            // separators, so a word never carries LIKE wildcards of its own, and
                            // SQLite's LIKE ignores case for ASCII letters by default.
                            args.Add("%" + keyValue + "%");
                            token.Token.ThrowIfCancellationRequested();
                        }

                    }

                    // No usable word, as with search "a / b", leaves descAsterisk empty and
                    // returns the whole section, the same result as the single-argument overload.
                    if (string.IsNullOrEmpty(descAsterisk))
                    {
                        var asyncEntitesList = await AsyncConnection.Table<Desc>().Where(x => x.Section == Section).ToListAsync();
                        return MapFromDatabase.MapList(asyncEntitesList);
                    }
                    else
                    {
                        token.Token.ThrowIfCancellationRequested();
                        // Example: "red box-A" splits into red, box and A; A is dropped, giving
                        // select * from Acc_Desc where Section = ? and Description like ? and
                        // Description like ? with args Section, %red%, %box%. The table name is
                        // written out here, so it must stay in step with the table Desc maps to.
                        normalDesc = ("select * from Acc_Desc where Section = ?" + descAsterisk);
                        token.Token.ThrowIfCancellationRequested();
                        var asyncEntitesList = await AsyncConnection.QueryAsync<Desc>(normalDesc, args.ToArray());
                        return MapFromDatabase.MapList(asyncEntitesList);

                    }
                }
                catch (OperationCanceledException)
                {
                    throw;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }

            }
        }

        public bool IsDisposed { get; private set; }
        public override void Dispose()
        {
            try
            {
                // The flag is set before base.Dispose so later calls return at once; exceptions
                // are logged, not rethrown.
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

        public override IItemMapper<Desc, DescBusiness> MapFromDatabase
        {
            get { return Mapper; }
        }

        public override IItemMapper<DescBusiness, Desc> MapToDatabase
        {
            get { return Mapper; }
        }

        private class mapper : IItemMapper<DescBusiness, Desc>, IItemMapper<Desc, DescBusiness>
        {
            public Desc Map(DescBusiness source, Desc destination = null)
            {
                try
                {
                    // Both directions copy the same fourteen fields one by one, so a field added
                    // to either type must be added to both methods; a null source returns null,
                    // and a copy error is logged with the partly filled object returned.
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new Desc();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Section = source.Section;
                    destination.Description = source.Description;
                    destination.SourceType = source.SourceType;
                    destination.Source = source.Source;
                    destination.DestinationType = source.DestinationType;
                    destination.Destination = source.Destination;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public DescBusiness Map(Desc source, DescBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new DescBusiness();
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.Section = source.Section;
                    destination.Description = source.Description;
                    destination.SourceType = source.SourceType;
                    destination.Source = source.Source;
                    destination.DestinationType = source.DestinationType;
                    destination.Destination = source.Destination;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return destination;
            }

            public List<Desc> MapList(IEnumerable<DescBusiness> source, List<Desc> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }

            public List<DescBusiness> MapList(IEnumerable<Desc> source, List<DescBusiness> destination = null)
            {
                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
