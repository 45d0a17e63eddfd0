/*
 * Supplies a fixed list of EnPriceType choices, each wrapped in a PriceTypes instance through the
 * ValueMember of the EnumForUi base.
 */
using System;
using System.Collections.Generic;

namespace PacketParser.Entities.Accounting
{
    public class PriceTypes:EnumForUi<EnPriceType>
    {
        /// <summary>
        /// Returns eleven entries in a fixed order, from Custom to PriceV, in a new list on every
        /// call. Any exception is logged and the entries added so far are returned, so the result
        /// is never null.
        /// </summary>
        public static List<PriceTypes> GetSellPrices()
        {
            var objList=new List<PriceTypes>();
            try
            {
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.Custom });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.BuyLast });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.CustomInCurrency });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.Price });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.Price2 });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.Price3 });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.Price4 });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.Price5 });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.Price6 });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.PriceMax });
                objList.Add(new PriceTypes() { ValueMember = EnPriceType.PriceV });

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            return objList;

        }
    }
}
