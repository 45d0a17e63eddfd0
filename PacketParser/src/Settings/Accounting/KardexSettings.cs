/*
 * Holds eight account Guids for stock deductions and additions, and each getter lazily fills its
 * own backing field from the matching HesabDefault member. A field holds either a value given
 * through the setter or the default copied on first read. No property reads another's field, so
 * the properties can be set and read in any order. When the try block throws, the getter logs the
 * exception through WebErrorLog.ErrorLogInstance and returns the HesabDefault value without
 * storing it, so a later read tries again to fill the field.
 */
using System;
using static PacketParser.DefaultsCoding.ParentDefaults;
using PacketParser.Entities;

namespace PacketParser.Settings.Accounting
{
    /// <summary>
    /// Default accounts for stock deductions (Kosorat) and additions (Ezafat), each with a debit
    /// and a credit side, at both tafsil and moein level.
    /// </summary>
    public class KardexSettings
    {

        /// <summary>
        /// Guid.Empty means "not chosen". The getter replaces it with the default from
        /// HesabDefault.
        /// </summary>
        private Guid _kosoratDebitTafsilGuid = Guid.Empty;
        public Guid KosoratDebitTafsilGuid
        {
            // The first read of an unset value stores the HesabDefault value in the field. After
            // that the stored value is used, even if HesabDefault changes.
            get
            {
                try
                {
                    // Comparison with Guid.Empty is the only test for "unset". If
                    // HesabDefault.KosoratDebitTafsilGuid is itself Guid.Empty, the field stays
                    // empty and every later read goes back to HesabDefault.
                    if (_kosoratDebitTafsilGuid == Guid.Empty)
                    {
                        _kosoratDebitTafsilGuid = HesabDefault.KosoratDebitTafsilGuid;
                    }
                    return _kosoratDebitTafsilGuid;
                }
                catch (Exception exception)
                {
                    // The exception is logged first, then the default is read again outside the
                    // try. The caller gets the default instead of the exception whenever that
                    // second read succeeds.
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return HesabDefault.KosoratDebitTafsilGuid;
                }
            }
            // Setting Guid.Empty clears the stored choice, so the next read falls back to the
            // default again.
            set { _kosoratDebitTafsilGuid = value; }
        }

        /// <summary>
        /// Like every backing field here, this one starts at Guid.Empty. For example, if the setter
        /// stores a non-empty Guid before any read, HesabDefault is never consulted for this
        /// property.
        /// </summary>
        private Guid _kosoratCreditTafsilGuid = Guid.Empty;
        public Guid KosoratCreditTafsilGuid
        {
            get
            {
                try
                {
                    if (_kosoratCreditTafsilGuid == Guid.Empty)
                    {
                        // This reads the lowercase kosoratCreditTafsilGuid member of HesabDefault,
                        // as written.
                        _kosoratCreditTafsilGuid = HesabDefault.kosoratCreditTafsilGuid;
                    }
                    return _kosoratCreditTafsilGuid;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    // Unlike the try path, this result is not stored. The field keeps Guid.Empty,
                    // and the next read tries the default again.
                    return HesabDefault.kosoratCreditTafsilGuid;
                }
            }
            set { _kosoratCreditTafsilGuid = value; }
        }

        /// <summary>
        /// The addition side starts here. Its debit and credit getters read the capitalised Ezafat
        /// members of HesabDefault.
        /// </summary>
        private Guid _ezafatDebitTafsilGuid = Guid.Empty;
        public Guid EzafatDebitTafsilGuid
        {
            get
            {
                try
                {
                    if (_ezafatDebitTafsilGuid == Guid.Empty)
                    {
                        _ezafatDebitTafsilGuid = HesabDefault.EzafatDebitTafsilGuid;
                    }
                    return _ezafatDebitTafsilGuid;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return HesabDefault.EzafatDebitTafsilGuid;
                }
            }
            set { _ezafatDebitTafsilGuid = value; }
        }

        private Guid _ezafatCreditTafsilGuid = Guid.Empty;
        public Guid EzafatCreditTafsilGuid
        {
            get
            {
                try
                {
                    if (_ezafatCreditTafsilGuid == Guid.Empty)
                    {
                        _ezafatCreditTafsilGuid = HesabDefault.EzafatCreditTafsilGuid;
                    }
                    return _ezafatCreditTafsilGuid;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return HesabDefault.EzafatCreditTafsilGuid;
                }
            }
            set { _ezafatCreditTafsilGuid = value; }
        }

        /// <summary>
        /// The moein-level properties repeat the tafsil pattern with their own fields. A tafsil
        /// value and the matching moein value are stored and defaulted independently, so setting
        /// one leaves the other untouched.
        /// </summary>
        private Guid _kosoratDebitMoeinGuid = Guid.Empty;
        public Guid KosoratDebitMoeinGuid
        {
            get
            {
                try
                {
                    if (_kosoratDebitMoeinGuid == Guid.Empty)
                    {
                        _kosoratDebitMoeinGuid = HesabDefault.KosoratDebitMoeinGuid;
                    }
                    return _kosoratDebitMoeinGuid;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return HesabDefault.KosoratDebitMoeinGuid;
                }
            }
            set { _kosoratDebitMoeinGuid = value; }
        }

        private Guid _kosoratCreditMoeinGuid = Guid.Empty;
        public Guid KosoratCreditMoeinGuid
        {
            get
            {
                try
                {
                    if (_kosoratCreditMoeinGuid == Guid.Empty)
                    {
                        // This reads the lowercase kosoratCreditMoeinGuid member of HesabDefault,
                        // as written.
                        _kosoratCreditMoeinGuid = HesabDefault.kosoratCreditMoeinGuid;
                    }
                    return _kosoratCreditMoeinGuid;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return HesabDefault.kosoratCreditMoeinGuid;
                }
            }
            set { _kosoratCreditMoeinGuid = value; }
        }

        private Guid _ezafatDebitMoeinGuid = Guid.Empty;
        public Guid EzafatDebitMoeinGuid
        {
            get
            {
                try
                {
                    if (_ezafatDebitMoeinGuid == Guid.Empty)
                    {
                        _ezafatDebitMoeinGuid = HesabDefault.EzafatDebitMoeinGuid;
                    }
                    return _ezafatDebitMoeinGuid;
                }
                catch (Exception exception)
                {
                    // As in every catch block here, StartLog receives the exception before the
                    // default is returned, so a failed read still leaves a log entry.
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return HesabDefault.EzafatDebitMoeinGuid;
                }
            }
            set { _ezafatDebitMoeinGuid = value; }
        }

        private Guid _ezafatCreditMoeinGuid = Guid.Empty;
        public Guid EzafatCreditMoeinGuid
        {
            get
            {
                try
                {
                    if (_ezafatCreditMoeinGuid == Guid.Empty)
                    {
                        _ezafatCreditMoeinGuid = HesabDefault.EzafatCreditMoeinGuid;
                    }
                    return _ezafatCreditMoeinGuid;
                }
                catch (Exception exception)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exception);
                    return HesabDefault.EzafatCreditMoeinGuid;
                }
            }
            // Assigning any non-empty Guid, even one equal to the current default, fixes that
            // value for later reads, so later changes to HesabDefault no longer reach this
            // property.
            set { _ezafatCreditMoeinGuid = value; }
        }

    }
}
