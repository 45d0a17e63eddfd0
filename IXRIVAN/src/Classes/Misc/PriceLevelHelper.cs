/*
 * Links sell price types to the labels used to pick a price. SellPriceLevel and its reverse map
 * hold fixed labels plus the eight configured level names. Those names are read from local
 * settings once, when the class is first used, so later changes to them are not picked up.
 * GetSellPriceLevelWithValue rebuilds a shared static map whose labels also show one item's price
 * at each level. GetPriceByLevelWithValue resolves a chosen label through that map, so it has to
 * follow a call made for the same product.
 */
using EntityCache.Business;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;

namespace IXRIVAN.Classes.Misc
{
    public class PriceLevelHelper
    {
        /// <summary>
        /// Keys are distinct enum values, so this map cannot collide, although two levels may carry
        /// the same name.
        /// </summary>
        public static Dictionary<EnPriceType, string> SellPriceLevel = new Dictionary<EnPriceType, string>() {
            {EnPriceType.Other,"سایر"},
            {EnPriceType.LastSalePrice,"اخرین قیمت فروش"},
            {EnPriceType.LastSalePriceCust,"اخرین قیمت مشتری"},
            {EnPriceType.Level1,LocalSettingBusiness.Settings.Products.Sell1Name},
            {EnPriceType.Level2,LocalSettingBusiness.Settings.Products.Sell2Name},
            {EnPriceType.Level3,LocalSettingBusiness.Settings.Products.Sell3Name},
            {EnPriceType.Level4,LocalSettingBusiness.Settings.Products.Sell4Name},
            {EnPriceType.Level5,LocalSettingBusiness.Settings.Products.Sell5Name},
            {EnPriceType.Level6,LocalSettingBusiness.Settings.Products.Sell6Name},
            {EnPriceType.Level7,LocalSettingBusiness.Settings.Products.Sell7Name},
            {EnPriceType.Level8,LocalSettingBusiness.Settings.Products.Sell8Name},
        };
        /// <summary>
        /// Configured names become keys here. If two level names are equal, match a fixed label or
        /// are null, the initializer throws and the class fails to initialize.
        /// </summary>
        public static Dictionary<string, EnPriceType> SellPriceLevelReverse = new Dictionary<string, EnPriceType>() {
            {"سایر",EnPriceType.Other},
            {"اخرین قیمت فروش",EnPriceType.LastSalePrice},
            {"اخرین قیمت مشتری",EnPriceType.LastSalePriceCust},
            {LocalSettingBusiness.Settings.Products.Sell1Name,EnPriceType.Level1},
            {LocalSettingBusiness.Settings.Products.Sell2Name,EnPriceType.Level2},
            {LocalSettingBusiness.Settings.Products.Sell3Name,EnPriceType.Level3},
            {LocalSettingBusiness.Settings.Products.Sell4Name,EnPriceType.Level4},
            {LocalSettingBusiness.Settings.Products.Sell5Name,EnPriceType.Level5},
            {LocalSettingBusiness.Settings.Products.Sell6Name,EnPriceType.Level6},
            {LocalSettingBusiness.Settings.Products.Sell7Name,EnPriceType.Level7},
            {LocalSettingBusiness.Settings.Products.Sell8Name,EnPriceType.Level8},
        };
        /// <summary>
        /// Filled only by GetSellPriceLevelWithValue and shared by all callers. Preparing two items
        /// in turn leaves only the second item's labels.
        /// </summary>
        public static Dictionary<string, EnPriceType> SellPriceLevelWithValueReverse = new Dictionary<string, EnPriceType>() { };

        public static List<string> GetSellPriceLevelWithValue(EntityCache.Business.OrderDepot.OrderDetModel factorItem)
        {
            try
            {
                // Cleared first so each call replaces the previous item's labels. If two labels
                // turn out identical, Add throws, and the catch returns an empty list while the
                // map stays partly filled.
                SellPriceLevelWithValueReverse.Clear();
                SellPriceLevelWithValueReverse.Add("سایر", EnPriceType.Other);
                // Each label is the level name followed by the item's price in parentheses. Labels
                // therefore differ from product to product and only match the map built for that
                // product.
                SellPriceLevelWithValueReverse.Add($"اخرین قیمت فروش({factorItem.orderDetBusiness.PrdInfo.Sell(EnPriceType.LastSalePrice)})", EnPriceType.LastSalePrice);
                SellPriceLevelWithValueReverse.Add($"اخرین قیمت مشتری({factorItem.orderDetBusiness.PrdInfo.Sell(EnPriceType.LastSalePriceCust)})", EnPriceType.LastSalePriceCust);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell1Name}({factorItem.orderDetBusiness.PrdInfo.Sell1})", EnPriceType.Level1);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell2Name}({factorItem.orderDetBusiness.PrdInfo.Sell2})", EnPriceType.Level2);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell3Name}({factorItem.orderDetBusiness.PrdInfo.Sell3})", EnPriceType.Level3);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell4Name}({factorItem.orderDetBusiness.PrdInfo.Sell4})", EnPriceType.Level4);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell5Name}({factorItem.orderDetBusiness.PrdInfo.Sell5})", EnPriceType.Level5);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell6Name}({factorItem.orderDetBusiness.PrdInfo.Sell6})", EnPriceType.Level6);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell7Name}({factorItem.orderDetBusiness.PrdInfo.Sell7})", EnPriceType.Level7);
                SellPriceLevelWithValueReverse.Add($"{LocalSettingBusiness.Settings.Products.Sell8Name}({factorItem.orderDetBusiness.PrdInfo.Sell8})", EnPriceType.Level8);
                return SellPriceLevelWithValueReverse.Keys.ToList();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new List<string>();
            }
        }
        /// <summary>
        /// A label that is missing from the map, including one taken from an earlier product's
        /// list, falls back to the Level1 price instead of failing.
        /// </summary>
        public static decimal GetPriceByLevelWithValue(ProductCompactBusiness prd, string selected)
        {
            if (SellPriceLevelWithValueReverse.TryGetValue(selected, out EnPriceType en))
            {
                return prd.Sell(en);
            }
            else
            {
                return prd.Sell(EnPriceType.Level1);
            }
        }
        /// <summary>
        /// Gives the position of the type's label among the SellPriceLevel values. When two levels
        /// share a name, IndexOf returns the first one. For a type not in the map, sp stays null,
        /// so the result is -1 unless some label is null.
        /// </summary>
        public static int GetIndexPriceTypeSell(EnPriceType type)
        {
            SellPriceLevel.TryGetValue(type, out string sp);
            var list = SellPriceLevel.Values.ToList();
            return list.IndexOf(sp);
        }
    }
}
