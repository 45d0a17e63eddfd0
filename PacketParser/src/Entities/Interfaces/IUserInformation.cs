/*
 * Gathers in one contract a user's account fields and department id, site and payment settings,
 * and page scripts. It also carries sync and last-saved state, plus attached objects such as the
 * customer, the order, the account tree, media links and social networks.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Accounting;
using PacketParser.Logic;
using PacketParser.Settings.Host;
using PacketParser.Settings.PayOnline;

namespace PacketParser.Entities.Interfaces
{
    public interface IUserInformation
    {
        string CacheApiURL { get; set; }
        short DepId { get; set; }
        string PaymentURL { get; set; }
        string UserName { get; set; }
        string UserEmail { get; set; }
        string UserMobile { get; set; }
        int UserId { get; set; }
        Guid UserAccGuid { get; set; }
        Guid UserDepGuid { get; set; }
        DateTime UserRegisterDateM { get; set; }
        DateTime UserExpireDateM { get; set; }
        string RelativePath { get; set; }
        string UserDescription { get; set; }
        bool GpsEnable { get; set; }
        string SiteUrl { get; set; }
        SiteType SiteType { get; set; }
        bool AndroidPrint { get; set; }
        Sync SyncInfo { get; set; }
        ENSource Source { get; set; }
        LastSavedNumbers LastSaved { get; set; }
        WebCus CustomerInfo { get; set; }
        WebOrder Order { get; set; }
        List<AndroidPrintStyle> AndroidPrintStyles { get; set; }
        bool IsHaveTicketting { get; set; }
        WebHesabTree HesabInfo { get; set; }
        string DepartmentDescription { get; set; }
        string MetaDescription { get; set; }
        string MetaKeyword { get; set; }
        string Script { get; set; }
        string ScriptHeader { get; set; }
        string ScriptFooter { get; set; }
        string ScriptCounter { get; set; }
        string ScriptEnamad { get; set; }
        List<SocialNetwork> LstSocialNetwork { get; set; }
        PayOnlineGlobalSettings PayOnline { get; set; }
        /// <summary>
        /// CurrentServerTime is a settable DateTime, so it holds the moment it was filled in, not
        /// the moment it is read.
        /// </summary>
        DateTime CurrentServerTime { get; set; }
        /// <summary>
        /// HashedPassword is a byte array, so two values must be compared by content, because ==
        /// compares only the references.
        /// </summary>
        byte[] HashedPassword { get; set; }
        List<MediaLinks> LstMediaLinks { get; set; }
        List<UserAccCompact> UserAccCompacts { get; set; }
        /// <summary>
        /// Unlike UserAccGuid, UserDepGuid and UserAccountingGuid, TafsilGuid is nullable, so
        /// callers must check HasValue before reading it.
        /// </summary>
        Guid? TafsilGuid { get; set; }
        Guid UserAccountingGuid { get; set; }
        Guid DefaultCusGroup { get; set; }
    }
}
