/*
 * Holds one service row of an order. The mapping constructor copies quantity, service, price and
 * description from a WebGardeshTafsili record of type SellService, and every other value is set
 * through properties. Unlike the product row, a wrong type throws straight to the caller.
 */
using Newtonsoft.Json;
using PacketParser.Entities;
using System;

namespace PacketParser.Entities
{
  [Serializable]
  public class WebOrderService : Serializable<WebOrderService>, IOrderService, IHasGuid
  {
    public WebOrderService(WebGardeshTafsili item)
    {
      if (item.AsType != (int)DocumentDet.SellService) { throw new ArgumentException("SanadType is Out of range" + item.ToString(Formatting.None)); }

      this.Quantity = item.QT;
      this.ServiceGuid = item.PrdGuid;
      this.Price = item.Price;
      this.Description = item.RowDesc;
    }
    public WebOrderService() { }

    public Guid ServiceGuid { get; set; }
    public double Quantity { get; set; }
    public decimal Price { get; set; }
    public string Description { get; set; }
    public decimal RowSum
    {
      get
      {
        // Quantity × Price is computed in double, rounded to a whole number with Math.Round's
        // default to-even midpoint rule, then converted to decimal. Discount is not subtracted
        // here. Example: 1.5 × 3 = 4.5 rounds to 4.
        return (decimal)Math.Round(Quantity * (double)Price, 0);
      }
    }
    /// <summary>
    /// Has no initializer, so it stays Guid.Empty until set.
    /// </summary>
    public Guid Guid { get; set; }
    public DateTime Modified { get; set; }

    public Guid ServiceMoeinGuid { get; set; }
    public Guid ServiceTafsilGuid { get; set; }

    public decimal Discount { get; set; }

    public decimal VisitorPrice1 { get; set; }
    public decimal VisitorPrice2 { get; set; }
    public decimal VisitorPrice3 { get; set; }
    public decimal VisitorPrice4 { get; set; }
    public decimal Tax { get; set; }
    public decimal Avarez { get; set; }

    public Guid DecimalGuid { get; set; }

    public double DecimalQt { get; set; }

    public decimal DecimalPrice { get; set; }
  }
}
