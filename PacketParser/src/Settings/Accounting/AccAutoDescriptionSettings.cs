/*
 * Holds twenty-two editable Persian text templates for automatic descriptions, grouped as Sell,
 * Buy, BackSell, BackBuy, Reception, Pardakht and Sanad entries. Each template is an auto-property
 * set by its initializer. Each also has a one-letter alias, a through v, whose getter and setter
 * forward to it, so both names read and write one stored value. Every member carries a
 * DefaultValue attribute; the attribute assigns nothing itself, so a new instance starts with the
 * initializer text. The class only stores the templates and never inspects or fills their
 * square-bracket tokens.
 */
using PacketParser.Entities;
using System.ComponentModel;

namespace PacketParser.Settings.Accounting
{
    /// <summary>
    /// The class has no logic beyond storage. A new instance comes with every template already set,
    /// and any setter accepts any string, including null or empty, without checks.
    /// </summary>
    public class AccAutoDescriptionSettings
    {
        /// <summary>
        /// Header template for Sell documents. The header templates stop at [شرح فاکتور], while the
        /// row templates after them append [شرح سطر].
        /// </summary>
        [DefaultValue("فاکتور فروش شماره : [شماره] [شرح فاکتور]")]
        public string SellDescription { get; set; } = "فاکتور فروش شماره : [شماره] [شرح فاکتور]";
        /// <summary>
        /// Setting a = "X" stores "X" in SellDescription's backing value, and SellDescription then
        /// returns "X". The same forwarding holds for b through v, and each alias repeats its
        /// property's DefaultValue attribute.
        /// </summary>
        [DefaultValue("فاکتور فروش شماره : [شماره] [شرح فاکتور]")]
        public string a { get => SellDescription; set => SellDescription = value; }
        /// <summary>
        /// Sell rows come in two variants: this one carries the product tokens [نام کالا] and [کد
        /// کالا], and the next carries [نام سرویس] and [کد سرویس]. The initializer, not the
        /// attribute, gives the starting text.
        /// </summary>
        [DefaultValue("فروش شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر")]
        public string SellDetailProductDescription { get; set; } = "فروش شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر]";
        [DefaultValue("فروش شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر")]
        public string b { get => SellDetailProductDescription; set => SellDetailProductDescription = value; }
        [DefaultValue("فروش شماره : [شماره] ([نام سرویس] - [کد سرویس]) [شرح فاکتور] [شرح سطر]")]
        public string SellDetailServiceDescription { get; set; } = "فروش شماره : [شماره] ([نام سرویس] - [کد سرویس]) [شرح فاکتور] [شرح سطر]";
        [DefaultValue("فروش شماره : [شماره] ([نام سرویس] - [کد سرویس]) [شرح فاکتور] [شرح سطر]")]
        public string c { get => SellDetailServiceDescription; set => SellDetailServiceDescription = value; }

        /// <summary>
        /// Buy has one header template and one row template, with no separate service variant as
        /// Sell has.
        /// </summary>
        [DefaultValue("فاکتور خرید شماره : [شماره] [شرح فاکتور]")]
        public string BuyDescription { get; set; } = "فاکتور خرید شماره : [شماره] [شرح فاکتور]";
        [DefaultValue("فاکتور خرید شماره : [شماره] [شرح فاکتور]")]
        public string d { get => BuyDescription; set => BuyDescription = value; }
        /// <summary>
        /// The Buy, BackSell and BackBuy row templates all reuse the product tokens [نام کالا] and
        /// [کد کالا] inside parentheses.
        /// </summary>
        [DefaultValue("خرید شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])")]
        public string BuyDetailDescription { get; set; } = "خرید شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])";
        [DefaultValue("خرید شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])")]
        public string e { get => BuyDetailDescription; set => BuyDetailDescription = value; }

        /// <summary>
        /// BackSell and BackBuy follow the Buy layout: a header template plus a single row template
        /// each.
        /// </summary>
        [DefaultValue("فاکتور برگشت از فروش شماره : [شماره] [شرح فاکتور]")]
        public string BackSellDescription { get; set; } = "فاکتور برگشت از فروش شماره : [شماره] [شرح فاکتور]";
        [DefaultValue("فاکتور برگشت از فروش شماره : [شماره] [شرح فاکتور]")]
        public string f { get => BackSellDescription; set => BackSellDescription = value; }
        [DefaultValue("برگشت از فروش شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])")]
        public string BackSellDetailDescription { get; set; } = "برگشت از فروش شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])";
        [DefaultValue("برگشت از فروش شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])")]
        public string g { get => BackSellDetailDescription; set => BackSellDetailDescription = value; }

        [DefaultValue("فاکتور برگشت از خرید شماره : [شماره] [شرح فاکتور]")]
        public string BackBuyDescription { get; set; } = "فاکتور برگشت از خرید شماره : [شماره] [شرح فاکتور]";
        [DefaultValue("فاکتور برگشت از خرید شماره : [شماره] [شرح فاکتور]")]
        public string h { get => BackBuyDescription; set => BackBuyDescription = value; }
        [DefaultValue("برگشت از خرید شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])")]
        public string BackBuyDetailDescription { get; set; } = "برگشت از خرید شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])";
        [DefaultValue("برگشت از خرید شماره : [شماره] ([نام کالا] - [کد کالا]) [شرح فاکتور] [شرح سطر])")]
        public string i { get => BackBuyDetailDescription; set => BackBuyDetailDescription = value; }


        /// <summary>
        /// Reception header template. Its tokens use [شرح دریافت] in the place where the invoice
        /// templates use [شرح فاکتور].
        /// </summary>
        [DefaultValue("سند دریافت شماره : [شماره] [شرح دریافت]")]
        public string ReceptionDescrption { get; set; } = "سند دریافت شماره : [شماره] [شرح دریافت]";
        [DefaultValue("سند دریافت شماره : [شماره] [شرح دریافت]")]
        public string j { get => ReceptionDescrption; set => ReceptionDescrption = value; }
        /// <summary>
        /// The four Reception row variants (Naghd, Check, Havale and Enteghal) differ in their
        /// number token. They use [شماره], [شماره چک] with the bank and date tokens, [شماره حواله],
        /// or [شماره] in parentheses.
        /// </summary>
        [DefaultValue("دریافت نقدی طی برگه شماره : [شماره] بابت : [شرح دریافت] [شرح سطر]")]
        public string ReceptionNaghdDescription { get; set; } = "دریافت نقدی طی برگه شماره : [شماره] بابت : [شرح دریافت] [شرح سطر]";
        [DefaultValue("دریافت نقدی طی برگه شماره : [شماره] بابت : [شرح دریافت] [شرح سطر]")]
        public string k { get => ReceptionNaghdDescription; set => ReceptionNaghdDescription = value; }
        [DefaultValue("دریافت چک شماره : [شماره چک] [نام بانک] به تاریخ : [تاریخ چک] بابت : [شرح دریافت] [شرح سطر]")]
        public string ReceptionCheckDescription { get; set; } = "دریافت چک شماره : [شماره چک] [نام بانک] به تاریخ : [تاریخ چک] بابت : [شرح دریافت] [شرح سطر]";
        [DefaultValue("دریافت چک شماره : [شماره چک] [نام بانک] به تاریخ : [تاریخ چک] بابت : [شرح دریافت] [شرح سطر]")]
        public string l { get => ReceptionCheckDescription; set => ReceptionCheckDescription = value; }
        [DefaultValue("دریافت حواله شماره : [شماره حواله] بابت : [شرح دریافت] [شرح سطر]")]
        public string ReceptionHavaleDescription { get; set; } = "دریافت حواله شماره : [شماره حواله] بابت : [شرح دریافت] [شرح سطر]";
        [DefaultValue("دریافت حواله شماره : [شماره حواله] بابت : [شرح دریافت] [شرح سطر]")]
        public string m { get => ReceptionHavaleDescription; set => ReceptionHavaleDescription = value; }
        /// <summary>
        /// This default begins with a space character that is part of the stored string. Trimming
        /// it would change what a fresh instance returns.
        /// </summary>
        [DefaultValue(" دریافت : ([شماره]) [شرح دریافت] [شرح سطر]")]
        public string ReceptionEnteghalDescription { get; set; } = " دریافت : ([شماره]) [شرح دریافت] [شرح سطر]";
        [DefaultValue(" دریافت : ([شماره]) [شرح دریافت] [شرح سطر]")]
        public string n { get => ReceptionEnteghalDescription; set => ReceptionEnteghalDescription = value; }


        /// <summary>
        /// The Pardakht templates parallel the Reception ones, with [شرح پرداخت] in place of [شرح
        /// دریافت], but split checks into CheckM and CheckSH variants.
        /// </summary>
        [DefaultValue("سند پرداخت شماره : [شماره] [شرح پرداخت]")]
        public string PardakhtDescription { get; set; } = "سند پرداخت شماره : [شماره] [شرح پرداخت]";
        [DefaultValue("سند پرداخت شماره : [شماره] [شرح پرداخت]")]
        public string o { get => PardakhtDescription; set => PardakhtDescription = value; }
        [DefaultValue("پرداخت نقدی طی برگه شماره : [شماره] بابت : [شرح پرداخت] [شرح سطر]")]
        public string PardakhtNaghdDescription { get; set; } = "پرداخت نقدی طی برگه شماره : [شماره] بابت : [شرح پرداخت] [شرح سطر]";
        [DefaultValue("پرداخت نقدی طی برگه شماره : [شماره] بابت : [شرح پرداخت] [شرح سطر]")]
        public string p { get => PardakhtNaghdDescription; set => PardakhtNaghdDescription = value; }
        /// <summary>
        /// The CheckM template carries only [شماره چک], and the CheckSH template below adds [تاریخ
        /// چک]. Neither includes the [نام بانک] token that ReceptionCheckDescription has.
        /// </summary>
        [DefaultValue("پرداخت چک وارده شماره : [شماره چک] بابت: [شرح پرداخت] [شرح سطر]")]
        public string PardakhtCheckMDescription { get; set; } = "پرداخت چک وارده شماره : [شماره چک] بابت: [شرح پرداخت] [شرح سطر]";
        [DefaultValue("پرداخت چک وارده شماره : [شماره چک] بابت: [شرح پرداخت] [شرح سطر]")]
        public string q { get => PardakhtCheckMDescription; set => PardakhtCheckMDescription = value; }
        [DefaultValue("پرداخت چک شخصی شماره: [شماره چک] به تاریخ : [تاریخ چک] بابت [شرح پرداخت] [شرح سطر]")]
        public string PardakhtCheckSHDescription { get; set; } = "پرداخت چک شخصی شماره: [شماره چک] به تاریخ : [تاریخ چک] بابت [شرح پرداخت] [شرح سطر]";
        [DefaultValue("پرداخت چک شخصی شماره: [شماره چک] به تاریخ : [تاریخ چک] بابت [شرح پرداخت] [شرح سطر]")]
        public string r { get => PardakhtCheckSHDescription; set => PardakhtCheckSHDescription = value; }
        [DefaultValue("پرداخت حواله شماره : [شماره حواله] بابت : [شرح پرداخت] [شرح سطر]")]
        public string PardakhtHavaleDescription { get; set; } = "پرداخت حواله شماره : [شماره حواله] بابت : [شرح پرداخت] [شرح سطر]";
        [DefaultValue("پرداخت حواله شماره : [شماره حواله] بابت : [شرح پرداخت] [شرح سطر]")]
        public string s { get => PardakhtHavaleDescription; set => PardakhtHavaleDescription = value; }
        /// <summary>
        /// Like ReceptionEnteghalDescription, this default starts with a space, but unlike it this
        /// template has no [شرح سطر] token.
        /// </summary>
        [DefaultValue(" پرداخت : ([شماره]) [شرح پرداخت]")]
        public string PardakhtEnteghalDescription { get; set; } = " پرداخت : ([شماره]) [شرح پرداخت]";
        [DefaultValue(" پرداخت : ([شماره]) [شرح پرداخت]")]
        public string t { get => PardakhtEnteghalDescription; set => PardakhtEnteghalDescription = value; }

        /// <summary>
        /// The Sanad header uses [شرح سند]. The SanadAghlam row template puts [شرح سطر] before [شرح
        /// سند], whereas the other row templates place the row token last.
        /// </summary>
        [DefaultValue("سند حسابداری شماره : [شماره] [شرح سند]")]
        public string SanadDescription { get; set; } = "سند حسابداری شماره : [شماره] [شرح سند]";
        [DefaultValue("سند حسابداری شماره : [شماره] [شرح سند]")]
        public string u { get => SanadDescription; set => SanadDescription = value; }
        [DefaultValue("سند حسابداری شماره : [شماره] [شرح سطر] [شرح سند]")]
        public string SanadAghlamDescription { get; set; } = "سند حسابداری شماره : [شماره] [شرح سطر] [شرح سند]";
        [DefaultValue("سند حسابداری شماره : [شماره] [شرح سطر] [شرح سند]")]
        public string v { get => SanadAghlamDescription; set => SanadAghlamDescription = value; }
    }
}
