/*
 * Holds one cash receipt record: cash box id, amount, description, date, ledger GUIDs and its own
 * Guid. Alias properties with short names (A1–A6, b, d, e, f) read and write the same backing
 * properties, so the two names stay in step. HType and HTreeId are get-only with no initializer or
 * constructor, and their aliases A3 and A4 are read-only as well. DateSh and ShortDescription are
 * computed and left out of JSON.
 */
using System;

using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities {
	/// <summary>
	/// گیرندگان وجه نقد
	/// </summary>
	[Serializable]
	public class WebReceptionNaghd : IReceptionNaghd, IParDarDet, IHasGuid {
		/// <summary>
		/// کدصندوق
		/// </summary>
		public int IdSandogh { get; set; }

		/// <summary>
		/// مبلغ
		/// </summary>
		public decimal Price { get; set; }
		
		/// <summary>
		/// نوع صندوق
		/// </summary>
    public HesabType HType { get; }
		
		/// <summary>
		/// کد حساب
		/// </summary>
		public int HTreeId { get; }
		
		/// <summary>
		/// توضیحات
		/// </summary>
		public string Description { get; set; }
		
		/// <summary>
		/// تاریخ
		/// </summary>
		public DateTime DateM { get; set; }
		/// <summary>
		/// تاریخ شمسی
		/// </summary>
		[JsonIgnore]
		public string DateSh {
			get {
				return Calendar.MiladiToCalture(DateM);
			}
		}
		[JsonIgnore]
		public Guid MasterGuid { get; set; }
		public Guid TafsilGuid { get; set; }
		/// <summary>
		/// Alias for TafsilGuid. Unlike WebReceptionHavale, b here maps to TafsilGuid, d to
		/// MoeinGuid and e to DecimalGuid.
		/// </summary>
		public Guid b {
			get { return TafsilGuid; }
			set { TafsilGuid = value; }
		}
		public Guid MoeinGuid { get; set; }
		public Guid d {
			get { return MoeinGuid; }
			set { MoeinGuid = value; }
		}
		public Guid DecimalGuid { get; set; }
		public Guid e {
			get { return DecimalGuid; }
			set { DecimalGuid = value; }
		}
		/// <summary>
		/// Alias for Guid, which defaults to a fresh Guid.NewGuid() per instance.
		/// </summary>
		public Guid f {
			get { return Guid; }
			set { Guid = value; }
		}
		/// <summary>
		/// آخرین تاریخ تغییرات حواله دریافت نقد
		/// </summary>
		public DateTime Modified { get; set; }
    [JsonIgnore]
    public string ShortDescription
    {
			// Always returns the same fixed label, whatever the amount.
			get { return "نقد"; }
    }

    public Guid Guid { get; set; } = Guid.NewGuid();

    public int A1
    {
      get
      {
        return IdSandogh;
      }

      set
      {
        IdSandogh = value;
      }
    }

    public decimal A2
    {
      get
      {
        return Price;
      }

      set
      {
        Price = value;
      }
    }

    /// <summary>
    /// Read-only mirror of HType. The class never assigns HType, so this reports whatever value
    /// HType holds.
    /// </summary>
    public HesabType A3
    {
      get
      {
        return HType;
      }
    }

    public int A4
    {
      get
      {
        return HTreeId;
      }
    }

    public string A5
    {
      get
      {
        return Description;
      }

      set
      {
        Description = value;
      }
    }

    public DateTime A6
    {
      get
      {
        return DateM;
      }

      set
      {
        DateM = value;
      }
    }
  }
}
