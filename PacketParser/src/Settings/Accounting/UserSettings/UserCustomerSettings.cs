namespace PacketParser.Settings.Accounting.UserSettings
{
    using Entities;
    using System.ComponentModel;

    /// <summary>
    /// Customer search and sort options. Name, family and code are searched by default, while every
    /// other field starts off.
    /// </summary>
    public class UserCustomerSettings
    {
        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس نام (در بین قسمت های دیگر) بشود
        /// </summary>
        [DefaultValue(true)]
        public bool SrchByName { get; set; } = true;
        [DefaultValue(true)]
        public bool A0 { get => SrchByName; set => SrchByName = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس نام خانوادگی (در بین قسمت های دیگر) بشود
        /// </summary>
        [DefaultValue(true)]
        public bool SrchByFamily { get; set; } = true;
        [DefaultValue(true)]
        public bool A1 { get => SrchByFamily; set => SrchByFamily = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس کد طرف حساب (در بین قسمت های دیگر) بشود
        /// </summary>
        [DefaultValue(true)]
        public bool SrchByCode { get; set; } = true;
        [DefaultValue(true)]
        public bool A2 { get => SrchByCode; set => SrchByCode = value; }

        /// <summary>
        /// چیدمان لیست مشتریان بر چه اساس باشد (کد یا نام مشتری) در قسمت هایی که باید و جستجوی مشتری
        /// </summary>
        [DefaultValue(CustomerSort.Code)]
        public CustomerSort CustomerSort { get; set; }
        [DefaultValue(CustomerSort.Code)]
        public CustomerSort A3 { get => CustomerSort; set => CustomerSort = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس تلفن 1 (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByTel1 { get; set; }
        public bool B3 { get => SrchByTel1; set => SrchByTel1 = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس تلفن 2 (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByTel2 { get; set; }
        public bool B4 { get => SrchByTel2; set => SrchByTel2 = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس تلفن همراه 1 (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByMob1 { get; set; }
        public bool B5 { get => SrchByMob1; set => SrchByMob1 = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس تلفن همراه 2  (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByMob2 { get; set; }
        public bool B6 { get => SrchByMob2; set => SrchByMob2 = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس آدرس 1  (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByAdd1 { get; set; }
        public bool B7 { get => SrchByAdd1; set => SrchByAdd1 = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس آدرس 2  (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByAdd2 { get; set; }
        public bool B8 { get => SrchByAdd2; set => SrchByAdd2 = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس فکس  (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByFax { get; set; }
        public bool B9 { get => SrchByFax; set => SrchByFax = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس کدپستی  (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByZip { get; set; }
        public bool C1 { get => SrchByZip; set => SrchByZip = value; }

        /// <summary>
        /// در قسمت جستجوی مشتری جستجو بر اساس توضیحات  (در بین قسمت های دیگر) بشود
        /// </summary>
        public bool SrchByDecription { get; set; }
        public bool C2 { get => SrchByDecription; set => SrchByDecription = value; }

        /// <summary>
        /// روش جستجوی مشتری 
        /// </summary>
        public CustomerSearchOption CusSearchOption { get; set; }

        /// <summary>
        /// محل جستجوی مشتری از نظر قسمت یا قسمت های خاصی که کاربر می خواهد در آن قسمت ها جستجو انجام شود
        /// </summary>
        public SearchLocation CusSearchLocation { get; set; }
    }
}
