/*
 * Holds one product row of an order. The mapping constructor copies quantity, second quantity,
 * product, price, discount, description, depot and the first visitor price from a
 * WebGardeshTafsili record, and every other value is set through properties. Many named properties
 * have a two-character alias such as A1 or C7 that reads, and where a setter exists writes, the
 * same stored value. RowSum derives the net amount from Quantity, Price and Discount. The
 * percentage properties divide by that net amount or by the gross amount, are recomputed on each
 * read, and are left out of JSON and XML output.
 */
using Newtonsoft.Json;
using System;
using System.Xml.Serialization;

namespace PacketParser.Entities
{
  [Serializable]
  public class WebOrderDetail : Serializable<WebOrderDetail>, IOrderDetail, IHasGuid
  {
    /// <summary>
    /// Scales a ratio to a percentage; the five percentage properties below use it.
    /// </summary>
    const int PercentMultiplier = 100;
    /// <summary>
    /// Leaves every property at its default, including a freshly generated Guid.
    /// </summary>
    public WebOrderDetail()
    {
    }
    public WebOrderDetail(WebGardeshTafsili item)
    {
      // Any exception here, including the type check below, is logged through WebErrorLog and not
      // rethrown, so the caller still gets an object. A rejected type leaves every field at its
      // default; a later failure keeps only the fields assigned before it.
      try
      {
        // Only the SellPrd, BuyPrd, BargashtBuyPrd and BargashtSellPrd document types are
        // accepted; the message appends the item as unindented JSON.
        if ((item.AsType != (int)DocumentDet.SellPrd) && (item.AsType != (int)DocumentDet.BuyPrd) && (item.AsType != (int)DocumentDet.BargashtBuyPrd) && (item.AsType != (int)DocumentDet.BargashtSellPrd))
          throw new ArgumentException("SanadType is Out of range" + item.ToString(Formatting.None));


        Quantity = item.QT;
        // QT2 is cast explicitly to double, so V2Qt always holds a non-null value after this
        // mapping.
        V2Qt = (double)item.QT2;
        ProductGuid = item.PrdGuid;
        Price = item.Price;
        Discount = item.Discount;
        Description = item.RowDesc;
        DepotId = item.DepotId;
        VisitorPrice1 = item.Bazaryab;
      }
      catch (Exception ex)
      {
        WebErrorLog.ErrorLogInstance.StartLog(ex);
      }

    }

    public int ProductId { get; set; }
    public string ProductName { get; set; }

    public int A1 { get => ProductId; set => ProductId = value; }

    public Guid ProductGuid { get; set; } = Guid.Empty;
    public Guid E1 { get => ProductGuid; set => ProductGuid = value; }

    double _Quantity;
    /// <summary>
    /// The raw value is stored and FixDouble is applied on each read rather than on write, so A2,
    /// RowSum and DiscountPercent all see the adjusted value.
    /// </summary>
    public Double Quantity
    {
      get => _Quantity.FixDouble();
      set => _Quantity = value;
    }
    public double A2 { get => Quantity; set => Quantity = value; }
    public decimal Price { get; set; }
    public decimal A3 { get => Price; set => Price = value; }
    public decimal Price2 { get; set; }
    public short DepotId { get; set; }
    public short A4 { get => DepotId; set => DepotId = value; }
    public string Description { get; set; }
    public string A5 { get => Description; set => Description = value; }
    public decimal Discount { get; set; }
    public decimal A6 { get => Discount; set => Discount = value; }
    public Guid VGuid { get; set; } = Guid.Empty;
    public Guid TypeGuid { get; set; } = Guid.Empty;
    public Guid DecimalGuid { get; set; } = Guid.Empty;
    /// <summary>
    /// Unlike ProductGuid, VGuid, TypeGuid and DecimalGuid, which start as Guid.Empty, each new
    /// instance gets its own random Guid.
    /// </summary>
    public Guid Guid { get; set; } = Guid.NewGuid();

    public short? VId { get; set; }
    public short? A7 { get => VId; set => VId = value; }

    /// <summary>
    /// Starts at 0 rather than null, so the getter returns null, skipping FixDouble through the
    /// null-conditional, only after null is assigned explicitly.
    /// </summary>
    double? _V2Qt = 0;
    public double? V2Qt
    {
      get => _V2Qt?.FixDouble();
      set => _V2Qt = value;
    }
    public double? A8 { get => V2Qt; set => V2Qt = value; }

    public int? TypeId { get; set; }
    public int? A9 { get => TypeId; set => TypeId = value; }

    public string Serial { get; set; }
    public string B1 { get => Serial; set => Serial = value; }

    public decimal VisitorPrice1 { get; set; }
    public decimal B2 { get => VisitorPrice1; set => VisitorPrice1 = value; }


    public decimal VisitorPrice2 { get; set; }
    public decimal B3 { get => VisitorPrice2; set => VisitorPrice2 = value; }

    public decimal VisitorPrice3 { get; set; }
    public decimal B4 { get => VisitorPrice3; set => VisitorPrice3 = value; }

    public decimal VisitorPrice4 { get; set; }
    public decimal B5 { get => VisitorPrice4; set => VisitorPrice4 = value; }

    public decimal TotalVisitorPrice { get; }
    public decimal B6 { get => TotalVisitorPrice; }

    public decimal TotalHazinePrice { get; set; }
    public decimal Tax { get; set; }
    public decimal B7 { get => Tax; set => Tax = value; }
    public decimal Avarez { get; set; }
    public decimal B8 { get => Avarez; set => Avarez = value; }
    public decimal RowSum
    {
      get
      {
        // Quantity times price is rounded to whole units before the discount is subtracted. Price
        // is kept in decimal, so its precision is preserved. Math.Round uses banker's
        // rounding: 2.5 × 1 rounds to 2. Example: 2.5 × 1000 = 2500, discount 100, giving 2400.
        // The result can be negative when the discount exceeds the gross amount.
        return Math.Round((decimal)this.Quantity * this.Price, 0) - this.Discount;
      }
    }
    public decimal B9 { get => RowSum; }
    public decimal V2Price { get; set; }
    public decimal C1 { get => V2Price; set => V2Price = value; }

    public decimal Hazine1Price { get; set; }
    public decimal C2 { get => Hazine1Price; set => Hazine1Price = value; }
    public decimal Hazine2Price { get; set; }
    public decimal C3 { get => Hazine2Price; set => Hazine2Price = value; }
    public decimal Hazine3Price { get; set; }
    public decimal C4 { get => Hazine3Price; set => Hazine3Price = value; }
    public decimal Hazine4Price { get; set; }
    public decimal C5 { get => Hazine4Price; set => Hazine4Price = value; }
    public decimal Hazine5Price { get; set; }
    public decimal C6 { get => Hazine5Price; set => Hazine5Price = value; }

    public short DecimalId { get; set; }
    public short C7 { get => DecimalId; set => DecimalId = value; }

    public double DecimalQt { get; set; }
    public double C8 { get => DecimalQt; set => DecimalQt = value; }

    public decimal DecimalPrice { get; set; }
    public decimal C9 { get => DecimalPrice; set => DecimalPrice = value; }

    public string DecimalName { get; }
    public string D1 { get => DecimalName; }

    public decimal DecimalSum { get; }
    public decimal D2 { get => DecimalSum; }

    public EnPriceType PriceType { get; set; }
    public Guid DepotGuid { get; set; }
    public Guid D4 { get => DepotGuid; set => DepotGuid = value; }

    /// <summary>
    /// Discount as a percentage of the unrounded gross Quantity × Price, rounded to three decimals
    /// before the cast to float. A gross of zero or less returns 0 instead of dividing by zero.
    /// Example: a discount of 100 on 2.5 × 1000 gives 100 / 2500 × 100 = 4.
    /// </summary>
    [JsonIgnore, XmlIgnore]
    public float DiscountPercent
    {
      get
      {
        if ((decimal)Quantity * Price <= 0) return 0;
        return (float)Math.Round(Discount / ((decimal)Quantity * Price) * PercentMultiplier, 3);
      }
    }
    /// <summary>
    /// VisitorPrice1 as a percentage of the net RowSum, not the gross; the other three visitor
    /// percentages follow the same pattern. A RowSum of zero or less, for example when the discount
    /// reaches the gross, returns 0. Example: 60 on a RowSum of 2400 gives 2.5.
    /// </summary>
    [JsonIgnore, XmlIgnore]
    public float VisitorPrice1Percent
    {
      get
      {
        if (RowSum <= 0) return 0;
        return (float)Math.Round(VisitorPrice1 / RowSum * PercentMultiplier, 3);
      }
    }
    [JsonIgnore, XmlIgnore]
    public float VisitorPrice2Percent
    {
      get
      {
        if (RowSum <= 0) return 0;
        return (float)Math.Round(VisitorPrice2 / RowSum * PercentMultiplier, 3);
      }
    }
    [JsonIgnore, XmlIgnore]
    public float VisitorPrice3Percent
    {
      get
      {
        if (RowSum <= 0) return 0;
        return (float)Math.Round(VisitorPrice3 / RowSum * PercentMultiplier, 3);
      }
    }
    [JsonIgnore, XmlIgnore]
    public float VisitorPrice4Percent
    {
      get
      {
        if (RowSum <= 0) return 0;
        return (float)Math.Round(VisitorPrice4 / RowSum * PercentMultiplier, 3);
      }
    }

    public DateTime Modified { get; set; }
    public EntityChangeSt OrderDetState { get; set; }
  }
}
