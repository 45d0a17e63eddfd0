/*
 * Transaction kinds with explicit, non-contiguous codes: 91 to 99, 11 to 19, 20, 21 and 50, plus
 * None as 0, which is also the default value. Declaration order therefore says nothing about
 * numeric order.
 */
using System;

namespace IXRIVAN.Enum
{
    public enum GardeshType
    {
        Daryaft = 91,
        Pardakht = 92,
        Sell = 93,
        Buy = 94,
        Aval2re = 95,
        BargashtCh = 96,
        BargashtBuy = 97,
        BargashtSell = 98,
        ChSHBargashtiAval2re = 99,
        //description is based on the server
        PardakhtCheckSH = 11,
        VajheCheckN = 12,
        EnteghalVajhBeinBank = 13,
        EnteghalVajhBeinSandogh = 14,
        KasrKarmozdAzBank = 15,
        VarizVajheNBeBank = 16,
        VarizSoodBeBank = 17,
        BardasshtNAzBank = 18,
        ElamVosolCh = 19,
        SanadHesabdari = 50,


        Tolid = 20,
        Zayeat = 21,
        None = 0

    }
}
