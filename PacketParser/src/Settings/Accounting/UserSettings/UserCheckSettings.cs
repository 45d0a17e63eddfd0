namespace PacketParser.Settings.Accounting.UserSettings
{
    using System.ComponentModel;

    /// <summary>
    /// Cheque management options; only the ones marked with DefaultValue have that attribute in
    /// step with their initial value.
    /// </summary>
    public class UserCheckSettings
    {
        /// <summary>
        /// در مدیریت چک ، هنگام نمایش به صورت پیشفرض لیست آفلاین نمایش داده شود
        /// </summary>
        [DefaultValue(true)]
        public bool DisplayONLoad { get; set; } = true;
        [DefaultValue(true)]
        public bool B { get => DisplayONLoad; set => DisplayONLoad = value; }

        /// <summary>
        /// بررسی پس دریافتی های روزانه فعال شود و در صورت وجود پیام بدهد
        /// </summary>
        public bool CheckBedehiTalabStartEnable { get; set; } = false;
        public bool C { get => CheckBedehiTalabStartEnable; set => CheckBedehiTalabStartEnable = value; }

        /// <summary>
        /// د, لیست آفلاین در روزهای آینده تا چه تعدادی بررسی شوند؟
        /// </summary>
        [DefaultValue(7)]
        public int DaysCount { get; set; } = 7;
        [DefaultValue(7)]
        public int D { get => DaysCount; set => DaysCount = value; }

        /// <summary>
        /// در صورتی که مدت زمان مورد بررسی گذشته خالی بود در جستجوی آفلاین نمایش داده نشود
        /// </summary>
        [DefaultValue(true)]
        public bool DontDisplayIfEmpty { get; set; } = true;
        [DefaultValue(true)]
        public bool E { get => DontDisplayIfEmpty; set => DontDisplayIfEmpty = value; }

        /// <summary>
        /// در هنگام صدور چک ، چاپ وجه اداره واریز شود
        /// </summary>
        [DefaultValue(true)]
        public bool PrintVagozari { get; set; } = true;
        [DefaultValue(true)]
        public bool F { get => PrintVagozari; set => PrintVagozari = value; }

        /// <summary>
        /// پرداخت چک های خارج از دسته توسط کاربر تایید شود
        /// </summary>
        public bool CanPardakhtOutOfDasteCheck { get; set; }
        public bool A { get => CanPardakhtOutOfDasteCheck; set => CanPardakhtOutOfDasteCheck = value; }

        /// <summary>
        /// Starts true, unlike the other two Aghsat options, which start false.
        /// </summary>
        [DefaultValue(true)]
        public bool AghsatM_Round { get; set; } = true;
        [DefaultValue(true)]
        public bool G { get => AghsatM_Round; set => AghsatM_Round = value; }

        public bool AghsatM_Reception { get; set; }
        public bool H { get => AghsatM_Reception; set => AghsatM_Reception = value; }

        /// <summary>
        /// سند اقساط امضا اتوماتیک شود
        /// </summary>
        public bool AghsatM_Sanad { get; set; }
        public bool I { get => AghsatM_Sanad; set => AghsatM_Sanad = value; }

        /// <summary>
        /// متن درج شونده در گزارش چک صادره در هنگام صدور چک
        /// </summary>
        public string DarVajhe { get; set; } = "";
        public string J { get => DarVajhe; set => DarVajhe = value; }
    }
}
