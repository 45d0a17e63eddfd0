/*
 * Describes a user access record with four bank links, customer, depot, sandogh and visitor links,
 * per-kind all-access flags, an AccessLevel and a list of DateTime pairs in UserTime.
 */
using PacketParser.Access;
using System;
using System.Collections.Generic;

namespace PacketParser.Entities
{
    public interface IUserAcc : IHasGuid
    {
        Guid BankGuid1 { get; set; }
        Guid BankGuid2 { get; set; }
        Guid BankGuid3 { get; set; }
        Guid BankGuid4 { get; set; }
        string Code { get; set; }
        Guid CusGuid { get; set; }
        Guid DepotGuid { get; set; }
        string Description { get; set; }
        string Name { get; set; }
        Guid SandoghGuid { get; set; }
        bool Status { get; set; }
        bool AllVisitorAccess { get; set; }
        bool AllSandoghsAccess { get; set; }
        bool AllDepotsAccess { get; set; }
        bool AllBanksAccess { get; set; }
        Guid VisitorGuid { get; set; }
        AccessLevel UserAccess { get; set; }
        /// <summary>
        /// Each Tuple holds two DateTime values; as a settable reference the list can be null or
        /// empty, and nothing in this interface orders or checks the pairs.
        /// </summary>
        List<Tuple<DateTime, DateTime>> UserTime { get; set; }
        Guid DefaultCusGroup { get; set; }

    }
}
