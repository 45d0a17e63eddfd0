/*
 * Copies user account records from UserAccBusiness to WebUserAcc, from WebUserAcc to
 * UserAccBusiness, and from one UserAccBusiness into another. Every Map overload assigns the same
 * properties: code, name, Pass, description, status, the "All...Access" flags, user access and
 * time, the linked Guids and DefaultCusGroup. Settings is handled differently by direction: the
 * business-to-web overload copies it only when it is non-null, and the other two assign it
 * unconditionally. A null source returns null, and a supplied destination is overwritten in place.
 * Exceptions are logged through WebErrorLog and not rethrown. The three MapList overloads at the
 * end delegate to MapperUtilities.MapList.
 */
using EntityCache.Business.Accounting;
using PacketParser.Entities;
using PacketParser.Mapping;
using System;
using System.Collections.Generic;

namespace EntityCache.Mapping.BusinessMappers.Accounting
{
    /// <summary>
    /// Implementing three IItemMapper interfaces lets this one stateless object be handed to
    /// MapperUtilities for any of the three type pairs.
    /// </summary>
    public class UserAccMapper : IItemMapper<UserAccBusiness, WebUserAcc>, IItemMapper<UserAccBusiness, UserAccBusiness>, IItemMapper<WebUserAcc, UserAccBusiness>
    {
        /// <summary>
        /// Shared instance, settable only from within this class.
        /// </summary>
        public static UserAccMapper Instance { get; private set; } = new UserAccMapper();
        /// <summary>
        /// Business to web. Most properties are copied as-is; Settings is the exception, treated
        /// conditionally below.
        /// </summary>
        public WebUserAcc Map(UserAccBusiness source, WebUserAcc destination = null)
        {
            try
            {
                // A null source returns null, and any destination the caller passed is left
                // unchanged.
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                // With no destination, a new WebUserAcc is filled. Otherwise the caller's object
                // is updated, and properties not assigned here keep their values.
                destination = destination ?? new WebUserAcc();

                destination.Code = source.Code;
                destination.Name = source.Name;
                destination.Pass = source.Pass;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.Modified = source.Modified;
                destination.Guid = source.Guid;
                destination.AllVisitorAccess = source.AllVisitorAccess;
                destination.AllBanksAccess = source.AllBanksAccess;
                destination.AllSandoghsAccess = source.AllSandoghsAccess;
                destination.AllDepotsAccess = source.AllDepotsAccess;
                destination.UserAccess = source.UserAccess;
                destination.UserTime = source.UserTime;
                destination.SandoghGuid = source.SandoghGuid;
                destination.CusGuid = source.CusGuid;
                destination.DepotGuid = source.DepotGuid;
                destination.VisitorGuid = source.VisitorGuid;
                // BankGuid1 to BankGuid4 are four separate properties, each copied to its
                // counterpart with the same number, so the order of the bank links is preserved.
                destination.BankGuid1 = source.BankGuid1;
                destination.BankGuid2 = source.BankGuid2;
                destination.BankGuid3 = source.BankGuid3;
                destination.BankGuid4 = source.BankGuid4;
                destination.DefaultCusGroup = source.DefaultCusGroup;
                // A null Settings is skipped, so a reused WebUserAcc keeps its earlier Settings.
                // For example, mapping a business object whose Settings is null onto a destination
                // that already holds settings leaves those settings in place.
                if (null != source.Settings)
                {
                    destination.Settings = source.Settings;
                }
            }
            catch (Exception ex)
            {
                // The exception is logged and swallowed, so the caller gets a destination filled
                // only up to the failing assignment.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// Business clone. Unlike the business-to-web overload, Settings is assigned even when null
        /// here.
        /// </summary>
        public UserAccBusiness Map(UserAccBusiness source, UserAccBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new UserAccBusiness();

                destination.Code = source.Code;
                destination.Name = source.Name;
                destination.Pass = source.Pass;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.Modified = source.Modified;
                destination.Guid = source.Guid;
                destination.AllVisitorAccess = source.AllVisitorAccess;
                destination.AllBanksAccess = source.AllBanksAccess;
                destination.AllSandoghsAccess = source.AllSandoghsAccess;
                destination.AllDepotsAccess = source.AllDepotsAccess;
                destination.UserAccess = source.UserAccess;
                destination.UserTime = source.UserTime;
                destination.SandoghGuid = source.SandoghGuid;
                destination.CusGuid = source.CusGuid;
                destination.DepotGuid = source.DepotGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.BankGuid1 = source.BankGuid1;
                destination.BankGuid2 = source.BankGuid2;
                destination.BankGuid3 = source.BankGuid3;
                destination.BankGuid4 = source.BankGuid4;
                // Assigned without a null check, so a null source Settings clears any Settings a
                // reused destination held.
                destination.Settings = source.Settings;
                destination.DefaultCusGroup = source.DefaultCusGroup;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// Web to business: the same properties as the other overloads, with Settings assigned
        /// unconditionally.
        /// </summary>
        public UserAccBusiness Map(WebUserAcc source, UserAccBusiness destination = null)
        {
            try
            {
                if (null == source)
                {
                    destination = null;
                    return (destination);
                }

                destination = destination ?? new UserAccBusiness();

                destination.Code = source.Code;
                destination.Name = source.Name;
                destination.Pass = source.Pass;
                destination.Description = source.Description;
                destination.Status = source.Status;
                destination.Modified = source.Modified;
                destination.Guid = source.Guid;
                destination.AllVisitorAccess = source.AllVisitorAccess;
                destination.AllBanksAccess = source.AllBanksAccess;
                destination.AllSandoghsAccess = source.AllSandoghsAccess;
                destination.AllDepotsAccess = source.AllDepotsAccess;
                destination.UserAccess = source.UserAccess;
                destination.UserTime = source.UserTime;
                destination.SandoghGuid = source.SandoghGuid;
                destination.CusGuid = source.CusGuid;
                destination.DepotGuid = source.DepotGuid;
                destination.VisitorGuid = source.VisitorGuid;
                destination.BankGuid1 = source.BankGuid1;
                destination.BankGuid2 = source.BankGuid2;
                destination.BankGuid3 = source.BankGuid3;
                destination.BankGuid4 = source.BankGuid4;
                // With no null check here, a WebUserAcc without Settings also clears the Settings
                // of a reused business destination.
                destination.Settings = source.Settings;
                destination.DefaultCusGroup = source.DefaultCusGroup;
            }
            catch (Exception ex)
            {
                // The failure is only logged, so the returned object may be partly updated.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return destination;
        }
        /// <summary>
        /// The element types of source and destination select which of the three Map overloads runs
        /// for each item.
        /// </summary>
        public List<WebUserAcc> MapList(IEnumerable<UserAccBusiness> source, List<WebUserAcc> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<UserAccBusiness> MapList(IEnumerable<UserAccBusiness> source, List<UserAccBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
        public List<UserAccBusiness> MapList(IEnumerable<WebUserAcc> source, List<UserAccBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }
    }
}
