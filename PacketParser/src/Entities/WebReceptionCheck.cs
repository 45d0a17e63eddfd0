using Newtonsoft.Json;
using PacketParser.Entities.Interfaces;
using System;

namespace PacketParser.Entities
{
    /// <summary>
    /// چک طرف حساب
    /// </summary>
    [Serializable]
    public class WebReceptionCheck : IReceptionCheck, IParDarDet, IHasGuid
    {
        /// <summary>
        /// شماره چک
        /// </summary>
        public string Number { get; set; }
        /// <summary>
        /// شماره چک
        /// </summary>
        public string A1 { get => Number; set => Number = value; }

        /// <summary>
        /// نوع چک شخصی یا بانکی
        /// </summary>
        public bool Personal { get; set; }
        /// <summary>
        /// نوع چک شخصی یا بانکی
        /// </summary>
        public bool A2 { get => Personal; set => Personal = value; }
        /// <summary>
        /// نام بانک صادر کننده چک
        /// </summary>
        public string BankName { get; set; }
        /// <summary>
        /// نام بانک صادر کننده چک
        /// </summary>
        public string A3 { get => BankName; set => BankName = value; }

        /// <summary>
        /// شرح اختیاری چک
        /// </summary>
        public string Description { get; set; }
        /// <summary>
        /// شرح اختیاری چک
        /// </summary>
        public string A4 { get => Description; set => Description = value; }
        /// <summary>
        /// تاریخ چک
        /// </summary>
        public DateTime Date { get; set; }

        /// <summary>
        /// تاریخ چک
        /// </summary>
        public DateTime A5 { get => Date; set => Date = value; }

        /// <summary>
        /// بهای چک
        /// </summary>
        public decimal Price { get; set; }
        /// <summary>
        /// بهای چک
        /// </summary>
        public decimal A6 { get => Price; set => Price = value; }

        /// <summary>
        /// شماره حساب بانکی
        /// </summary>
        public string HesabNum { get; set; }

        /// <summary>
        /// شماره پشت نمره
        /// </summary>
        public long PoshtNomreh { get; set; }
        /// <summary>
        /// شماره پشت نمره
        /// </summary>
        public string A8 { get => PoshtNomreh.ToString(); set => PoshtNomreh = value?.ParseToLong(0) ?? 0; }

        /// <summary>
        /// Display-only calendar form of Date, not serialized.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DateSh => Date.MiladiToCalture();

        /// <summary>
        /// وضعیت چک
        /// </summary>
        public ENUMCheck Status { get; set; }

        /// <summary>
        /// Not serialized. The owner must set it after reading.
        /// </summary>
        [JsonIgnore]
        public Guid MasterGuid { get; set; }

        public Guid A2re_PardazandeHTreeGuid { get; set; }

        public DateTime A2re_ReceptionDate { get; set; }

        public bool Aval2re { get; set; }
        /// <summary>
        /// Short alias that serializes alongside Guid and is backed by the same value.
        /// </summary>
        public Guid c { get => Guid; set => Guid = value; }
        public DateTime Modified { get; set; }
        public Guid DecimalGuid { get; set; }
        /// <summary>
        /// Alias of DecimalGuid; both names read and write the same value.
        /// </summary>
        public Guid b { get => DecimalGuid; set => DecimalGuid = value; }
        [JsonIgnore]
        public string ShortDescription => $"چک- {Price} ریال به تاریخ {DateSh}";
        /// <summary>
        /// Each cheque line gets a new identifier on construction. A deserialized value replaces it
        /// when present.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();
    }
}
