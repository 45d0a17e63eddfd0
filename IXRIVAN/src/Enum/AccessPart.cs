/*
 * Access areas numbered 10 to 38 with no gaps, from Sell to Payamak. The explicit numbers keep
 * every value fixed, so reordering the members does not change the codes that are stored or
 * compared.
 */
using System;

namespace IXRIVAN.Enum
{
    public enum AccessPart
    {
        Sell=10,
        Buy=11,
        BackSell=12,
        BackBuy=13,
        Reception=14,

        Pardakht=15      ,
        PishFacotr=16    ,
        Tolid=17         ,
        ManualSanad=18   ,

        User=19          ,
        Products=20      ,
        Customers=21     ,
        Services=22      ,
        Depots=23        ,
        Sandogh=24       ,
        Bank=25          ,
        Hazine=26        ,
        Bardasht=27      ,
        Check=28         ,
        Resid=29         ,
        Accounting_Reports=30 ,
        Emkanat=31       ,
        Tools=32
        ,Zayeat=33,
        HavaleBeyneAnbar=34,
        Hesab=35,
        DasteCheck=36,
        Aghsat=37,
        Payamak=38,
    }
}
