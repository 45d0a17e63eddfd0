/*
 * Holds per-user permission settings: AccessLevel gathers group id lists and one settings object
 * per module, and each module class holds boolean flags. A new AccessLevel already has every
 * module object created, and a new module object has every flag set to true, so an unedited
 * instance grants all actions. The group lists and module objects are plain settable properties,
 * so stored data can replace any default. The PersianName attribute on each property carries its
 * label.
 */
using System;
using PacketParser.Entities;
using System.Linq;
using PersianName = PacketParser.PersianNameAttribute.PersianName;

namespace PacketParser.Access
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;

    /// <summary>
    /// Its base class is given AccessLevel as its own type argument. The module properties in the
    /// region below are created by initializers, so they are non-null after construction unless a
    /// caller assigns null.
    /// </summary>
    public class AccessLevel:Serializable<AccessLevel>
    {

        /// <summary>
        /// ذخیره شماره های گروه های کالایی که برای این کاربر در هر کدام از ماژول ها بازنگری گردیده است 
        /// برای مثال خرید
        /// </summary>
        public List<short> PrdGroupList { get; set; }

        /// <summary>
        /// This backing field keeps exactly what was assigned, including duplicates; only the
        /// getter filters them.
        /// </summary>
        private List<short> tafsilGroupList;
        public List<short> TafsilGroupList
        {
            get
            {
                // Each read builds a new distinct list, so {3, 3, 5} is returned as {3, 5}. Adding
                // to the returned list does not change the stored one; assign a list through the
                // setter to change it. When nothing was assigned, the getter returns null.
                return tafsilGroupList?.Distinct()?.ToList();
            }

            set { tafsilGroupList = value; }
        }
        /// <summary>
        /// Unlike PrdGroupList, which stays null until set, both Guid lists start empty, so callers
        /// can add to them without a null check.
        /// </summary>
        public List<Guid> PrdGroupListGuid { get; set; } = new List<Guid>();
        public List<Guid> TafsilGroupListGuid { get; set; } = new List<Guid>();

        #region [Export] - [Are You Sure]

        /// <summary>
        /// Each module property below has the same pattern: a PersianName label and an initializer
        /// that creates a default access object.
        /// </summary>
        [PersianName("فاکتور امانی ما نزد دیگران")]
        public AmaniSadereAccess AmaniSadere { get; set; } = new AmaniSadereAccess();
        [PersianName("فاکتور امانی دیگران نزد ما")]
        public AmaniVaredeAccess AmaniVarede { get; set; } = new AmaniVaredeAccess();
        [PersianName("دفتر اقساط")]
        public AghsatAccess Aghsat { get; set; } = new AghsatAccess();
        [PersianName("انبارگردانی")]
        public AnbarGardaniAccess AnbarGardani { get; set; } = new AnbarGardaniAccess();
        [PersianName("فاکتور برگشت از خرید")]
        public BackBuyAccess BackBuy { get; set; } = new BackBuyAccess();
        [PersianName("فاکتور برگشت از فروش")]
        public BackSellAccess BackSell { get; set; } = new BackSellAccess();
        [PersianName("بانک")]
        public BankAccess Bank { get; set; } = new BankAccess();
        [PersianName("برداشت")]
        public BardashtAccess Bardasht { get; set; } = new BardashtAccess();
        [PersianName("فاکتور خرید")]
        public BuyAccess Buy { get; set; } = new BuyAccess();
        [PersianName("عملیات چک")]
        public CheckAccess Check { get; set; } = new CheckAccess();
        [PersianName("اشخاص")]
        public CustomerAccess Customers { get; set; } = new CustomerAccess();
        [PersianName("دسته چک")]
        public DasteCheckAccess DasteCheck { get; set; } = new DasteCheckAccess();
        [PersianName("انبار")]
        public DepotAccess Depot { get; set; } = new DepotAccess();
        [PersianName("امکانات")]
        public EmkanatAccess Emkanat { get; set; } = new EmkanatAccess();
        [PersianName("فروشگاه اینترنتی من")]
        public ForoshgahInternetiAccess ForoshgahInterneti { get; set; } = new ForoshgahInternetiAccess();
        [PersianName("گزارشات پویا")]
        public Gozaresh_PoyaAccess Gozaresh_Poya { get; set; } = new Gozaresh_PoyaAccess();
        [PersianName("حواله بین انبارها")]
        public HavaleBeyneAnbarAccess HavaleBeyneAnbar { get; set; } = new HavaleBeyneAnbarAccess();
        [PersianName("هزینه")]
        public HazineAccess Hazine { get; set; } = new HazineAccess();
        [PersianName("چارت حسابها")]
        public HesabAccess Hesab { get; set; } = new HesabAccess();
        [PersianName("سند حسابداری")]
        public ManualSanadAccess ManualSanad { get; set; } = new ManualSanadAccess();

        [PersianName("سند پرداخت")]
        public PardakhtAccess Pardakht { get; set; } = new PardakhtAccess();
        [PersianName("پیامک")]
        public PayamakAccess Payamak { get; set; } = new PayamakAccess();
        /// <summary>
        /// This property's type and name differ from the AccessSomething naming used by its
        /// neighbours; use them as spelled when binding or serializing.
        /// </summary>
        [PersianName("پیش فاکتور فروش")]
        public PishFactor PishFacotr { get; set; } = new PishFactor();
        [PersianName("کالاها")]
        public ProductAccess Product { get; set; } = new ProductAccess();
        [PersianName("سند دریافت")]
        public ReceptionAccess Reception { get; set; } = new ReceptionAccess();
        [PersianName("گزارشات حسابداری")]
        public ReportsAccess Reports { get; set; } = new ReportsAccess();
        [PersianName("رسید شخص")]
        public ResidAccess Resid { get; set; } = new ResidAccess();
        [PersianName("صندوق")]
        public SandoghAccess Sandogh { get; set; } = new SandoghAccess();
        [PersianName("فاکتور فروش")]
        public SellAccess Sell { get; set; } = new SellAccess();
        [PersianName("خدمات")]
        public ServicesAccess Services { get; set; } = new ServicesAccess();

        [PersianName("رسید تولید")]
        public TolidAccess Tolid { get; set; } = new TolidAccess();
        [PersianName("ابزارها")]
        public ToolsAccess Tools { get; set; } = new ToolsAccess();
        [PersianName("کاربران")]
        public UserAccess User { get; set; } = new UserAccess();
        [PersianName("فاکتور ضایعات")]
        public ZayeatAccess Zayeat { get; set; } = new ZayeatAccess();

        #endregion

    }

    /// <summary>
    /// Holds two parallel sets of flags, one with _M_ and one with _SH_ in the name; each set has
    /// Amaliat, Insert, Report and Group flags.
    /// </summary>
    public class AghsatAccess
    {

        /// <summary>
        /// DefaultValue from System.ComponentModel is only metadata and does not set the property.
        /// The "= true" initializer does that, so keep the two in step when changing a default.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("عملیات اقساط دریافتنی")]
        public bool Aghsat_M_Amaliat { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("صدور قسط دریافتنی")]
        public bool Aghsat_M_Insert { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("گزارش اسناد دریافتنی")]
        public bool Aghsat_M_Report { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("عملیات اقساط پرداختنی")]
        public bool Aghsat_SH_Amaliat { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("صدور قسط پرداختنی")]
        public bool Aghsat_SH_Insert { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("گزارش اسناد پرداختنی")]
        public bool Aghsat_SH_Report { get; set; } = true;

        /// <summary>
        /// The Group flags come after the Report flags in each set but follow the same default as
        /// the other flags.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("صدور گروهی اقساط پرداختنی")]
        public bool Aghsat_SH_Group { get; set; } = true;

        [DefaultValue(true)]
        [PersianName("صدور گروهی اقساط دریافتنی")]
        public bool Aghsat_M_Group { get; set; } = true;

        

    }
    /// <summary>
    /// Most actions here have two flags. The plain one has a label ending in the all-users marker,
    /// and the _Self one has a label ending in the own-records marker. Insert, SeePrice and
    /// EditPrice have one flag each.
    /// </summary>
    public class AmaniSadereAccess
    {

        [DefaultValue(true)]
        [PersianName("صدور فاکتور امانی ما نزد دیگران")]
        public bool AmaniSadere_Insert { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Delete { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Update { get; set; } = true;
        /// <summary>
        /// Because the _Self flags are separate properties, turning off AmaniSadere_Update does not
        /// turn off AmaniSadere_Update_Self; each flag must be set on its own.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("ویرایش فاکتور امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_Update_Self { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("حذف فاکتور امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_Delete_Self { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Print { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("چاپ فاکتور امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_Print_Self { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی ما نزد دیگران (کلیه کاربران)")]
        public bool AmaniSadere_Report { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("گزارش گیری فاکتورهای امانی ما نزد دیگران (فقط خودش)")]
        public bool AmaniSadere_ReportSelf { get; set; } = true;
        [DefaultValue(true)]
        [PersianName("مشاهده فی کاردکس ")]
        public bool AmaniSadere_SeePrice { get; set; } = true;
        /// <summary>
        /// Unlike the other members of this class, this name has no AmaniSadere_ prefix, so code
        /// that finds these flags by prefix will miss it.
        /// </summary>
        [DefaultValue(true)]
        [PersianName("تغییر قیمت اقلام")]
        public bool EditPrice { get; set; } = true;


    }
}
