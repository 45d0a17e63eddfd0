/*
 * Stores customers in SQLite on top of the generic PersistenceDetailRepository base and adds
 * lookups by name, code and user credentials. The lookups query the Customer table directly and
 * convert the row with CustomerMapper.Instance, while the base uses the nested mapper exposed
 * through MapFromDatabase and MapToDatabase. The save, save-result and delivery methods wrap the
 * base versions in a retry that waits one second and recurses with a decremented tryCount.
 * DeleteRangeAsync and ChangeStatusAsync write to the table themselves with the same retry
 * pattern. DeleteRangeAsync holds the shared Locks.DbSemaphore for its whole batch, so it runs one
 * at a time with any other code waiting on that semaphore.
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
using System.Threading;
using EntityCache.Mapping.BusinessMappers.Customer;

namespace EntityCache.Persistence.Repository
{
    class CustomerPersistenceRepository : PersistenceDetailRepository<CusBusiness, Customer>, ICustomerRepository,
                                                        IDetailRepository<CusBusiness>, IDisposable
    {

        /// <summary>
        /// Finds the first customer whose first name and family name both match exactly and whose
        /// Guid differs from guid, so the record identified by guid is never returned as its own
        /// match. The row is mapped into a new CusBusiness by CustomerMapper.Instance. Errors are
        /// logged and give null.
        /// </summary>
        public async Task<CusBusiness> GetByNameAsync(string firstName, string lastName, Guid guid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (var monitor = new PerfMonitor("GetByNameAsync"))
            {
                try
                {
                    var customer = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(x=>x.Name == firstName && x.Family == lastName && x.Guid != guid);

                    var cm = new CusBusiness();
                    cm = CustomerMapper.Instance.Map(customer, cm);
                    return cm;
                }
                catch(Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }

        }

        /// <summary>
        /// Matches Code exactly and returns the first row. No order is given, so when several rows
        /// share a code, SQLite decides which one comes back. Query errors are logged and give
        /// null, while a disposed repository throws.
        /// </summary>
        public async Task<CusBusiness> GetByCodeAsync(string code)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (var monitor = new PerfMonitor("GetByCodeAsync"))
            {
                try
                {
                    var customer = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(x=>x.Code == code);

                    var cm = new CusBusiness();
                    cm = CustomerMapper.Instance.Map(customer,cm);
                    return cm;
                }
                catch(Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }

        }

        public async Task<string> GetNextCodeAsync(Guid groupGuid)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (var monitor = new PerfMonitor("GetNextCodeAsync"))
            {
                try
                {
                    return "0";
                }
                catch(Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }
        }
        /// <summary>
        /// Deletes each item's row by Guid, one DELETE per item, while holding Locks.DbSemaphore
        /// for the whole loop. The semaphore is taken before the try, so the finally only releases
        /// what was acquired. An empty items sequence deletes nothing and returns a success result.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> DeleteRangeAsync(IEnumerable<CusBusiness> items, short tryCount
            , string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);


            Exception error = null;
            // Locks.DbSemaphore is a shared static, so every other waiter on it is blocked until
            // the last delete finishes or one throws.
            await Locks.DbSemaphore.WaitAsync();
            try
            {
                // A failure stops the loop part way, and rows deleted before it stay deleted. A
                // retry walks the full list again, where the Guids already removed simply match no
                // rows.
                foreach (var item in items)
                    await AsyncConnection.Table<Customer>().DeleteAsync(x=>x.Guid == item.Guid);
            }
            catch (Exception ex)
            {
                error = ex;
            }
            finally
            {
                Locks.DbSemaphore.Release();
            }
            // The retry runs after the semaphore is released, since it waits on it again.
            if (error != null)
            {
                // Retries only while tryCount is above zero. With tryCount 2, for example, there
                // are at most three attempts: 2, then 1, then 0, which logs and returns the error.
                // Each retry waits one second first.
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    // The recursive call reacquires the semaphore and reruns every item with the
                    // decremented count and the same tranName.
                    return await DeleteRangeAsync(items, --tryCount, tranName);
                }
                error.StartLog();
                return new ReturnedSaveFuncInfo(error);
            }
            return new ReturnedSaveFuncInfo();
        }
        
        /// <summary>
        /// Returns the first customer whose User and Password columns both equal the arguments
        /// exactly, with the password compared as given against the stored value. Errors are logged
        /// and give null.
        /// </summary>
        public async Task<CusBusiness> GetByUserNameAsync(string userName,string pass)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using (var monitor = new PerfMonitor("GetByUserNameAsync"))
            {
                try
                {
                    var customer = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(x=>x.User == userName && x.Password == pass);

                    var cm = new CusBusiness();
                    cm = CustomerMapper.Instance.Map(customer,cm);
                    return cm;
                }
                catch(Exception ex)
                {
                    ex.StartLog();
                    return null;
                }
            }
        }
     
        #region ISavablePackets

        /// <summary>
        /// Delegates to the base save and folds its result into ret through AddReturnedValue. The
        /// same tryCount is also passed on to the base call.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SaveRangeAsync(IEnumerable<CusBusiness> items
            , short tryCount
            , string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            // The using declaration keeps the monitor alive until the method returns, and each
            // recursive retry opens its own monitor.
            using var monitor = new PerfMonitor("SaveRangeAsync");
            ReturnedSaveFuncInfo ret = new ReturnedSaveFuncInfo();
            try
            {
              
                ret.AddReturnedValue(await base.SaveRangeAsync(items, tryCount, tranName));
            }
            catch (Exception ex)
            {
                // The check is >= rather than the > used by DeleteRangeAsync, so tryCount 2 allows
                // four attempts (2, 1, 0, -1), and a caller passing 0 still gets one retry. After
                // the last attempt the error is logged together with the disposed flag and added
                // to ret.
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SaveRangeAsync(items, --tryCount,tranName);
                }
                ex.StartLog("IsDisposed:{0}".Formatted(IsDisposed));

                ret.AddReturnedValue(ex);
            }
            return ret;

        }



        /// <summary>
        /// Cancellation is rethrown unchanged, so it is neither retried nor turned into a failed
        /// result. Any other exception follows the same tryCount &gt;= 0 retry rule as
        /// SaveRangeAsync and finally becomes a ReturnedSaveFuncInfo carrying the error.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SetSaveResultAsync(SaveResponse res,
             CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using var monitor = new PerfMonitor("SetSaveResultAsync");
            try
            {

                return await base.SetSaveResultAsync(res, token, tryCount, tranName);
            }
            catch (OperationCanceledException)
            {
                // Rethrowing here also skips the one-second delay, so a cancelled token ends the
                // retry chain at once.
                throw;
            }
            catch (Exception ex)
            {
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SetSaveResultAsync(res, token, --tryCount, tranName);
                }
                ex.StartLog();

                return new ReturnedSaveFuncInfo(ex);

            }
        }
        /// <summary>
        /// Has the same shape as SetSaveResultAsync: cancellation propagates, and other errors
        /// retry after one second while tryCount is zero or more. The last error is added to ret,
        /// which is only used on that failure path.
        /// </summary>
        public override async Task<ReturnedSaveFuncInfo> SetDeliveryAsync(WebDelivery del,
            CancellationToken token, short tryCount, string tranName)
        {
            if (IsDisposed)
                throw new ObjectDisposedException(this.GetType().Name);

            using var monitor = new PerfMonitor("SetDeliveryAsync");
            var ret = new ReturnedSaveFuncInfo();

            try
            {

                return await base.SetDeliveryAsync(del, token, tryCount, tranName);
            }
            catch (OperationCanceledException)
            {
                throw;
            }
            catch (Exception ex)
            {
                if (tryCount >= 0)
                {
                    await Task.Delay(1000);
                    return await SetDeliveryAsync(del, token, --tryCount, tranName);
                }
                ex.StartLog();
                ret.AddReturnedValue(ex);
                return ret;
            }
        }
        /// <summary>
        /// Loads the row by Guid, sets Status and writes the whole row back with
        /// InsertOrReplaceAsync, so every column is rewritten from the loaded values. If no row has
        /// that Guid, cus is null and the assignment throws, which takes the same retry path as any
        /// other error. Retries run while tryCount is above zero, unlike the &gt;= 0 rule of the
        /// save methods.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> ChangeStatusAsync(Guid guid, bool status,
            short tryCount,string tranName)
        {
            using var monitor = new PerfMonitor("ChangeStatusAsync");
            try
            {
                var cus = await AsyncConnection.Table<Customer>().FirstOrDefaultAsync(x => x.Guid == guid);
                cus.Status = status;
                await AsyncConnection.InsertOrReplaceAsync(cus);
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception ex)
            {
                if (tryCount > 0)
                {
                    await Task.Delay(1000);
                    return await ChangeStatusAsync(guid, status, --tryCount, tranName);
                }
                ex.StartLog();
                return new ReturnedSaveFuncInfo(ex);
            }
        }

        #endregion

        public CustomerPersistenceRepository(SQLiteAsyncConnection asyncConnection, WebContextHolder context)
            : base(asyncConnection, context)
        {

        }

        public bool IsDisposed { get; private set; }
        /// <summary>
        /// Returns early when IsDisposed is already true. Any exception from base.Dispose is
        /// swallowed without logging.
        /// </summary>
        public virtual void Dispose()
        {
            try
            {
                if (IsDisposed)
                    return;

                base.Dispose();

            }
            catch
            {

            }

        }
        
        /// <summary>
        /// Two separate nested mapper instances back the base's conversions. Both properties are
        /// settable, so either direction can be replaced on its own.
        /// </summary>
        public override IItemMapper<Customer, CusBusiness> MapFromDatabase { get; set; } = new mapper();
        public override IItemMapper<CusBusiness, Customer> MapToDatabase { get; set; } = new mapper();


        /// <summary>
        /// Both Map overloads copy the same property list in the same order, so a new Customer
        /// column must be added to both or it is lost in one direction. A null source gives null
        /// even when a destination was passed. An exception mid-copy is logged and the partly
        /// filled destination is returned.
        /// </summary>
        class mapper : IItemMapper<CusBusiness, Customer>, IItemMapper<Customer, CusBusiness>
        {
            public Customer Map(CusBusiness source, Customer destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new Customer();
                    destination.Address1 = source.Address1;
                    destination.Address2 = source.Address2;
                    destination.Tell1 = source.Tell1;
                    destination.Code = source.Code;
                    destination.CodeMeli = source.CodeMeli;
                    destination.Company = source.Company;
                    destination.Date = source.Date;
                    destination.DefPrice = source.DefPrice;
                    destination.Description = source.Description;
                    destination.EghtesadiNo = source.EghtesadiNo;
                    destination.Etebar = source.Etebar;
                    destination.EtebarCheck = source.EtebarCheck;
                    destination.Family = source.Family;
                    destination.IdPath = source.IdPath;
                    destination.IsBazaryab = source.IsBazaryab;
                    destination.IsSupervisor = source.IsSupervisor;
                    destination.IsEtebari = source.IsEtebari;
                    destination.Job = source.Job;
                    destination.Location = source.Location;
                    destination.Name = source.Name;
                    destination.Password = source.Password;
                    destination.PicFace = source.PicFace;
                    destination.PicSign = source.PicSign;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.Rdate1 = source.Rdate1;
                    destination.RDate2 = source.RDate2;
                    destination.RDate3 = source.RDate3;
                    destination.Rdate4 = source.Rdate4;
                    destination.RDate5 = source.RDate5;
                    destination.RSTR1 = source.RSTR1;
                    destination.RSTR10 = source.RSTR10;
                    destination.RSTR2 = source.RSTR2;
                    destination.RSTR3 = source.RSTR3;
                    destination.RSTR4 = source.RSTR4;
                    destination.RSTR5 = source.RSTR5;
                    destination.RSTR6 = source.RSTR6;
                    destination.RSTR7 = source.RSTR7;
                    destination.RSTR8 = source.RSTR8;
                    destination.RSTR9 = source.RSTR9;
                    destination.SupervisorGuid = source.SupervisorGuid;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.User = source.User;
                    destination.Zip = source.Zip;
                    destination.CustType = source.CustType;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.GroupGuid = source.GroupGuid;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.BPercent = source.BPercent;
                    destination.InPlacePayment = source.InPlacePayment;
                    destination.TitleGuid = source.TitleGuid;
                    destination.TafsilLevel = source.TafsilLevel;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.FullName = source.FullName;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
                return destination;
            }

            public CusBusiness Map(Customer source, CusBusiness destination = null)
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }
                    destination = destination ?? new CusBusiness();
                    destination.Address1 = source.Address1;
                    destination.Address2 = source.Address2;
                    destination.Tell1 = source.Tell1;
                    destination.Code = source.Code;
                    destination.CodeMeli = source.CodeMeli;
                    destination.Company = source.Company;
                    destination.Date = source.Date;
                    destination.DefPrice = source.DefPrice;
                    destination.Description = source.Description;
                    destination.EghtesadiNo = source.EghtesadiNo;
                    destination.Etebar = source.Etebar;
                    destination.EtebarCheck = source.EtebarCheck;
                    destination.Family = source.Family;
                    destination.IdPath = source.IdPath;
                    destination.IsBazaryab = source.IsBazaryab;
                    destination.IsSupervisor = source.IsSupervisor;
                    destination.IsEtebari = source.IsEtebari;
                    destination.Job = source.Job;
                    destination.Location = source.Location;
                    destination.Name = source.Name;
                    destination.Password = source.Password;
                    destination.PicFace = source.PicFace;
                    destination.PicSign = source.PicSign;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.Rdate1 = source.Rdate1;
                    destination.RDate2 = source.RDate2;
                    destination.RDate3 = source.RDate3;
                    destination.Rdate4 = source.Rdate4;
                    destination.RDate5 = source.RDate5;
                    destination.RSTR1 = source.RSTR1;
                    destination.RSTR10 = source.RSTR10;
                    destination.RSTR2 = source.RSTR2;
                    destination.RSTR3 = source.RSTR3;
                    destination.RSTR4 = source.RSTR4;
                    destination.RSTR5 = source.RSTR5;
                    destination.RSTR6 = source.RSTR6;
                    destination.RSTR7 = source.RSTR7;
                    destination.RSTR8 = source.RSTR8;
                    destination.RSTR9 = source.RSTR9;
                    destination.SupervisorGuid = source.SupervisorGuid;
                    destination.Special = source.Special;
                    destination.Status = source.Status;
                    destination.User = source.User;
                    destination.Zip = source.Zip;
                    destination.CustType = source.CustType;
                    destination.Guid = source.Guid;
                    destination.Modified = source.Modified;
                    destination.GroupGuid = source.GroupGuid;
                    destination.VisitorGuid = source.VisitorGuid;
                    destination.BPercent = source.BPercent;
                    destination.InPlacePayment = source.InPlacePayment;
                    destination.TitleGuid = source.TitleGuid;
                    destination.TafsilLevel = source.TafsilLevel;
                    destination.ServerStatus = source.ServerStatus;
                    destination.DeliveryDate = source.DeliveryDate;
                    destination.DeliveryId = source.DeliveryId;
                    destination.DeliveryMessage = source.DeliveryMessage;
                    destination.DeliveryShortMessage = source.DeliveryShortMessage;
                    destination.HostRefrenced = source.HostRefrenced;
                    destination.FullName = source.FullName;


                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
                return destination;
            }

            /// <summary>
            /// List conversions hand this mapper to MapperUtilities.MapList together with any
            /// destination list supplied.
            /// </summary>
            public List<Customer> MapList(IEnumerable<CusBusiness> source, List<Customer> destination = null)
            {

                return MapperUtilities.MapList(source, this, destination);
            }

            public List<CusBusiness> MapList(IEnumerable<Customer> source, List<CusBusiness> destination = null)
            {

                return MapperUtilities.MapList(source, this, destination);
            }
        }
    }
}
