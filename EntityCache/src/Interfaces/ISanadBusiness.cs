/*
 * Declares the contract for an object holding Sanad_DetBusiness rows. It carries Debit and Credit
 * totals, a settable description and number, and an async OnSumChanged event.
 */
using EntityCache.Business;
using PacketParser.BusinessLayer;
using PacketParser.Entities.Interfaces.Accounting;
using System;
using System.Collections.Generic;
using System.Threading.Tasks;

namespace EntityCache.Interfaces
{
    public interface ISanadBusiness
    {

        event Func<object, EventArgs, Task> OnSumChanged;
        /// <summary>
        /// جمع کل بدهکار های سند ها
        /// </summary>
        decimal Debit { get; }

        /// <summary>
        /// جمع کل بستانکار های سند ها
        /// </summary>
        decimal Credit { get; }
        string Description { get; set; }
        int SanadNo { get; set; }



        /// <summary>
        /// Exposed read-only; rows enter through the AddToListSanad overloads and
        /// AddRangeToListSanad, and leave through RemoveFromListSanad.
        /// </summary>
        IReadOnlyList<Sanad_DetBusiness> ListSanad_Det { get; }



        Sanad_DetBusiness AddToListSanad();

        Sanad_DetBusiness AddToListSanad(Sanad_DetBusiness item);

        void AddRangeToListSanad(List<Sanad_DetBusiness> Sanaddet);

        /// <summary>
        /// Removal is asynchronous and keyed by Guid, unlike the synchronous add methods.
        /// </summary>
        Task RemoveFromListSanad(Guid Guid);


    }
}
