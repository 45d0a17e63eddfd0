/*
 * Keeps per-user product search and price-level options. Each option is stored in a descriptively
 * named property and mirrored by a short alias whose getter and setter forward to it, so both
 * names read and write one value. Three dictionaries excluded from XML act as in-memory caches.
 * GetLastVahedGUId and SetLastVahedGUId reach the last-Vahed cache through GenerateKey, wrap each
 * call in a PerfMonitor and log failures through WebErrorLog.
 */
using System.Xml.Serialization;
using PacketParser.Entities;
using System.ComponentModel;
using System;
using System.Collections.Concurrent;

using PacketParser.Settings.Accounting.UserSettings.Model;
#nullable disable
namespace PacketParser.Settings.Accounting.UserSettings
{
    public class UserProductSettings
    {
        /// <summary>
        /// جستجو کالا بر اساس نام
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool A0 { get { return SrchByName; } set { SrchByName = value; } }
        /// <summary>
        /// Because A0 carries DefaultValue(true), XmlSerializer omits A0 when it is true.
        /// SrchByName has no such attribute and is written too, so on load both names set the same
        /// value.
        /// </summary>
        public bool SrchByName { get; set; } = true;

        /// <summary>
        /// جستجو کالا بر اساس کد کالا
        /// </summary>
        [DefaultValueAttribute(true)]
        public bool A1 { get { return SrchByCode; } set { SrchByCode = value; } }
        public bool SrchByCode { get; set; } = true;

        /// <summary>
        /// جستجو کالا بر اساس توضیحات کالا
        /// </summary>
        public bool A2 { get { return SrchByDescription; } set { SrchByDescription = value; } }
        public bool SrchByDescription { get; set; }

        public bool A3 { get { return SrchByTechnical1; } set { SrchByTechnical1 = value; } }
        public bool SrchByTechnical1 { get; set; }

        public bool A4 { get { return SrchByTechnical2; } set { SrchByTechnical2 = value; } }
        public bool SrchByTechnical2 { get; set; }

        public bool A5 { get { return SrchByTechnical3; } set { SrchByTechnical3 = value; } }
        public bool SrchByTechnical3 { get; set; }

        public bool A6 { get { return SrchByTechnical4; } set { SrchByTechnical4 = value; } }
        public bool SrchByTechnical4 { get; set; }

        public bool A7 { get { return SrchByTechnical5; } set { SrchByTechnical5 = value; } }
        public bool SrchByTechnical5 { get; set; }

        public bool A8 { get { return SrchByTechnical6; } set { SrchByTechnical6 = value; } }
        public bool SrchByTechnical6 { get; set; }

        public bool A9 { get { return SrchByTechnical7; } set { SrchByTechnical7 = value; } }
        public bool SrchByTechnical7 { get; set; }

        public bool B1 { get { return SrchByTechnical8; } set { SrchByTechnical8 = value; } }
        public bool SrchByTechnical8 { get; set; }

        /// <summary>
        /// ProductSort has no initializer, so it starts at the enum's zero value. The DefaultValue
        /// on B2 only affects whether B2 is written.
        /// </summary>
        public ProductSort ProductSort { get; set; }
        [DefaultValueAttribute(ProductSort.Name)]
        public ProductSort B2 { get { return ProductSort; } set { ProductSort = value; } }

        /// <summary>
        /// B3 through C0 alias PriceLevel1 through PriceLevel8. All of these flags start false.
        /// </summary>
        public bool B3 { get { return PriceLevel1; } set { PriceLevel1 = value; } }
        public bool PriceLevel1 { get; set; }

        public bool B4 { get { return PriceLevel2; } set { PriceLevel2 = value; } }
        public bool PriceLevel2 { get; set; }

        public bool B5 { get { return PriceLevel3; } set { PriceLevel3 = value; } }
        public bool PriceLevel3 { get; set; }

        public bool B6 { get { return PriceLevel4; } set { PriceLevel4 = value; } }
        public bool PriceLevel4 { get; set; }

        public bool B7 { get { return PriceLevel5; } set { PriceLevel5 = value; } }
        public bool PriceLevel5 { get; set; }

        public bool B8 { get { return PriceLevel6; } set { PriceLevel6 = value; } }
        public bool PriceLevel6 { get; set; }

        public bool B9 { get { return PriceLevel7; } set { PriceLevel7 = value; } }
        public bool PriceLevel7 { get; set; }

        public bool C0 { get { return PriceLevel8; } set { PriceLevel8 = value; } }
        public bool PriceLevel8 { get; set; }
 
        public ProductSearchOption ProductSearchOption { get; set; }
        public SearchLocation ProductSearchLocation { get; set; }


		/// <summary>
		/// The key is the Guid's default 36-character hyphenated text followed by the numeric
		/// Document value. The fixed Guid length keeps keys apart without a separator, so type 2
		/// and type 12 give keys ending in "2" and "12".
		/// </summary>
		string GenerateKey(Guid ProductsGuid, Document Type)
		{
			return string.Format("{0}{1}", ProductsGuid, (short)Type);
		}

		/// <summary>
		/// Returns Guid.Empty both when no entry exists and when the lookup throws. Callers cannot
		/// tell these cases apart.
		/// </summary>
		public Guid GetLastVahedGUId(Guid ProductsGuid, Document Type)
		{
			// The monitor is created before the try and disposed in finally, so it ends on every
			// path, including the catch.
			PerfMonitor perfMonitor = new PerfMonitor("GetLastVahedGUId", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Settings\\Accounting\\UserSettings\\UserProductSettings.cs");
			try
			{
				var Key = GenerateKey(ProductsGuid, Type);
				Guid Data;
				if (LastVahedPrdGuidDic.TryGetValue(Key, out Data))
				{
					return Data;
				}
				else
					return Guid.Empty;
			}
			catch (Exception ex)
			{
				// The error is logged, and Guid.Empty is returned instead of rethrowing.
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "GetLastVahedGUId", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Settings\\Accounting\\UserSettings\\UserProductSettings.cs", 73);
				return Guid.Empty;
			}
            finally
            {
                perfMonitor.Dispose();
            }
		}

		/// <summary>
		/// Stores VaheGuid as the last Vahed for this product and document type. A stored
		/// Guid.Empty later reads back exactly as if nothing were cached.
		/// </summary>
		public void SetLastVahedGUId(Guid ProductsGuid, Document Type, Guid VaheGuid)
		{
			PerfMonitor perfMonitor = new PerfMonitor("SetLastVahedGUId", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Settings\\Accounting\\UserSettings\\UserProductSettings.cs");
			try
			{
				var Key = GenerateKey(ProductsGuid, Type);
				Guid data;
				// TryRemove clears any earlier value first, because TryAdd never overwrites an
				// existing key.
				LastVahedPrdGuidDic.TryRemove(Key, out data);
				LastVahedPrdGuidDic.TryAdd(Key, VaheGuid);
			}
			catch (Exception ex)
			{
				// Failures are logged and swallowed, so the caller gets no signal that the value
				// was not stored.
				PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, "", "SetLastVahedGUId", "D:\\Projects\\IXRIVAN\\WebService_Team\\WebService\\SharedPacketParser\\Settings\\Accounting\\UserSettings\\UserProductSettings.cs", 90);
			}
            finally
            {
                perfMonitor.Dispose();
            }
		}

		/// <summary>
		/// XmlIgnore keeps these public fields out of the XML. After deserialization, the
		/// initializers give each field a new empty dictionary.
		/// </summary>
		[XmlIgnore]
		public ConcurrentDictionary<Guid, ProductSetSellPrices> SellPricesDic = new ConcurrentDictionary<Guid, ProductSetSellPrices>();

		[XmlIgnore]
		public ConcurrentDictionary<Guid, ProductSetSellPricesIncrease> SellPricesIncreaseDic = new ConcurrentDictionary<Guid, ProductSetSellPricesIncrease>();

		[XmlIgnore]
		public ConcurrentDictionary<string, Guid> LastVahedPrdGuidDic = new ConcurrentDictionary<string, Guid>();
	}
}
