/*
 * Copies user account and site settings between UserInformationBusiness and WebUserInformation in
 * both directions. It also copies business to business, but skips that copy when the destination
 * has a higher Version. Each Map makes some forty plain assignments, so any reference-typed
 * property ends up shared between source and destination. A non-null SyncInfo is then passed
 * through Sync.SyncInstance.Map. The web-to-business direction runs inside a PerfMonitor scope,
 * and in every direction failures are logged through WebErrorLog and not thrown.
 */
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// One object serves all three type pairs through its IItemMapper implementations. MapList
    /// passes it on as the item mapper.
    /// </summary>
    public class UserInformationMapper :

        IItemMapper<UserInformationBusiness, WebUserInformation>,
        IItemMapper<UserInformationBusiness, UserInformationBusiness>,
        IItemMapper<WebUserInformation, UserInformationBusiness>

    {

        static UserInformationMapper()
        {

        }

        public UserInformationMapper()
        {

        }

        /// <summary>
        /// Shared instance created on first use of the type. The mapper has no fields, so callers
        /// share no state through it.
        /// </summary>
        public static UserInformationMapper Instance { get; private set; } = new UserInformationMapper();

        #region Map Services
        #region Map Webservice ,Business
        /// <summary>
        /// Business to web copy. A null source returns null and discards any destination that was
        /// passed in.
        /// </summary>
        public WebUserInformation Map(UserInformationBusiness source, WebUserInformation destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new WebUserInformation();
                destination.CacheApiURL = source.CacheApiURL;
                destination.DepId = source.DepId;
                destination.PaymentURL = source.PaymentURL;
                destination.UserName = source.UserName;
                destination.UserEmail = source.UserEmail;
                destination.UserMobile = source.UserMobile;
                destination.UserId = source.UserId;
                destination.UserAccGuid = source.UserAccGuid;
                destination.UserDepGuid = source.UserDepGuid;
                destination.UserRegisterDateM = source.UserRegisterDateM;
                destination.UserExpireDateM = source.UserExpireDateM;
                destination.RelativePath = source.RelativePath;
                destination.UserDepGuid = source.UserDepGuid;
                destination.GpsEnable = source.GpsEnable;
                destination.SiteUrl = source.SiteUrl;
                destination.SiteType = source.SiteType;
                destination.AndroidPrint = source.AndroidPrint;
                // SyncInfo is first copied by reference. When it is not null, it is then also
                // handed to Sync.SyncInstance.Map below.
                destination.SyncInfo = source.SyncInfo;
                destination.Source = source.Source;
                destination.LastSaved = source.LastSaved;
                destination.CustomerInfo = source.CustomerInfo;
                destination.Order = source.Order;
                destination.AndroidPrintStyles = source.AndroidPrintStyles;
                destination.IsHaveTicketting = source.IsHaveTicketting;
                destination.HesabInfo = source.HesabInfo;
                destination.DepartmentDescription = source.DepartmentDescription;
                destination.MetaDescription = source.MetaDescription;
                destination.MetaKeyword = source.MetaKeyword;
                destination.Script = source.Script;
                destination.ScriptCounter = source.ScriptCounter;
                destination.ScriptEnamad = source.ScriptEnamad;
                destination.ScriptFooter = source.ScriptFooter;
                destination.ScriptHeader = source.ScriptHeader;
                destination.LstSocialNetwork = source.LstSocialNetwork;
                destination.PayOnline = source.PayOnline;
                destination.CurrentServerTime = source.CurrentServerTime;
                destination.HashedPassword = source.HashedPassword;
                destination.LstMediaLinks = source.LstMediaLinks;
                destination.TafsilGuid = source.TafsilGuid;
                destination.UserAccountingGuid = source.UserAccountingGuid;
                destination.DefaultCusGroup = source.DefaultCusGroup;
                destination.UserAccCompacts = source.UserAccCompacts;


                // Runs only when the source has sync data. A null SyncInfo on the source leaves
                // the destination's SyncInfo null after the plain copy above.
                if (source.SyncInfo != null)
                {
                    destination.SyncInfo = destination.SyncInfo ?? new Sync();
                    Sync.SyncInstance.Map(source.SyncInfo, destination.SyncInfo);
                }
            }
            catch (Exception ex)
            {
                // Logged and not rethrown, so the caller gets back the destination as far as the
                // copy had reached.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Uses the business-to-web Map above for each element.
        /// </summary>
        public List<WebUserInformation> MapList(IEnumerable<UserInformationBusiness> source, List<WebUserInformation> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion Map Webservice
        #region Map Business Business
        /// <summary>
        /// Business to business copy. Unlike the other two directions, it refuses to overwrite a
        /// destination that carries a newer Version.
        /// </summary>
        public UserInformationBusiness Map(UserInformationBusiness source, UserInformationBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }
                // Keeps a newer destination untouched. With destination.Version 7 and
                // source.Version 5, the method returns the destination unchanged. Equal versions,
                // such as 5 and 5, fall through and overwrite it. With no destination the check is
                // skipped and a fresh copy is made.
                if (destination != null && destination.Version > source.Version)
                {
                    return destination;
                }
                // Reached only when there is no destination or its Version is not greater than the
                // source's.
                destination = destination ?? new UserInformationBusiness();
                destination.CacheApiURL = source.CacheApiURL;
                destination.DepId = source.DepId;
                destination.PaymentURL = source.PaymentURL;
                destination.UserName = source.UserName;
                destination.UserEmail = source.UserEmail;
                destination.UserMobile = source.UserMobile;
                destination.UserId = source.UserId;
                destination.UserAccGuid = source.UserAccGuid;
                destination.UserDepGuid = source.UserDepGuid;
                destination.UserRegisterDateM = source.UserRegisterDateM;
                destination.UserExpireDateM = source.UserExpireDateM;
                destination.RelativePath = source.RelativePath;
                destination.UserDepGuid = source.UserDepGuid;
                destination.GpsEnable = source.GpsEnable;
                destination.SiteUrl = source.SiteUrl;
                destination.SiteType = source.SiteType;
                destination.AndroidPrint = source.AndroidPrint;
                destination.SyncInfo = source.SyncInfo;
                destination.Source = source.Source;
                destination.LastSaved = source.LastSaved;
                destination.CustomerInfo = source.CustomerInfo;
                destination.Order = source.Order;
                destination.AndroidPrintStyles = source.AndroidPrintStyles;
                destination.IsHaveTicketting = source.IsHaveTicketting;
                destination.HesabInfo = source.HesabInfo;
                destination.DepartmentDescription = source.DepartmentDescription;
                destination.MetaDescription = source.MetaDescription;
                destination.MetaKeyword = source.MetaKeyword;
                destination.Script = source.Script;
                destination.ScriptCounter = source.ScriptCounter;
                destination.ScriptEnamad = source.ScriptEnamad;
                destination.ScriptFooter = source.ScriptFooter;
                destination.ScriptHeader = source.ScriptHeader;
                destination.LstSocialNetwork = source.LstSocialNetwork;
                destination.PayOnline = source.PayOnline;
                destination.CurrentServerTime = source.CurrentServerTime;
                destination.HashedPassword = source.HashedPassword;
                destination.LstMediaLinks = source.LstMediaLinks;
                destination.TafsilGuid = source.TafsilGuid;
                destination.UserAccountingGuid = source.UserAccountingGuid;
                destination.DefaultCusGroup = source.DefaultCusGroup;
                destination.UserAccCompacts = source.UserAccCompacts;


                // Same sync step as in the web direction, run only for a source that carries
                // SyncInfo.
                if (source.SyncInfo != null)
                {
                    destination.SyncInfo = destination.SyncInfo ?? new Sync();
                    Sync.SyncInstance.Map(source.SyncInfo, destination.SyncInfo);

                }
            }
            catch (Exception ex)
            {
                // Logged and swallowed. A partly copied destination may be returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }

        /// <summary>
        /// Applies the version-checked Map to each element.
        /// </summary>
        public List<UserInformationBusiness> MapList(IEnumerable<UserInformationBusiness> source, List<UserInformationBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        #endregion Map Business
        /// <summary>
        /// Web to business copy, timed by a PerfMonitor named "Map". The using block disposes the
        /// monitor on every exit, including the early return for a null source.
        /// </summary>
        public UserInformationBusiness Map(WebUserInformation source, UserInformationBusiness destination = null)
        {
            using (var monitor = new PerfMonitor("Map"))
            {
                try
                {
                    if (source == null)
                    {
                        destination = null;
                        return destination;
                    }

                    destination = destination ?? new UserInformationBusiness();
                    destination.CacheApiURL = source.CacheApiURL;
                    destination.DepId = source.DepId;
                    destination.PaymentURL = source.PaymentURL;
                    destination.UserName = source.UserName;
                    destination.UserEmail = source.UserEmail;
                    destination.UserMobile = source.UserMobile;
                    destination.UserId = source.UserId;
                    destination.UserAccGuid = source.UserAccGuid;
                    destination.UserDepGuid = source.UserDepGuid;
                    destination.UserRegisterDateM = source.UserRegisterDateM;
                    destination.UserExpireDateM = source.UserExpireDateM;
                    destination.RelativePath = source.RelativePath;
                    destination.UserDepGuid = source.UserDepGuid;
                    destination.GpsEnable = source.GpsEnable;
                    destination.SiteUrl = source.SiteUrl;
                    destination.SiteType = source.SiteType;
                    destination.AndroidPrint = source.AndroidPrint;
                    // Plain reference copy of SyncInfo. When it is not null it also goes through
                    // Sync.SyncInstance.Map below.
                    destination.SyncInfo = source.SyncInfo;
                    destination.LastSaved = source.LastSaved;
                    destination.CustomerInfo = source.CustomerInfo;
                    destination.Order = source.Order;
                    destination.AndroidPrintStyles = source.AndroidPrintStyles;
                    destination.IsHaveTicketting = source.IsHaveTicketting;
                    destination.HesabInfo = source.HesabInfo;
                    destination.DepartmentDescription = source.DepartmentDescription;
                    destination.MetaDescription = source.MetaDescription;
                    destination.MetaKeyword = source.MetaKeyword;
                    destination.Script = source.Script;
                    destination.ScriptCounter = source.ScriptCounter;
                    destination.ScriptEnamad = source.ScriptEnamad;
                    destination.ScriptFooter = source.ScriptFooter;
                    destination.ScriptHeader = source.ScriptHeader;
                    destination.LstSocialNetwork = source.LstSocialNetwork;
                    destination.PayOnline = source.PayOnline;
                    destination.CurrentServerTime = source.CurrentServerTime;
                    destination.HashedPassword = source.HashedPassword;
                    destination.LstMediaLinks = source.LstMediaLinks;
                    destination.TafsilGuid = source.TafsilGuid;
                    destination.UserAccountingGuid = source.UserAccountingGuid;
                    destination.DefaultCusGroup = source.DefaultCusGroup;
                    destination.UserAccCompacts = source.UserAccCompacts;
                    // This runs after the UserAccountingGuid copy above, so the business object's
                    // UserAccountingGuid ends up holding the web object's UserAccGuid, not its
                    // UserAccountingGuid.
                    destination.UserAccountingGuid = source.UserAccGuid;
                    destination.Source = source.Source;


                    // Only a source with SyncInfo reaches the sync mapper. Otherwise the
                    // destination keeps the null copied above.
                    if (source.SyncInfo != null)
                    {
                        destination.SyncInfo = destination.SyncInfo ?? new Sync();
                        Sync.SyncInstance.Map(source.SyncInfo, destination.SyncInfo);

                    }
                }
                catch (Exception ex)
                {
                    // Logged inside the monitor scope and not rethrown. The return below hands
                    // back whatever was filled.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            return destination;
        }

        /// <summary>
        /// Applies the web-to-business Map above to each element.
        /// </summary>
        public List<UserInformationBusiness> MapList(IEnumerable<WebUserInformation> source, List<UserInformationBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        #endregion







    }
}
