/*
 * Copies product data field by field between three product shapes: the business type, the web
 * entity type, and a compact business type. Each Map overload takes a source and an optional
 * destination. It creates the destination when none is given, assigns each property directly, and
 * returns it. Each MapList overload passes a whole sequence to MapperUtilities.MapList, with this
 * mapper as the converter for each item. The mapper keeps no state between calls, so the single
 * shared Instance can serve every caller.
 */
using System;
using System.Collections.Generic;
using PacketParser.Mapping;
using PacketParser.Entities;
using EntityCache.Business;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// One class implements five IItemMapper pairings, so a single object can be passed to
    /// MapperUtilities.MapList for any of them; the generic arguments at the call site decide which
    /// Map overload runs. ProductBusiness maps to WebProduct, back from it, and onto itself with
    /// one identical property list, while both compact pairings copy only a shorter subset. A
    /// property added to the full shapes has to be added to all three full overloads, or a round
    /// trip through the web type will not carry it.
    /// </summary>
    public class ProductMapper : IItemMapper<ProductBusiness, WebProduct>, IItemMapper<ProductBusiness, ProductBusiness>, IItemMapper<WebProduct, ProductBusiness>,
        IItemMapper<ProductBusiness, ProductCompactBusiness>, IItemMapper<ProductCompactBusiness, ProductCompactBusiness>

       
    {
        /// <summary>
        /// Fills a WebProduct from a ProductBusiness. When a destination is supplied, its
        /// properties are overwritten in place and that same instance is returned, so callers can
        /// refresh an existing object; when it is null a new WebProduct is created. Any destination
        /// property not assigned below keeps the value it already had.
        /// </summary>
        public WebProduct Map(ProductBusiness source, WebProduct destination = null)
        {
            try
            {
                // A null source yields null even when a destination was passed. The caller's
                // object is left untouched and is not the result: Map(null, existingWeb) returns
                // null and existingWeb keeps its old values.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // The ?? reuses a caller-supplied object, so a new WebProduct is allocated only
                // when destination is null.
                destination = destination ?? new WebProduct();


                // Every value is assigned as-is, with no conversion or validation, so each pair of
                // property types must stay assignable; a type change on either side shows up here
                // as a compile error.
                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.DiscountPercent = source.DiscountPercent;
                destination.IdProduct = source.IdProduct;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Sell1 = source.Sell1;
                destination.Sell1Qt = source.Sell1Qt;
                destination.Sell2 = source.Sell2;
                destination.Sell2Qt = source.Sell2Qt;
                destination.Sell3 = source.Sell3;
                destination.Sell3Qt = source.Sell3Qt;
                destination.Sell4 = source.Sell4;
                destination.Sell4Qt = source.Sell4Qt;
                destination.Sell5 = source.Sell5;
                destination.Sell5Qt = source.Sell5Qt;

                destination.Sell6 = source.Sell6;
                destination.Sell6Qt = source.Sell6Qt;
                destination.Sell7 = source.Sell7;
                destination.Sell7Qt = source.Sell7Qt;
                destination.Sell8 = source.Sell8;
                destination.Sell8Qt = source.Sell8Qt;

                destination.V2Guid = source.V2Guid;
                destination.V3Guid = source.V3Guid;
                destination.V4Guid = source.V4Guid;

                destination.V2Name = source.V2Name;
                destination.V2Qt = source.V2Qt;
                destination.VahedName = source.VahedName;
                destination.Weight = source.Weight;
                destination.GuidGroup = source.GuidGroup;
                destination.GuidVahed = source.GuidVahed;
                destination.Amount = source.Amount;
                destination.AutoSellSt = source.AutoSellSt;
                destination.BPercent1 = source.BPercent1;
                destination.BPercent2 = source.BPercent2;
                destination.BPercent3 = source.BPercent3;
                destination.BPercent4 = source.BPercent4;
                destination.Buy1 = source.Buy1;
                destination.Buy2 = source.Buy2;
                destination.Buy3 = source.Buy3;
                destination.BuyLast = source.BuyLast;
                destination.CreateDate = source.CreateDate;
                destination.FullContent = source.FullContent;
                destination.GroupName = source.GroupName;
                destination.Height = source.Height;
                destination.IsTax = source.IsTax;
                destination.TypeGuid = source.TypeGuid;
                destination.IsSerial = source.IsSerial;
                destination.IsShenas = source.IsShenas;
                destination.KardexPrice = source.KardexPrice;
                destination.Keywords = source.Keywords;
                destination.MetaDesc = source.MetaDesc;
                destination.Mojodi = source.Mojodi;
                destination.OtherPics = source.OtherPics;
                destination.QuickText = source.QuickText;
                destination.ScaleSt = source.ScaleSt;
                destination.Score = source.Score;
                destination.SellKasr1 = source.SellKasr1;
                destination.SellKasr2 = source.SellKasr2;
                destination.SellKasr3 = source.SellKasr3;
                destination.SellKasr4 = source.SellKasr4;
                destination.SellKasr5 = source.SellKasr5;
                destination.SellKasr6 = source.SellKasr6;
                destination.SellKasr7 = source.SellKasr7;
                destination.SellKasr8 = source.SellKasr8;
                destination.SellSood1 = source.SellSood1;
                destination.SellSood2 = source.SellSood2;
                destination.SellSood3 = source.SellSood3;
                destination.SellSood4 = source.SellSood4;
                destination.SellSood5 = source.SellSood5;
                destination.SellSood6 = source.SellSood6;
                destination.SellSood7 = source.SellSood7;
                destination.SellSood8 = source.SellSood8;
                destination.T1 = source.T1;
                destination.T2 = source.T2;
                destination.T3 = source.T3;
                destination.T4 = source.T4;
                destination.T5 = source.T5;
                destination.T6 = source.T6;
                destination.T7 = source.T7;
                destination.T8 = source.T8;
                destination.V3Name = source.V3Name;
                destination.V3Qt = source.V3Qt;
                destination.V4Name = source.V4Name;
                destination.V4Qt = source.V4Qt;
                destination.Width = source.Width;
                destination.OrderPoint = source.OrderPoint;

                destination.Tags = source.Tags;
                destination.ServerStatus = source.ServerStatus;


                // The delivery fields and the rest of the list are copied the same way; the same
                // set, in the same order, appears in the other two full-size overloads.
                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage= source.DeliveryShortMessage;
                

                destination.HostRefrenced = source.HostRefrenced;

                destination.ImageListData = source.ImageListData;

            }
            catch (Exception ex)
            {
              // An exception thrown by any getter or setter above is logged through WebErrorLog
              // and not rethrown. The method then returns the destination holding only the
              // properties assigned before the failure.
              WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            // Reached both after a complete copy and after a logged failure; a null result here
            // means only a null source.
            return destination;
        }

        /// <summary>
        /// Converts a sequence of ProductBusiness to WebProduct by passing this mapper to
        /// MapperUtilities.MapList. The element types select the IItemMapper&lt;ProductBusiness,
        /// WebProduct&gt; pairing, so each item goes through the overload above. MapperUtilities
        /// decides how null input or an existing destination list is treated.
        /// </summary>
        public List<WebProduct> MapList(IEnumerable<ProductBusiness> source, List<WebProduct> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Copies one ProductBusiness onto another, or into a new one when destination is null,
        /// using the same property list as the web mapping. Passing the same object as source and
        /// destination assigns each property its own value and returns that object.
        /// </summary>
        public ProductBusiness Map(ProductBusiness source, ProductBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // Same rule as the web mapping: reuse the supplied object, allocate only when it
                // is null.
                destination = destination ?? new ProductBusiness();


                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.DiscountPercent = source.DiscountPercent;
                destination.IdProduct = source.IdProduct;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Sell1 = source.Sell1;
                destination.Sell1Qt = source.Sell1Qt;
                destination.Sell2 = source.Sell2;
                destination.Sell2Qt = source.Sell2Qt;
                destination.Sell3 = source.Sell3;
                destination.Sell3Qt = source.Sell3Qt;
                destination.Sell4 = source.Sell4;
                destination.Sell4Qt = source.Sell4Qt;
                destination.Sell5 = source.Sell5;
                destination.Sell5Qt = source.Sell5Qt;

                destination.Sell6 = source.Sell6;
                destination.Sell6Qt = source.Sell6Qt;
                destination.Sell7 = source.Sell7;
                destination.Sell7Qt = source.Sell7Qt;
                destination.Sell8 = source.Sell8;
                destination.Sell8Qt = source.Sell8Qt;

                destination.V2Guid = source.V2Guid;
                destination.V3Guid = source.V3Guid;
                destination.V4Guid = source.V4Guid;

                destination.V2Name = source.V2Name;
                destination.V2Qt = source.V2Qt;
                destination.VahedName = source.VahedName;
                destination.Weight = source.Weight;
                destination.GuidGroup = source.GuidGroup;
                destination.GuidVahed = source.GuidVahed;
                destination.Amount = source.Amount;
                destination.AutoSellSt = source.AutoSellSt;
                destination.BPercent1 = source.BPercent1;
                destination.BPercent2 = source.BPercent2;
                destination.BPercent3 = source.BPercent3;
                destination.BPercent4 = source.BPercent4;
                destination.Buy1 = source.Buy1;
                destination.Buy2 = source.Buy2;
                destination.Buy3 = source.Buy3;
                destination.BuyLast = source.BuyLast;
                destination.CreateDate = source.CreateDate;
                destination.FullContent = source.FullContent;
                destination.GroupName = source.GroupName;
                destination.Height = source.Height;
                destination.IsTax = source.IsTax;
                destination.TypeGuid = source.TypeGuid;
                destination.IsSerial = source.IsSerial;
                destination.IsShenas = source.IsShenas;
                destination.KardexPrice = source.KardexPrice;
                destination.Keywords = source.Keywords;
                destination.MetaDesc = source.MetaDesc;
                destination.Mojodi = source.Mojodi;
                destination.OtherPics = source.OtherPics;
                destination.QuickText = source.QuickText;
                destination.ScaleSt = source.ScaleSt;
                destination.Score = source.Score;
                destination.SellKasr1 = source.SellKasr1;
                destination.SellKasr2 = source.SellKasr2;
                destination.SellKasr3 = source.SellKasr3;
                destination.SellKasr4 = source.SellKasr4;
                destination.SellKasr5 = source.SellKasr5;
                destination.SellKasr6 = source.SellKasr6;
                destination.SellKasr7 = source.SellKasr7;
                destination.SellKasr8 = source.SellKasr8;
                destination.SellSood1 = source.SellSood1;
                destination.SellSood2 = source.SellSood2;
                destination.SellSood3 = source.SellSood3;
                destination.SellSood4 = source.SellSood4;
                destination.SellSood5 = source.SellSood5;
                destination.SellSood6 = source.SellSood6;
                destination.SellSood7 = source.SellSood7;
                destination.SellSood8 = source.SellSood8;
                destination.T1 = source.T1;
                destination.T2 = source.T2;
                destination.T3 = source.T3;
                destination.T4 = source.T4;
                destination.T5 = source.T5;
                destination.T6 = source.T6;
                destination.T7 = source.T7;
                destination.T8 = source.T8;
                destination.V3Name = source.V3Name;
                destination.V3Qt = source.V3Qt;
                destination.V4Name = source.V4Name;
                destination.V4Qt = source.V4Qt;
                destination.Width = source.Width;
                destination.OrderPoint = source.OrderPoint;

                destination.Tags = source.Tags;
                destination.ServerStatus = source.ServerStatus;


                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage= source.DeliveryShortMessage;
                

                destination.HostRefrenced = source.HostRefrenced;

                destination.ImageListData = source.ImageListData;

            }
            catch (Exception ex)
            {
                // Failures are logged and not rethrown, just as in the web mapping, so a partly
                // filled copy can be returned.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// The reverse of the first overload: fills a ProductBusiness from a WebProduct with the
        /// same properties. Mapping a business object to the web type and back through these two
        /// overloads carries every listed property over, as long as each property keeps what it is
        /// given.
        /// </summary>
        public ProductBusiness Map(WebProduct source, ProductBusiness destination = null)
        {
            try
            {
                // As in the other overloads, a null web entity gives a null result, whatever
                // destination was passed.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A supplied destination is overwritten in place; properties not in the list keep
                // their earlier values.
                destination = destination ?? new ProductBusiness();


                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.DiscountPercent = source.DiscountPercent;
                destination.IdProduct = source.IdProduct;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Sell1 = source.Sell1;
                destination.Sell1Qt = source.Sell1Qt;
                destination.Sell2 = source.Sell2;
                destination.Sell2Qt = source.Sell2Qt;
                destination.Sell3 = source.Sell3;
                destination.Sell3Qt = source.Sell3Qt;
                destination.Sell4 = source.Sell4;
                destination.Sell4Qt = source.Sell4Qt;
                destination.Sell5 = source.Sell5;
                destination.Sell5Qt = source.Sell5Qt;

                destination.Sell6 = source.Sell6;
                destination.Sell6Qt = source.Sell6Qt;
                destination.Sell7 = source.Sell7;
                destination.Sell7Qt = source.Sell7Qt;
                destination.Sell8 = source.Sell8;
                destination.Sell8Qt = source.Sell8Qt;

                destination.V2Guid = source.V2Guid;
                destination.V3Guid = source.V3Guid;
                destination.V4Guid = source.V4Guid;

                destination.V2Name = source.V2Name;
                destination.V2Qt = source.V2Qt;
                destination.VahedName = source.VahedName;
                destination.Weight = source.Weight;
                destination.GuidGroup = source.GuidGroup;
                destination.GuidVahed = source.GuidVahed;
                destination.Amount = source.Amount;
                destination.AutoSellSt = source.AutoSellSt;
                destination.BPercent1 = source.BPercent1;
                destination.BPercent2 = source.BPercent2;
                destination.BPercent3 = source.BPercent3;
                destination.BPercent4 = source.BPercent4;
                destination.Buy1 = source.Buy1;
                destination.Buy2 = source.Buy2;
                destination.Buy3 = source.Buy3;
                destination.BuyLast = source.BuyLast;
                destination.CreateDate = source.CreateDate;
                destination.FullContent = source.FullContent;
                destination.GroupName = source.GroupName;
                destination.Height = source.Height;
                destination.IsTax = source.IsTax;
                destination.TypeGuid = source.TypeGuid;
                destination.IsSerial = source.IsSerial;
                destination.IsShenas = source.IsShenas;
                destination.KardexPrice = source.KardexPrice;
                destination.Keywords = source.Keywords;
                destination.MetaDesc = source.MetaDesc;
                destination.Mojodi = source.Mojodi;
                destination.OtherPics = source.OtherPics;
                destination.QuickText = source.QuickText;
                destination.ScaleSt = source.ScaleSt;
                destination.Score = source.Score;
                destination.SellKasr1 = source.SellKasr1;
                destination.SellKasr2 = source.SellKasr2;
                destination.SellKasr3 = source.SellKasr3;
                destination.SellKasr4 = source.SellKasr4;
                destination.SellKasr5 = source.SellKasr5;
                destination.SellKasr6 = source.SellKasr6;
                destination.SellKasr7 = source.SellKasr7;
                destination.SellKasr8 = source.SellKasr8;
                destination.SellSood1 = source.SellSood1;
                destination.SellSood2 = source.SellSood2;
                destination.SellSood3 = source.SellSood3;
                destination.SellSood4 = source.SellSood4;
                destination.SellSood5 = source.SellSood5;
                destination.SellSood6 = source.SellSood6;
                destination.SellSood7 = source.SellSood7;
                destination.SellSood8 = source.SellSood8;
                destination.T1 = source.T1;
                destination.T2 = source.T2;
                destination.T3 = source.T3;
                destination.T4 = source.T4;
                destination.T5 = source.T5;
                destination.T6 = source.T6;
                destination.T7 = source.T7;
                destination.T8 = source.T8;
                destination.V3Name = source.V3Name;
                destination.V3Qt = source.V3Qt;
                destination.V4Name = source.V4Name;
                destination.V4Qt = source.V4Qt;
                destination.Width = source.Width;
                destination.OrderPoint = source.OrderPoint;

                destination.Tags = source.Tags;
                destination.ServerStatus = source.ServerStatus;


                destination.DeliveryDate = source.DeliveryDate;
                destination.DeliveryId = source.DeliveryId;
                destination.DeliveryMessage = source.DeliveryMessage;
                destination.DeliveryShortMessage= source.DeliveryShortMessage;
               

                destination.HostRefrenced = source.HostRefrenced;

                destination.ImageListData = source.ImageListData;

            }
            catch (Exception ex)
            {
                // A logged exception leaves the business object with only the properties set
                // before it.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;
        }

        /// <summary>
        /// Projects a full ProductBusiness into the compact type. Only a subset is copied: the
        /// identity and status fields, the eight Sell/SellQt price tiers, the V2 unit fields, the
        /// group and unit Guids, Amount, BuyLast, IsTax, TypeGuid, OrderPoint, Tags and
        /// ImageListData. Among the properties left out are the V3 and V4 unit fields, Width,
        /// Height and Weight, Buy1 to Buy3, the BPercent, SellKasr, SellSood and T1 to T8 series,
        /// and the delivery, content and server fields.
        /// </summary>
        public ProductCompactBusiness Map(ProductBusiness source, ProductCompactBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A reused destination keeps its own values for every property outside this
                // subset.
                destination = destination ?? new ProductCompactBusiness();


                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.DiscountPercent = source.DiscountPercent;
                destination.IdProduct = source.IdProduct;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Sell1 = source.Sell1;
                destination.Sell1Qt = source.Sell1Qt;
                destination.Sell2 = source.Sell2;
                destination.Sell2Qt = source.Sell2Qt;
                destination.Sell3 = source.Sell3;
                destination.Sell3Qt = source.Sell3Qt;
                destination.Sell4 = source.Sell4;
                destination.Sell4Qt = source.Sell4Qt;
                destination.Sell5 = source.Sell5;
                destination.Sell5Qt = source.Sell5Qt;

                destination.Sell6 = source.Sell6;
                destination.Sell6Qt = source.Sell6Qt;
                destination.Sell7 = source.Sell7;
                destination.Sell7Qt = source.Sell7Qt;
                destination.Sell8 = source.Sell8;
                destination.Sell8Qt = source.Sell8Qt;

                // Only the second unit's Guid, name and quantity are copied; the V3 and V4 fields
                // of the full type have no counterpart here.
                destination.V2Guid = source.V2Guid;

                destination.V2Name = source.V2Name;
                destination.V2Qt = source.V2Qt;
                destination.VahedName = source.VahedName;
                destination.GuidGroup = source.GuidGroup;
                destination.GuidVahed = source.GuidVahed;
                destination.Amount = source.Amount;
                destination.BuyLast = source.BuyLast;
                destination.IsTax = source.IsTax;
                destination.TypeGuid = source.TypeGuid;


                destination.OrderPoint = source.OrderPoint;
                destination.Tags = source.Tags;

                destination.ImageListData = source.ImageListData;

            }
            catch (Exception ex)
            {
                // Logged and not rethrown, like the other overloads; the compact result may be
                // partly filled.
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;

        }

        /// <summary>
        /// Copies compact to compact with exactly the subset of the projection above. A compact
        /// object built by that overload can therefore be cloned or refreshed without losing any
        /// property it received.
        /// </summary>
        public ProductCompactBusiness Map(ProductCompactBusiness source, ProductCompactBusiness destination = null)
        {
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ProductCompactBusiness();


                destination.Guid = source.Guid;
                destination.Modified = source.Modified;
                destination.Special = source.Special;
                destination.Status = source.Status;
                destination.Code = source.Code;
                destination.Description = source.Description;
                destination.DiscountPercent = source.DiscountPercent;
                destination.IdProduct = source.IdProduct;
                destination.Name = source.Name;
                destination.Pic = source.Pic;
                destination.Sell1 = source.Sell1;
                destination.Sell1Qt = source.Sell1Qt;
                destination.Sell2 = source.Sell2;
                destination.Sell2Qt = source.Sell2Qt;
                destination.Sell3 = source.Sell3;
                destination.Sell3Qt = source.Sell3Qt;
                destination.Sell4 = source.Sell4;
                destination.Sell4Qt = source.Sell4Qt;
                destination.Sell5 = source.Sell5;
                destination.Sell5Qt = source.Sell5Qt;

                destination.Sell6 = source.Sell6;
                destination.Sell6Qt = source.Sell6Qt;
                destination.Sell7 = source.Sell7;
                destination.Sell7Qt = source.Sell7Qt;
                destination.Sell8 = source.Sell8;
                destination.Sell8Qt = source.Sell8Qt;

                destination.V2Guid = source.V2Guid;

                destination.V2Name = source.V2Name;
                destination.V2Qt = source.V2Qt;
                destination.VahedName = source.VahedName;
                destination.GuidGroup = source.GuidGroup;
                destination.GuidVahed = source.GuidVahed;
                destination.Amount = source.Amount;
                destination.BuyLast = source.BuyLast;
                destination.IsTax = source.IsTax;
                destination.TypeGuid = source.TypeGuid;


                destination.OrderPoint = source.OrderPoint;
                destination.Tags = source.Tags;

                destination.ImageListData = source.ImageListData;

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return destination;

        }

        /// <summary>
        /// Batch form of the projection: each ProductBusiness becomes a ProductCompactBusiness
        /// through the subset mapping, with the per-item rules for null and reuse as above.
        /// </summary>
        public List<ProductCompactBusiness> MapList(IEnumerable<ProductBusiness> source, List<ProductCompactBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Batch form of the web-to-business mapping; the element types select
        /// IItemMapper&lt;WebProduct, ProductBusiness&gt;.
        /// </summary>
        public List<ProductBusiness> MapList(IEnumerable<WebProduct> source, List<ProductBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Created once, when the class is first used; the private setter keeps code outside this
        /// class from replacing it. Sharing it works because ProductMapper holds no fields, so each
        /// call touches only the objects passed to it.
        /// </summary>
        public static ProductMapper Instance { get; private set; } = new ProductMapper();

        /// <summary>
        /// Batch compact-to-compact copy; each item goes through the compact clone overload.
        /// </summary>
        public List<ProductCompactBusiness> MapList(IEnumerable<ProductCompactBusiness> source, List<ProductCompactBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

         /// <summary>
         /// Batch business-to-business copy; each item goes through the full ProductBusiness clone
         /// overload.
         /// </summary>
         public List<ProductBusiness> MapList(IEnumerable<ProductBusiness> source, List<ProductBusiness> destination = null)
        {
            return MapperUtilities.MapList(source, this, destination);
        }

    }
}
