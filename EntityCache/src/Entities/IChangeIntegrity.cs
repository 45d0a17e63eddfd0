/*
 * Declares a contract that builds a SanadBusiness and exposes getter-only lists of
 * ProductsChanges, HesabChanges, MoeinChanges and TafsilChanges.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using System.Collections.Generic;

namespace EntityCache.Entities
{
    public interface IChangeIntegrity
    {
        SanadBusiness GenerateSanad();
        List<ProductsChanges> lstProductsAnbarChanges { get; }
        List<HesabChanges> lstHesabChange { get; }
        List<MoeinChanges> lstMoeinChanges { get; }
        List<TafsilChanges> lstTafsilChanges { get; }
    }
}
