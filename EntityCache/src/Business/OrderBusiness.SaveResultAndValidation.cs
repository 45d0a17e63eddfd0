/*
 * Records the outcome of a server save for an order and checks the order before it is saved.
 * SetSaveResult either joins a caller's transaction or opens its own. When a save failed, or a
 * non-temporary order got no response in its own transaction, it rolls back the balance before
 * writing the result through the cache repository. It then commits or rolls back its own
 * transaction depending on whether any error was gathered. CheckValidationAsync runs every check
 * and collects all failures into one result. Both methods fold exceptions into the returned result
 * instead of rethrowing them.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using EntityCache.Entities;
using EntityCache.Interfaces;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.EventArgs;

namespace EntityCache.Business
{
    public partial class OrderBusiness : Serializable<OrderBusiness>, IOrder, IHasGuid, IEntityCache, IDisposable, ISanadBusiness, IChangeIntegrity
    {
        /// <summary>
        /// An empty tranName means the caller has no transaction, so this call creates one and
        /// finishes it. A non-empty name joins the caller's transaction, and the caller must commit
        /// or roll it back. tryCount and token are passed on to the called methods unchanged.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SetSaveResult(
                   SaveResponse item
                 , string tranName
                 , short tryCount
                 , CancellationToken token
                                                     )
        {
            ReturnedSaveFuncInfo returnedValue = new ReturnedSaveFuncInfo();
            PerfMonitor pm = new PerfMonitor(funcName: nameof(this.SetSaveResult));

            bool isMainTran = string.IsNullOrEmpty(tranName);
            if (isMainTran)
            {
                // A fresh Guid string gives the transaction it owns a name that no other call
                // uses.
                tranName = Guid.NewGuid().ToString();
            }

            try
            {
                try
                {
                    if(isMainTran)
                    {
                        await ClsCache.StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                    }

                    // There are two rollback cases: a null response for a non-temporary order in a
                    // transaction this call owns, or a response whose SaveResultStatus is false. A
                    // null response for a temporary order, or a null response when a transaction
                    // name was passed in, skips the rollback.
                    if (
                           (item is null
                        && !this.IsTemp
                        && isMainTran)
                        || (item != null
                        && !item.SaveResultStatus)
                       )
                    {
                        returnedValue.AddReturnedValue(await this.RollBackBalance(tryCount, tranName));
                    }

                    // The result is written only if the rollback reported no error. After a failed
                    // rollback nothing is recorded, and the finally block rolls back an owned
                    // transaction.
                    if (!returnedValue.HasError)
                    {
                        returnedValue.AddReturnedValue(await ClsCache.StaticCache.CacheRepository.IOrder.SetSaveResultAsync(item, token, tryCount, tranName));
                    }
                }
                catch (Exception ex)
                {
                    // Exceptions are logged and added to the result, so callers learn of the
                    // failure through the returned value rather than by a throw.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    returnedValue.AddReturnedValue(ex);
                }
            }
            finally
            {
                pm.Dispose();
                // The transaction is finished only when this call began it and the database
                // manager can still be reached. The commit or rollback outcome is added to the
                // same result that is returned.
                if (isMainTran
                    && null != ClsCache.StaticCache?.DatabaseManager)
                {
                    if (returnedValue.HasError)
                    {
                        returnedValue.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                    }
                    else
                    {
                        returnedValue.AddReturnedValue(await ClsCache.StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                    }
                }
            }



            return returnedValue;
        }

        /// <summary>
        /// Every check adds to one result instead of returning at the first failure, so the caller
        /// gets all problems at once. Besides checking, this method also assigns a Guid when the
        /// order has none.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> CheckValidationAsync()
        {
            PerfMonitor pm = new PerfMonitor();
            ReturnedSaveFuncInfo returnedValue = new ReturnedSaveFuncInfo();
            try
            {
                try
                {
                    // Temporary orders that came from the server skip every check and get an empty
                    // result.
                    if (this.Source == ENSource.ReceiveFromServer
                        && this.IsTemp)
                    {
                        return returnedValue;
                    }

                    ChangeIntegrity.CheckChangesValidation(returnedValue, this);

                    // Reception is checked only for reception and returning documents with a
                    // positive sum, and Pardakht only for issuance and reverse issuance. A null
                    // Reception or Pardakht makes the ?. comparison false, so it is skipped.
                    if (this.Reception?.Sum > 0
                        && (this.FactorType == Document.ProductReception
                        || this.FactorType == Document.ProductReturning))
                    {
                        returnedValue.AddReturnedValue(await this.Reception.CheckValidationAsync());
                    }

                    if (this.Pardakht?.Sum > 0
                        && (this.FactorType == Document.ProductIssuance
                        || this.FactorType == Document.ProductReverseIssuance))
                    {
                        returnedValue.AddReturnedValue(await this.Pardakht.CheckValidationAsync());
                    }

                    if (this.Guid == Guid.Empty)
                    {
                        this.Guid = Guid.NewGuid();
                    }

                    // The date must fall between 2010-01-01 and 2099-01-01, both bounds included.
                    // 2099-01-01 00:00 passes, but one second later fails.
                    if (this.Date < new DateTime(2010, 1, 1) ||
                        this.Date > new DateTime(2099, 1, 1))
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, $"تاریخ وارد شده معتبر نمی باشد Date:{this.Date}");
                    }

                    // This fails only when both the goods and the services lists are null or
                    // empty. An order with one service line and no goods passes.
                    if ((this.ListKala == null
                        || this.ListKala?.Count == 0)
                        && (this.ListKhadamat == null
                        || this.ListKhadamat?.Count == 0))
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, $"عدم امکان ثبت فاکتور فاقد اقلام");
                    }

                    // The party account is required only for non-temporary orders. The next check
                    // also requires that the account be found by TafsilBusiness.Get.
                    if (!this.IsTemp
                        && this.TafsilGuid == Guid.Empty)
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, $"ردیف شخص انتخاب شده معتبر نمی باشد");
                    }

                    if (!this.IsTemp
                        && this.TafsilGuid != Guid.Empty
                        && Accounting.TafsilBusiness.Get(this.TafsilGuid) is null)
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, "طرف حساب فاکتور در جدول حساب ها موجود نمی باشد");
                    }

                    // Goods lines are checked asynchronously and service lines synchronously.
                    // Their errors are merged into the same result.
                    if (this.ListKala != null)
                    {
                        foreach (OrderDetailBusiness orderDetailItem in this.ListKala)
                        {
                            returnedValue.AddReturnedValue(await orderDetailItem.CheckValidationAsync());
                        }
                    }

                    if (this.ListKhadamat != null)
                    {
                        foreach (OrderServiceBusiness orderDetailItem in this.ListKhadamat)
                        {
                            returnedValue.AddReturnedValue(orderDetailItem.CheckValidation());
                        }
                    }

                    if (this.TotalSum < 0)
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, "جمع کل منفی قابل نمیباید");
                    }

                    // For reception and reverse issuance documents, each marketer amount above
                    // zero must have its own account. For example, B2 = 500 with an empty
                    // B2TafsilGuid adds an error.
                    if (this.FactorType == Document.ProductReception
                        || this.FactorType == Document.ProductReverseIssuance)
                    {
                        if (this.B1 > 0
                            && this.B1TafsilGuid == Guid.Empty)
                        {
                            returnedValue.AddReturnedValue(ReturnedState.Error, $"طرف حساب بازاریاب 1 انتخاب نشده است.");
                        }

                        if (this.B2 > 0
                            && this.B2TafsilGuid == Guid.Empty)
                        {
                            returnedValue.AddReturnedValue(ReturnedState.Error, $"طرف حساب بازاریاب 2 انتخاب نشده است.");
                        }

                        if (this.B3 > 0
                            && this.B3TafsilGuid == Guid.Empty)
                        {
                            returnedValue.AddReturnedValue(ReturnedState.Error, $"طرف حساب بازاریاب 3 انتخاب نشده است.");
                        }

                        if (this.B4 > 0
                            && this.B4TafsilGuid == Guid.Empty)
                        {
                            returnedValue.AddReturnedValue(ReturnedState.Error, $"طرف حساب بازاریاب 4 انتخاب نشده است.");
                        }
                    }

                    // Negative marketer amounts are rejected for every document type, not only the
                    // two checked above.
                    if (this.B1 < 0)
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, $"مبلغ بازاریاب 1 منفی شده.");
                    }

                    if (this.B2 < 0)
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, $"مبلغ بازاریاب 2 منفی شده.");
                    }

                    if (this.B3 < 0)
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, $"مبلغ بازاریاب 3 منفی شده.");
                    }

                    if (this.B4 < 0)
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error, $"مبلغ بازاریاب 4 منفی شده.");
                    }


                    // Debit and Credit must match exactly. The message names the document type
                    // through its display text.
                    if (this.Debit != this.Credit
                        )
                    {
                        returnedValue.AddReturnedValue(ReturnedState.Error,
                            $"{String.Format("جمع بدهکار و بستانکار در سند متصل به {0} یکسان نیست.", PacketParser.Utilities.GetDisplay(this.FactorType))}");
                    }
                }
                catch (Exception ex)
                {
                    // Unlike SetSaveResult, this does not log the exception; it only adds it to
                    // the result.
                    returnedValue.AddReturnedValue(ex);
                }
            }
            finally
            {
                pm.Dispose("");
            }

            return returnedValue;
        }
    }
}
