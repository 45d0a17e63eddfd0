/*
 * Represents one line of an accounting document: a debit or credit amount against accounts found
 * by Moein and Tafsil keys, with OnSumChanged notifying listeners when the amount changes or the
 * line is removed. The Guid properties and the CodeXForUi text properties feed each other. Setting
 * a Guid refreshes the cached display code, and setting a code looks up the account and stores its
 * Guid. The Debit and Credit setters leave at most one side non-zero, and the string variants go
 * through them so every edit path follows that rule. CheckValidation gathers errors for saving,
 * and Dispose detaches the line from its master document.
 */
using EntityCache.Business.Accounting;
using EntityCache.Interfaces;
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces;
using System;
using System.Threading.Tasks;

namespace EntityCache.Business
{
    public class Sanad_DetBusiness : Serializable<Sanad_DetBusiness>, ISanad_Det, IHasGuid, IDisposable
    {
        /// <summary>
        /// Backing fields for the account keys; Guid.Empty means no account is chosen, which
        /// CheckValidation reports for the Moein key.
        /// </summary>
        Guid moeinGuid = Guid.Empty;
        Guid tafsilGuid = Guid.Empty;
        decimal debit;
        decimal credit;
        public Guid MasterSanad { get; set; }
        public ISanadBusiness MasterSanadItem { get; set; }

        public Guid MoeinGuid
        {
            get
            {
                return moeinGuid;
            }
            set
            {
                moeinGuid = value;
                // Refreshes the cached display code so CodeMoeinForUi shows the new account's
                // code, or an empty string when no account matches the Guid.
                codeMoeinForUi = Moein?.Code.ToString() ?? "";
            }
        }

        public Guid TafsilGuid
        {
            get => tafsilGuid;
            set
            {
                tafsilGuid = value;
                codeTafsilForUi = Tafsil?.Code.ToString() ?? "";
            }
        }
        /// <summary>
        /// Resolved through the Get lookups on every read; this object keeps no copy of the
        /// account.
        /// </summary>
        public TafsilBusiness Tafsil => TafsilBusiness.Get(TafsilGuid);
        public MoeinBusiness Moein => MoeinBusiness.Get(MoeinGuid);

        public decimal Debit
        {
            get
            {
                return debit;
            }
            set
            {
                // The change check runs before assignment, so the event fires only when the debit
                // really differs and a handler is subscribed. Clearing credit as a side effect
                // raises no second event.
                var raiseEvent = false;
                if (debit != value && OnSumChanged != null)
                {
                    raiseEvent = true;
                }

                debit = value;
                // Example: with credit 500, setting Debit to 200 leaves debit 200 and credit 0;
                // setting Debit to 0 leaves credit untouched.
                if (Debit != 0)
                    credit = 0;
                if (raiseEvent)
                {
                    // AsyncContext.Run blocks the setter until the async handlers finish, so
                    // listeners have reacted before the setter returns.
                    AsyncContext.Run(() =>
                    {
                        return Utilities.RaiseEvent<EventArgs>(OnSumChanged, this, new EventArgs());
                    });
                }
            }
        }

        public decimal Credit
        {
            get
            {
                return credit;
            }
            set
            {
                var raiseEvent = false;

                if (credit != value && OnSumChanged != null)
                {
                    raiseEvent = true;
                }

                // Mirror of the Debit rule: a non-zero credit clears debit, with no separate event
                // for the cleared side.
                credit = value;
                if (credit != 0)
                    debit = 0;

                if (raiseEvent)
                {
                    AsyncContext.Run(() =>
                    {
                        return Utilities.RaiseEvent<EventArgs>(OnSumChanged, this, new EventArgs());
                    });
                }
            }
        }
        public Guid DecimalGuid { get; set; }
        public Guid Guid { get; set; } = Guid.NewGuid();
        public double Qt { get; set; }
        public string Description { get; set; }
        public Guid MasterGuid { get; set; }
        public Document MasterType { get; set; }
        public Document AsType { get; set; }
        public Guid AsGuid { get; set; }
        public int SanadNo { get; set; }

        public DateTime Modified { get; set; } = DateTime.Now;

        string codeMoeinForUi;
        public string CodeMoeinForUi
        {
            // Does a fresh lookup only while no code has been cached yet.
            get => codeMoeinForUi ?? (Moein?.Code.ToString() ?? "");

            set
            {
                // Order matters here. Assigning MoeinGuid first overwrites the cache with the
                // looked-up code, and the next line restores the text as typed. An unknown code
                // therefore keeps its text while MoeinGuid becomes Guid.Empty.
                var moein = MoeinBusiness.Get(value);
                MoeinGuid = moein?.Guid ?? Guid.Empty;
                codeMoeinForUi = value;
            }
        }

        string codeTafsilForUi;
        public string CodeTafsilForUi
        {
            get => codeTafsilForUi ?? (Tafsil?.Code.ToString() ?? "");

            set
            {
                // The text is parsed to a long before lookup, and the same ordering as
                // CodeMoeinForUi keeps the typed text as the cached value.
                var tafsil = TafsilBusiness.Get(value.ParseToLong());
                TafsilGuid = tafsil?.Guid ?? Guid.Empty;
                codeTafsilForUi = value;
            }
        }

        public string TafsilName => Tafsil?.Name ?? "";
        public string MoeinName => Moein?.Name ?? "";
        public string CodeMoein => Moein?.Code.ToString() ?? "";
        public string CodeTafsil => Tafsil?.Code.ToString() ?? "";
        public string DebitString
        {
            get
            {
                // N0 gives group separators and no decimals, e.g. 1234567.8 shows as 1,234,568
                // under comma grouping.
                return Debit.ToString("N0");
            }
            set
            {
                // Unparseable text becomes 0. The value goes through Debit, so credit clearing and
                // the change event still apply.
                Debit = value.ParseToDecimal(0m);
            }
        }
        public string CreditString
        {
            get
            {
                return Credit.ToString("N0");
            }
            set
            {
                Credit = value.ParseToDecimal(0m);
            }
        }

        public event Func<object, EventArgs, Task> OnSumChanged;
        /// <summary>
        /// Checks every rule and adds one error per failure instead of stopping at the first. A row
        /// with no amount, no Moein and no description reports three errors, and zero or negative
        /// amounts on both sides count as missing.
        /// </summary>
        public ReturnedSaveFuncInfo CheckValidation()
        {
            var method = new PerfMonitor();
            var returnObj = new ReturnedSaveFuncInfo();
            try
            {
                if (Debit <= 0 && Credit <= 0)
                {
                    returnObj.AddReturnedValue(ReturnedState.Error, "ستون بدهکار یا بستانکار باید پر شود");
                }
                if (MoeinGuid == Guid.Empty)
                {
                    returnObj.AddReturnedValue(ReturnedState.Error, "طرف حساب معین سند باید پر شود");
                }
                if (string.IsNullOrEmpty(Description))
                {
                    returnObj.AddReturnedValue(ReturnedState.Error, "شرح سطر سند باید پر شود");
                }
            }
            catch (Exception ex)
            {
                // Exceptions are logged and folded into the result instead of thrown, and the
                // finally block always disposes the performance monitor.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                returnObj.AddReturnedValue(new ReturnedSaveFuncInfo(ex));
            }
            finally
            {
                method.Dispose("");
            }
            return returnObj;
        }
        /// <summary>
        /// Needs MasterSanadItem to be set. The row is removed from the master's list by Guid
        /// before the event is raised, so handlers run after the row has left that list.
        /// </summary>
        public void Dispose()
        {
            MasterSanadItem.RemoveFromListSanad(Guid);
            if (OnSumChanged != null)
            {
#pragma warning disable 4014
                AsyncContext.Run(() =>
                {
                    return Utilities.RaiseEvent<EventArgs>(OnSumChanged, this, new EventArgs());
                });
#pragma warning restore 4014
            }
        }

        /// <summary>
        /// True only for the listed AsType values; any other document kind returns false.
        /// </summary>
        public bool IsManualSanad()
        {
            return AsType == Document.AutoManual ||
                AsType == Document.ordersellgoods ||
                AsType == Document.ordersellgoods ||
                AsType == Document.IncrementWarehouse ||
                AsType == Document.Decline_warehouse;
        }
    }
}
