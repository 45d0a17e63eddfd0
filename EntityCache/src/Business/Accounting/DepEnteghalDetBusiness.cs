/*
 * Holds one detail row of a DepEnteghal record, tied to its header by MasterGuid, which the
 * header's add helpers and SaveAsync assign. Stored fields go to JSON, while the JsonIgnore
 * properties are looked up again on every read: depot names through DepotBusiness.GetAsync run
 * synchronously under AsyncContext.Run, and product data through ProductCompactBusiness.Get.
 */
using Nito.AsyncEx;
using PacketParser;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using PacketParser.Entities.Interfaces.Accounting;
using System;

namespace EntityCache.Business.Accounting
{
    public class DepEnteghalDetBusiness : Serializable<DepEnteghalDetBusiness>,
        IDepEnteghalDet, IHasGuid
    {
        public Guid MasterGuid { get; set; }

        /// <summary>
        /// انبار مبدا
        /// </summary>
        public Guid DptGuidSrc { get; set; }

        /// <summary>
        /// Null when DepotBusiness finds no depot for DptGuidSrc; each read blocks the caller until
        /// the lookup completes, and DptDstName does the same for DptGuidDst.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DptSrcName
        {
            get
            {
                return AsyncContext.Run(async () =>
                {
                    return (await DepotBusiness.GetAsync(DptGuidSrc))?.Name;
                });
            }
        }

        /// <summary>
        /// انبار مقصد
        /// </summary>
        public Guid DptGuidDst { get; set; }

        [Newtonsoft.Json.JsonIgnore]
        public string DptDstName
        {
            get
            {
                return AsyncContext.Run(async () =>
                {
                    return (await DepotBusiness.GetAsync(DptGuidDst))?.Name;
                });
            }
        }

        public Guid PrdGuid { get; set; }

        public double Quantity { get; set; }

        public Guid VahedGuid { get; set; }

        public string Description { get; set; }

        public string Serial { get; set; }
        public Decimal Price { get; set; }

        public double V2Qt { get; set; }

        public Guid TypeGuid { get; set; }
        [Newtonsoft.Json.JsonIgnore]
        public string TypeName
        {
            get
            {
                // Returns an empty string whatever TypeGuid holds.
                return "";
            }
        }

        /// <summary>
        /// Fetched anew on every read, so prdCode and prdName each trigger their own lookup.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public ProductCompactBusiness PrdInfo
        {
            get
            {
                return ProductCompactBusiness.Get(PrdGuid, null, null);
            }
        }

        /// <summary>
        /// Falls back to 0 when no product is found, while prdName falls back to null.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public long prdCode
        {
            get
            {
                return PrdInfo?.Code ?? 0;
            }
        }

        [Newtonsoft.Json.JsonIgnore]
        public string prdName
        {
            get
            {
                return PrdInfo?.Name;
            }
        }

        /// <summary>
        /// Built from Modified, so it changes whenever the header's SaveAsync re-stamps the row
        /// with the current time.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DateSh
        {
            get
            {
                return Calendar.MiladiToShamsi(Modified);
            }
        }

        /// <summary>
        /// Each new row gets its own random Guid; the header's add helpers replace it only when it
        /// has been set to Guid.Empty.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        public DateTime Modified { get; set; } = DateTime.Now;
        public decimal V2Price { get; set; }
    }
}
