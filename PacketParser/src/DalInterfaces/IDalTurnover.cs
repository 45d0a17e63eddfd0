/*
 * Contract for turnover lookups, each scoped by a short depId. It fetches single tafsil, kol,
 * moein, product and user records by Guid. It also returns GardeshTafsil rows for one tafsil,
 * filtered by optional dates and optional moein and kol Guids.
 */
using System;
using System.Collections.Generic;
using PacketParser.Entities.Accounting;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;

namespace PacketParser.DalInterfaces
{
    public interface IDalTurnover
    {
        ITafsil GetTafsil(short depId, Guid guid);

        IKol GetKol(short depId, Guid guid);

        IMoein GetMoein(short depId, Guid guid);

        IProduct GetProduct(short depId, Guid guid);

        IEnumerable<GardeshTafsil> Get(short depId, Guid tafsilGuid, DateTime? Date1, DateTime? Date2, Guid? moeinGuid, Guid? kolGuid);

        IUserAcc GetUserAcc(short depId, Guid userAccGuid);

        string GetUserAccName(short depId, Guid userAccGuid);

    }
}
