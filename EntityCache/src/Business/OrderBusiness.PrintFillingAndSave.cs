/*
 * Renders an order's print templates and saves the order to the local database and the server. The
 * three template methods each find a repeating row block in style.Html. They fill one copy of it
 * per order item, or per ListCheck, ListBank and ListNaghd entry of the reception loaded by
 * ReceptionGuid, and put the joined rows back in place of the block. SaveAsync runs its steps
 * inside one transaction: validation, the linked Pardakht or Reception, the order, product
 * integrity and the sanad. It may then start Send2Server, which takes _semaphore and pushes unsent
 * products and customers before the order packet. SaveTemp sends a temporary-save packet through
 * the customer's buffer and returns the response that OrderSaveTempWaiter collects for this
 * order's guid.
 */
using ClientHub;
using EntityCache.Entities;
using EntityCache.Interfaces;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using PacketParser.Print;
using PacketParser.TransferLayer;
using System;
using System.Collections.Generic;
using System.Drawing.Imaging;
using System.Globalization;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using static EntityCache.ClsCache;

namespace EntityCache.Business
{
    public partial class OrderBusiness : Serializable<OrderBusiness>,
        IOrder,
        IHasGuid,
        IEntityCache,
        IDisposable,
        ISanadBusiness,
        IChangeIntegrity
    {
        #region private Methods

        /// <summary>
        /// Replaces the first ROW block of the template with one filled copy per entry in ListKala,
        /// joined by newlines. If ListKala is null or empty, the block is replaced by an empty
        /// string and disappears from the printout.
        /// </summary>
        private void SetParameters_AghlamText(AndroidPrintStyle style)
        {
            using (PerfMonitor monitor = new PerfMonitor("SetParameters_AghlamText"))
            {
                try
                {
                    string dataPart = "";
                    // The quantifier is lazy (*?), so the match ends at the first closing ROW tag
                    // and only the first row block of the template is used. The reception methods
                    // use a greedy quantifier instead.
                    var regexFind = new ClsRegex(style.Html, "<ROW>[░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀:=\"a-zA-Z|,*0-9-></ضصثقفغعهخحجچپشسیبلاتنمکگظطزرذدئوژءآ\r\n ]*?</ROW>");
                    // rowPart is the template of a single row without its tags. replacementPart
                    // keeps the tags so that the whole block, tags included, can be swapped out at
                    // the end.
                    string rowPart = regexFind.SuccessfullMatch.Replace("<ROW>", "").Replace("</ROW>", "");
                    string replacementPart = regexFind.SuccessfullMatch;
                    short rowNumber = 1;
                    // fa-IR number formatting is applied to the QT2 and V2QT values below. Other
                    // numeric values go through ParameterReplacement or use the current culture.
                    var cultureInfo = CultureInfo.CreateSpecificCulture("fa-IR");
                    if (ListKala != null && ListKala.Count > 0)
                    {
                        foreach (var itm in ListKala)
                        {
                            var prd = itm.PrdInfo;

                            string rowData = rowPart;

                            // On the last item the inner box-drawing joints are swapped for bottom
                            // edges and corners, which closes the printed table. For example, with
                            // 3 items only the row where rowNumber is 3 gets the swap.
                            if (rowNumber == ListKala.Count)
                                rowData =
                                    rowData.Replace("┼", "┴")
                                        .Replace("├", "└")
                                        .Replace("┤", "┘");

                            rowData = ParameterReplacement.SetParameter_StringText("RowDesc", itm.RowDescriptionForPrint, rowData);

                            // The same total goes into every row. It is the sum of Quantity over
                            // all items, formatted with N0 in the current culture, so quantities 2
                            // and 3.5 give "6" after rounding to no decimals.
                            rowData = ParameterReplacement.SetParameter_StringText("CollectItems", ListKala.Sum(s => s.Quantity).ToString("N0"), rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI1", prd.T1, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI2", prd.T2, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI3", prd.T3, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI4", prd.T4, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI5", prd.T5, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI6", prd.T6, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI7", prd.T7, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("RowTechI8", prd.T8, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("Radif", rowNumber.ToString(), rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("PRDCode", itm.PrdInfo.IdProduct, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("PRDName", itm.PrdInfo.Name, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("QT", itm.QuantityString, rowData);
                            // QT2 shows V2Qt only when the item has a non-empty VGuid and V2Qt has
                            // a value. In every other case it falls back to Quantity. Both values
                            // are formatted with fa-IR.
                            if (itm.VGuid.Equals(Guid.Empty) == false)
                                if (itm.V2Qt != null)
                                    rowData = ParameterReplacement.SetParameter_StringText("QT2", itm.V2Qt.Value.ToString("N0",cultureInfo), rowData);
                                else
                                    rowData = ParameterReplacement.SetParameter_StringText("QT2", itm.Quantity.ToString("N0", cultureInfo), rowData);
                            else
                                rowData = ParameterReplacement.SetParameter_StringText("QT2", itm.Quantity.ToString("N0", cultureInfo), rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("QtForDisplay", itm.QuantityForPrint, rowData);
                            rowData = ParameterReplacement.SetParameter_DecimalText("UnitPrice", itm.Price, rowData);
                            rowData = ParameterReplacement.SetParameter_DecimalText("RowDiscount", itm.Discount, rowData);
                            // The row discount percent is always written as zero, whatever
                            // discount the item carries.
                            rowData = ParameterReplacement.SetParameter_DecimalText("RowDiscountPercent", 0M, rowData);
                            rowData = ParameterReplacement.SetParameter_DecimalText("RowSum", itm.RowSum, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("VahedName", itm.PrdInfo.VahedName, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("VahedName2", itm.PrdInfo.V2Name, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("V2QT", itm.PrdInfo.V2Qt.ToString("N0",cultureInfo), rowData);

                            // A row that renders as only whitespace is overwritten by the next row
                            // instead of being kept. After that, rows are joined with a single
                            // newline.
                            if (dataPart.Trim() == "")
                            {
                                dataPart = rowData;
                            }
                            else
                            {
                                dataPart += "\n" + rowData;
                            }
                            // rowNumber is a short and is also compared with ListKala.Count above
                            // to detect the last row.
                            rowNumber++;
                        }
                    }

                    // Every occurrence of the matched block text is replaced. Identical repeated
                    // blocks would therefore all receive the same rows.
                    style.Html = style.Html.Replace(replacementPart, dataPart);
                }
                catch (Exception exc)
                {
                    // Errors are logged and swallowed. style.Html keeps its content from before
                    // this method if the failure happens before the final replacement.
                    WebErrorLog.ErrorLogInstance.StartLog(exc, "SetParameters_AghlamText");
                }
            }
        }
        /// <summary>
        /// Builds the payment rows of the printout using the image variant of parameter
        /// replacement. Rows come in the order ListCheck, ListBank, ListNaghd, and each row carries
        /// only Description and Price.
        /// </summary>
        private void SetParameters_ReceptionImage(AndroidPrintStyle style)
        {
            using (PerfMonitor monitor = new PerfMonitor("SetParameters_ReceptionImage"))
            {
                try
                {
                    string dataPart = "";
                    // Unlike the text version, this character class also accepts ';'. The greedy *
                    // makes the match run from the first opening RECEPTIONROW tag to the last
                    // closing one.
                    var regexFind = new ClsRegex(style.Html, "<RECEPTIONROW>[░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀:=\";a-zA-Z|,*0-9-></ضصثقفغعهخحجچپشسیبلاتنمکگظطزرذدئوژءآ\r\n ]*</RECEPTIONROW>");
                    string rowPart = regexFind.SuccessfullMatch.Replace("<RECEPTIONROW>", "").Replace("</RECEPTIONROW>", "");
                    string replacementPart = regexFind.SuccessfullMatch;

                    // The reception is fetched by ReceptionGuid at print time, not taken from the
                    // in-memory Reception property.
                    var reception = ReceptionBusiness.Get(ReceptionGuid);

                    var cultureInfo = CultureInfo.CreateSpecificCulture("fa-IR");
                    // When no reception is found, or AllItems() is empty, dataPart stays empty and
                    // the row block is removed from the template.
                    if (reception != null && reception.AllItems().Count > 0)
                    {
                        foreach (var itm in reception.ListCheck)
                        {
                            string rowData = rowPart;

                            rowData = ParameterReplacement.SetParameter_StringImage("Description", itm.Description, rowData);
                            // Creates a fresh fa-IR culture for each check, which formats the same
                            // way as the shared cultureInfo used for the other lists. For example,
                            // 1500000 becomes 1,500,000 with fa-IR group separators.
                            rowData = ParameterReplacement.SetParameter_StringImage("Price", itm.Price.ToString("N0", CultureInfo.CreateSpecificCulture("fa-IR").NumberFormat), rowData);
                            if (dataPart.Trim() == "")
                            {
                                dataPart = rowData;
                            }
                            else
                            {
                                dataPart += "\n" + rowData;
                            }
                        }

                        foreach (var itm in reception.ListBank)
                        {
                            string rowData = rowPart;

                            rowData = ParameterReplacement.SetParameter_StringImage("Description", itm.Description, rowData);
                            rowData = ParameterReplacement.SetParameter_StringImage("Price", itm.Price.ToString("N0", cultureInfo.NumberFormat), rowData);
                            if (dataPart.Trim() == "")
                            {
                                dataPart = rowData;
                            }
                            else
                            {
                                dataPart += "\n" + rowData;
                            }
                        }

                        foreach (var itm in reception.ListNaghd)
                        {
                            string rowData = rowPart;

                            rowData = ParameterReplacement.SetParameter_StringImage("Description", itm.Description, rowData);
                            rowData = ParameterReplacement.SetParameter_StringImage("Price", itm.Price.ToString("N0", cultureInfo.NumberFormat), rowData);
                            if (dataPart.Trim() == "")
                            {
                                dataPart = rowData;
                            }
                            else
                            {
                                dataPart += "\n" + rowData;
                            }
                        }
                    }
                    // The replacement is skipped when no block was matched, so a template without
                    // RECEPTIONROW is left untouched.
                    if (string.IsNullOrEmpty(replacementPart) == false)
                        style.Html = style.Html.Replace(replacementPart, dataPart);
                }
                catch (Exception exc)
                {
                    // The logged tag names another method and is shared with
                    // SetParameters_ReceptionText. The stack trace of exc is what tells the two
                    // apart.
                    WebErrorLog.ErrorLogInstance.StartLog(exc, "SetParameters_Aghlam/data:");
                }
            }
        }
        /// <summary>
        /// Same row building as SetParameters_ReceptionImage, but it uses SetParameter_StringText,
        /// and its regex does not accept ';' inside the block.
        /// </summary>
        private void SetParameters_ReceptionText(AndroidPrintStyle style)
        {
            using (PerfMonitor monitor = new PerfMonitor("SetParameters_ReceptionText"))
            {
                try
                {
                    string dataPart = "";
                    var regexFind = new ClsRegex(style.Html, "<RECEPTIONROW>[░▒▓│┤╡╢╖╕╣║╗╝╜╛┐└┴┬├─┼╞╟╚╔╩╦╠═╬╧╨╤╥╙╘╒╓╫╪┘┌█▄▌▐▀:=\"a-zA-Z|,*0-9-></ضصثقفغعهخحجچپشسیبلاتنمکگظطزرذدئوژءآ\r\n ]*</RECEPTIONROW>");
                    string rowPart = regexFind.SuccessfullMatch.Replace("<RECEPTIONROW>", "").Replace("</RECEPTIONROW>", "");
                    string replacementPart = regexFind.SuccessfullMatch;

                    var reception = ReceptionBusiness.Get(ReceptionGuid);

                    var cultureInfo = CultureInfo.CreateSpecificCulture("fa-IR");
                    // Same guard as the image version: a missing or empty reception yields no
                    // rows, and the block is removed if it was matched.
                    if (reception != null && reception.AllItems().Count > 0)
                    {
                        foreach (var itm in reception.ListCheck)
                        {
                            string rowData = rowPart;

                            rowData = ParameterReplacement.SetParameter_StringText("Description", itm.Description, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("Price", itm.Price.ToString("N0", cultureInfo.NumberFormat), rowData);
                            if (dataPart.Trim() == "")
                            {
                                dataPart = rowData;
                            }
                            else
                            {
                                dataPart += "\n" + rowData;
                            }
                        }

                        foreach (var itm in reception.ListBank)
                        {
                            string rowData = rowPart;

                            rowData = ParameterReplacement.SetParameter_StringText("Description",  itm.Description, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("Price", itm.Price.ToString("N0", cultureInfo.NumberFormat), rowData);
                            if (dataPart.Trim() == "")
                            {
                                dataPart = rowData;
                            }
                            else
                            {
                                dataPart += "\n" + rowData;
                            }
                        }

                        foreach (var itm in reception.ListNaghd)
                        {
                            string rowData = rowPart;

                            rowData = ParameterReplacement.SetParameter_StringText("Description", itm.Description, rowData);
                            rowData = ParameterReplacement.SetParameter_StringText("Price", itm.Price.ToString("N0", cultureInfo.NumberFormat), rowData);
                            if (dataPart.Trim() == "")
                            {
                                dataPart = rowData;
                            }
                            else
                            {
                                dataPart += "\n" + rowData;
                            }
                        }
                    }

                    // With no match, style.Html is not touched, so templates that lack a reception
                    // section print as they are.
                    if (string.IsNullOrEmpty(replacementPart) == false)
                        style.Html = style.Html.Replace(replacementPart, dataPart);
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc, "SetParameters_Aghlam/data:");
                }
            }
        }

        #endregion

        /// <summary>
        /// Saves the order and the records tied to it. An empty tranName makes the method own its
        /// transaction: it begins it here and commits or rolls back in finally. A non-empty
        /// tranName leaves commit and rollback to the caller. Most failures come back in the
        /// returned ReturnedSaveFuncInfo instead of being thrown.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveAsync(bool SendToServer = true, bool isTemp = false,
            short tryCount = 10,
            string tranName = "",
            string CustomerUserName = "",
            string CustomerPassword = "",
            int timeout = 60000,
            bool await4sent = false)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                var ret = new ReturnedSaveFuncInfo();

                // A generated GUID serves as the transaction name, so nested or concurrent saves
                // get distinct transactions.
                bool autoCommit = string.IsNullOrEmpty(tranName);

                if (autoCommit)
                {
                    tranName = Guid.NewGuid().ToString();
                }

                // line records the last step reached. Only the catch block uses it, as the log
                // tag.
                int line = 0;
                try
                {
                    if (autoCommit)
                    {
                        await StaticCache.DatabaseManager.BeginTransactionAsync(tranName);
                    }

                    // Desktop and Android clients stamp the current time while the order is still
                    // NotSent. A record that has reached the server keeps its date.
                    if (StaticCache.Source == ENSource.MainWindows
                        || StaticCache.Source == ENSource.AndroidApp)
                    {
                        if (ServerStatus == ServerStatusForClient.NotSent)
                        {
                            Date = DateTime.Now;
                        }
                    }

                    line = 1;
                    // The web app never sends from here, whatever the caller passed.
                    if (StaticCache.Source == ENSource.WebApp)
                        SendToServer = false;

                    line = 5;
                    // Saving as non-temp resets ServerStatus to NotSent and clears HostRefrenced,
                    // so a previously sent order is marked for sending again.
                    IsTemp = isTemp;
                    if (!IsTemp)
                    {
                        ServerStatus = ServerStatusForClient.NotSent;
                        HostRefrenced = null;
                    }

                    // On a validation error the method returns early. With an auto-created
                    // transaction, finally then rolls it back because ret has an error.
                    ret.AddReturnedValue(await CheckValidationAsync());
                    if (ret.HasError)
                        return ret;

                    line = 101;
                    var oldOrder = await StaticCache.CacheRepository.IOrder.GetFromDbAsync(Guid);

                    line = 102;
                    // A stored non-temp order that is Sent or SentNChanged2Server is not saved
                    // again. A new result carrying only an information message is returned
                    // instead. The finally block still inspects the local ret, which has no error
                    // at this point, so an auto transaction is committed.
                    if (oldOrder?.IsTemp == false && oldOrder != null)
                    {
                        if (oldOrder.ServerStatus == ServerStatusForClient.Sent ||
                            oldOrder.ServerStatus == ServerStatusForClient.SentNChanged2Server)
                        {
                            return new ReturnedSaveFuncInfo()
                            {
                                InformationList =
                                {
                                    "فاکتور ثبت شده است"
                                }
                            };
                        }
                    }
                    line = 15;
                    // Runs before the payment or reception block below, which reads PardakhtSum
                    // and ReceptionSum.
                    UpdateBeforeAccount();

                    // Supplied customer credentials force a non-temp save. This happens after the
                    // reset at the start, so ServerStatus and HostRefrenced keep their values when
                    // isTemp was true.
                    if (string.IsNullOrEmpty(CustomerUserName) == false && string.IsNullOrEmpty(CustomerPassword) == false)
                    {
                        IsTemp = false;
                    }

                    line = 20;
                    // Only one side is saved: the Pardakht for the two payment document types,
                    // otherwise the Reception for reception types and OrderSell. In both cases the
                    // amount must be positive, and the record shares tranName and is marked
                    // SentTemporary.
                    if (PardakhtSum > 0 && (FactorType == Document.WebAppPardakht || FactorType == Document.PardakhtKharid))
                    {
                        Pardakht.ServerStatus = ServerStatusForClient.SentTemporary;
                        Pardakht.Description = SetKhazanehDescription();
                        Pardakht.IsTemp = IsTemp;
                        ret.AddReturnedValue(await Pardakht.SaveAsync(false, tryCount, tranName));
                        line = 25;
                        // A failed payment save is removed inside the same transaction. ret still
                        // holds the save error after the removal, so the method returns at this
                        // point.
                        if (ret.HasError)
                        {
                            await Pardakht.RemoveAsync(tryCount, tranName);
                            if (ret.HasError)
                                return ret;
                        }
                        line = 30;
                    }
                    else
                    if (ReceptionSum > 0 && (FactorType == Document.ReceptionKharid || FactorType == Document.ReceptionForush || FactorType == Document.OrderSell))
                    {
                        line = 35;
                        Reception.ServerStatus = ServerStatusForClient.SentTemporary;
                        Reception.Description = SetKhazanehDescription();
                        Reception.IsTemp = IsTemp;
                        ret.AddReturnedValue(await Reception.SaveAsync(false, CustomerUserName, CustomerPassword, timeout, await4sent, tryCount, tranName));
                        // Same handling as for Pardakht: a failed reception is removed and the
                        // method returns with the error.
                        if (ret.HasError)
                        {
                            line = 40;
                            await Reception.RemoveAsync(tryCount, tranName);
                            if (ret.HasError)
                                return ret;
                        }
                    }

                    line = 45;
                    // ret is assigned here, not added to, so results gathered from the payment or
                    // reception save are dropped from the returned value.
                    ret = await StaticCache.CacheRepository.IOrder.SaveAsync(this, tryCount, tranName);

                    if (ret.HasError == false)
                    {
                        line = 48;
                        // Product data is updated only after the order row has been written
                        // successfully. A failure returns at once, and an auto transaction is
                        // rolled back.
                        ret.AddReturnedValue(await ChangeIntegrity.UpdateProductsDatabase(this, tryCount, tranName, false));
                        if (ret.HasError)
                            return ret;
                    }

                    line = 50;
                    // When the order save fails, any non-null Reception and Pardakht are removed
                    // together with the order itself. This applies even if they were not saved
                    // during this call.
                    if (ret.HasError)
                    {
                        line = 51;
                        if (Reception != null)
                        {
                            ret.AddReturnedValue(await Reception?.RemoveAsync(tryCount, tranName));
                        }

                        line = 52;
                        if (Pardakht != null)
                        {
                            ret.AddReturnedValue(await Pardakht?.RemoveAsync(tryCount, tranName));
                        }
                        line = 53;
                        await RemoveAsync(tryCount, tranName);
                        line = 54;
                        if (ret.HasError)
                        {
                            return ret;
                        }
                        line = 55;
                    }

                    line = 60;
                    // The sanad is saved only for non-temp orders that are not ReportCharge. A
                    // null sanad is logged and otherwise skipped, so the save can still succeed
                    // without one.
                    var sanad = GenerateSanad();
                    line = 61;
                    if (sanad == null)
                    {
                        WebErrorLog.ErrorLogInstance.StartLog("داداش چرا سند نال میدی!!!!");
                    }
                    line = 62;
                    if (FactorType != Document.ReportCharge && sanad != null && IsTemp == false)
                    {
                        line = 63;
                        ret.AddReturnedValue(await sanad.SaveAsync(true, tryCount, tranName));
                        if (ret.HasError)
                            return ret;
                    }

                    line = 65;
                    // The order is sent only when the customer record has already reached the
                    // server, so the server never receives an order whose customer it does not
                    // know (the server's save response marks a customer Saved). The isTemp argument
                    // is used here, not IsTemp.
                    if (SendToServer && !isTemp && (CusInfo.FullCustomer.ServerStatus == ServerStatusForClient.SentNChanged2Server || CusInfo.FullCustomer.ServerStatus == ServerStatusForClient.Sent || CusInfo.FullCustomer.ServerStatus == ServerStatusForClient.Saved))
                    {
                        line = 70;
                        // Cancels any send this object started earlier and creates a new token
                        // source, so only the latest save keeps a live send.
                        _token?.Cancel();
                        _token = new CancellationTokenSource();

                        if (!await4sent)
                        {
                            // Fire-and-forget: the send's result is discarded, and it can still be
                            // running after this method has committed or rolled back.
                            Task.Run(() => { return Send2Server(CustomerUserName, CustomerPassword, timeout, _token.Token); });
                        }
                        else
                        {
                            // With await4sent, the send finishes before finally commits an auto
                            // transaction, and its result is not added to ret.
                            await Send2Server(CustomerUserName, CustomerPassword, timeout, _token.Token);
                        }
                    }

                    line = 75;
                    if (ret.HasError)
                    {
                        return ret;
                    }

                    line = 80;
                    if (!ret.HasError)
                    {
                        // Reloads the just-saved order as _oldOrder, which becomes the stored
                        // snapshot. With an auto transaction this read happens before the commit.
                        var savedOrder = await StaticCache.CacheRepository.IOrder.GetFromDbAsync(Guid);
                        _oldOrder = savedOrder;
                    }

                    line = 85;
                }
                catch (Exception exc)
                {
                    // The exception is logged with the step marker and added to ret. The error in
                    // ret makes finally roll back an auto transaction.
                    WebErrorLog.ErrorLogInstance.StartLog(exc, $"Line:{line}");
                    ret.AddReturnedValue(exc);

                }
                finally
                {
                    // Only a transaction begun by this call is ended here. The commit or rollback
                    // result is merged into ret, so a failed commit shows up as an error.
                    if (autoCommit)
                    {
                        if (ret.HasError)
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.RollBackTransactionAsync(tranName));
                        }
                        else
                        {
                            ret.AddReturnedValue(await StaticCache.DatabaseManager.CommitTransactionAsync(tranName));
                        }
                    }
                }

                return ret;
            }
        }

        /// <summary>
        /// Builds the description for the treasury record. It joins the display text of FactorType
        /// with Id2 for four document types, for example the ReceptionForush display text followed
        /// by the number 42. Every other type, OrderSell included, gets the fixed fallback text.
        /// </summary>
        private string SetKhazanehDescription()
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    switch (FactorType)
                    {
                        case Document.ReceptionKharid:
                            return "بابت " + Document.ReceptionKharid.GetDisplay() + " شماره  " + Id2;

                        case Document.PardakhtKharid:
                            return "بابت " + Document.PardakhtKharid.GetDisplay() + " شماره  " + Id2;

                        case Document.WebAppPardakht:
                            return "بابت " + Document.WebAppPardakht.GetDisplay() + " شماره  " + Id2;

                        case Document.ReceptionForush:
                            return "بابت " + Document.ReceptionForush.GetDisplay() + " شماره  " + Id2;
                        default:
                            return "عدم تشخیص";
                    }
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    // A failure while building the text yields a second fixed text instead of an
                    // exception.
                    return "خطا تشخیص";
                }
            }
        }


        /// <summary>
        /// Sends this order to the server while holding _semaphore, so sends that use it run one at
        /// a time. Unsent products and then unsent customers are pushed first. The token is checked
        /// between steps, and a cancelled token ends the method with an error result.
        /// </summary>
        private async Task<ReturnedSaveFuncInfo> Send2Server(string customerUserName,
            string customerPassword, int timeout, CancellationToken token)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                // The wait comes before try, and the finally block releases the semaphore on every
                // path after that, including the early cancellation returns.
                await _semaphore.WaitAsync();
                var ret = new ReturnedSaveFuncInfo();
                try
                {
                    if (token.IsCancellationRequested)
                        return ret.AddError("token is cancelled!");

                    await ProductBusiness.ResentNotSents(token);

                    if (token.IsCancellationRequested)
                        return ret.AddError("token is cancelled!");
                    
                    await CusBusiness.ResentNotSents(token);

                    if (token.IsCancellationRequested)
                        return ret.AddError("token is cancelled!");

                    // The packet is built from a single WebOrder produced by toWebItem.
                    var orders = new List<WebOrder>() { this.toWebItem() };
                    var paks = WebOrder.GenerateSaveRequest(orders);

                    if (token.IsCancellationRequested)
                        return ret.AddError("token is cancelled!");

                    // With both credentials present, the packet first goes through that customer's
                    // buffer. A missing buffer ends the send with an error, and the general buffer
                    // is not tried.
                    if (string.IsNullOrEmpty(customerUserName) == false &&
                        string.IsNullOrEmpty(customerPassword) == false)
                    {
                        var buffer =
                            await
                                StaticCache.Buffer.GetCustomerBuffer(customerUserName, customerPassword,
                                    token, timeout);
                        if (token.IsCancellationRequested)
                            return ret.AddError("token is cancelled!");

                        if (buffer?.value == null)
                            return ret.AddError("Buffer is null!!");

                        ret.AddReturnedValue(await
                            buffer.value
                                .SendAndWaitForResponse(paks, token, timeout, 2, 10, 10));
                    }

                    if (token.IsCancellationRequested)
                        return ret.AddError("token is cancelled!");

                    // The packet is always sent through the general StaticCache.Buffer as well.
                    // This call passes 20 in the position where the customer-buffer call passes
                    // timeout.
                    ret.AddReturnedValue(await StaticCache.Buffer.SendAndWaitForResponse(paks, token, 20, 2, 10, 10));
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    ret.AddReturnedValue(exc);
                }
                finally
                {
                    _semaphore.Release();
                }
                return ret;
            }
        }

        /// <summary>
        /// Asks the server to store this order as temporary, through the customer's buffer, and
        /// waits for the reply. IsTemp is set to true first. The reply from OrderSaveTempWaiter
        /// becomes the returned result, replacing what ret had gathered.
        /// </summary>
        public async Task<ReturnedSaveFuncInfo> SaveTemp(string customerUsername, string customerPassword, CancellationToken token, int timeOut = 60000)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                var ret = new ReturnedSaveFuncInfo();
                try
                {
                    IsTemp = true;

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();

                    // The waiter is created before the packet is sent. Its wait on _guid starts
                    // only after SendData has been queued below.
                    var waiter = new OrderSaveTempWaiter(timeOut, token);

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();

                    var pack = WebOrder.GenerateSaveTempRequest(new List<WebOrder>() { this.toWebItem() });
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();
                        
                    var customerBuffer = await StaticCache.Buffer.GetCustomerBuffer(customerUsername, customerPassword, token, timeOut);
                    // The buffer lookup result is merged into ret, so a lookup error makes the
                    // method return before anything is sent.
                    ret.AddReturnedValue(customerBuffer);
                    if (customerBuffer?.value == null)
                        return ret.AddError("Buffer is null!!");
                        
                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();

                    if (ret.HasError)
                        return ret;

                    // SendData runs on the thread pool without being awaited. Any outcome of the
                    // send reaches this method only through the waiter's response.
                    Task.Run(() => customerBuffer?.value?.SendData(pack));

                    var saveResult = await waiter.WaitForSaveResponse(_guid, StaticCache.Context);

                    if (token.IsCancellationRequested)
                        return ret.AddErrorTokenIsCancelled();

                    // A cancellation noticed after the wait overrides the received response.
                    return saveResult;
                }
                catch (ThreadAbortException e)
                {
                    // Thread aborts and cancellations are recorded in the result without being
                    // logged. Every other exception is logged as well.
                    ret.AddReturnedValue(e);
                }
                catch (OperationCanceledException e)
                {
                    ret.AddReturnedValue(e);
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    ret.AddReturnedValue(exc);
                }
                return ret;
            }
        }

        /// <summary>
        /// Maps this order into a new WebOrder with OrderMapper and fills its description. On any
        /// exception it logs and returns null. Send2Server and SaveTemp both place the returned
        /// value into their request list.
        /// </summary>
        public WebOrder toWebItem()
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {
                try
                {
                    var r = OrderMapper.Instance.Map(this, new WebOrder());
                    r.FillDescription();
                    return r;
                }
                catch (Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return null;
                }
            }
        }
    }
}
