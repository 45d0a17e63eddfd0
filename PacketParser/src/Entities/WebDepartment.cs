using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Xml.Serialization;
using PacketParser.Settings.PayOnline;

namespace PacketParser.Entities
{
    /// <summary>
    /// Shop-site settings for a department. Each short-named property reads and writes the same
    /// value as its full-named twin, so both names show up when serialized.
    /// </summary>
    public class WebDepartment : Serializable<WebDepartment>
    {
        public Guid TafsilGuid { get; set; }
        #region A
        /// <summary>
        /// کلید
        /// </summary>
        public short Id { get; set; }
        /// <summary>
        /// کلید
        /// </summary>
        public short I { get => Id; set => Id = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Name { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String Nm { get => Name; set => Name = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Mellat_Terminal { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String A3 { get => Mellat_Terminal; set => Mellat_Terminal = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Mellat_User { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String A4 { get => Mellat_User; set => Mellat_User = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Mellat_Pass { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String A5 { get => Mellat_Pass; set => Mellat_Pass = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String P_Line { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String A6 { get => P_Line; set => P_Line = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Zarin_Pal { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String A7 { get => Zarin_Pal; set => Zarin_Pal = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Jahan { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String A8 { get => Jahan; set => Jahan = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String URL { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String A9 { get => URL; set => URL = value; }

        public SiteType SiteType { get; set; }
        /// <summary>
        /// The default value is declared only on the alias B1; SiteType itself has no DefaultValue
        /// attribute.
        /// </summary>
        [DefaultValue(SiteType.ObleTec)]
        public SiteType B1 { get => SiteType; set => SiteType = value; }
        /// <summary>
        /// Display text for SiteType. The empty setter lets serializers and binders assign a value
        /// without error; the value is discarded.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, XmlIgnore]
        public string StrType { get => Utilities.GetDisplay(SiteType); set { } }
        /// <summary>
        /// کلید
        /// </summary>
        public int Mellat_BankID { get; set; }
        /// <summary>
        /// کلید
        /// </summary>
        public int B2 { get => Mellat_BankID; set => Mellat_BankID = value; }

        /// <summary>
        /// کلید
        /// </summary>
        public int Jahan_BankID { get; set; }
        /// <summary>
        /// کلید
        /// </summary>
        public int B3 { get => Jahan_BankID; set => Jahan_BankID = value; }

        /// <summary>
        /// کلید
        /// </summary>
        public int P_Line_BankID { get; set; }
        /// <summary>
        /// کلید
        /// </summary>
        public int B4 { get => P_Line_BankID; set => P_Line_BankID = value; }

        /// <summary>
        /// کلید
        /// </summary>
        public int Zarin_Pal_BankID { get; set; }
        /// <summary>
        /// کلید
        /// </summary>
        public int B5 { get => Zarin_Pal_BankID; set => Zarin_Pal_BankID = value; }

        public short AndroidCount { get; set; }
        public short B6 { get => AndroidCount; set => AndroidCount = value; }

        public short BajeCount { get; set; }
        public short B7 { get => BajeCount; set => BajeCount = value; }

        public short PrintCount { get; set; }
        public short B8 { get => PrintCount; set => PrintCount = value; }

        public bool GPS { get; set; }
        public bool B9 { get => GPS; set => GPS = value; }

        public PayOnlineGlobalSettings PayOnline { get; set; }
        public PayOnlineGlobalSettings C1 { get => PayOnline; set => PayOnline = value; }

        public EnDepartmentStatus StTaeed { get; set; }
        /// <summary>
        /// The default is declared on the alias C2 only.
        /// </summary>
        [DefaultValue(EnDepartmentStatus.New)]
        public EnDepartmentStatus C2 { get => StTaeed; set => StTaeed = value; }
        /// <summary>
        /// متن
        /// </summary>
        public String Script { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String C3 { get => Script; set => Script = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Script_Header { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String C4 { get => Script_Header; set => Script_Header = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Script_Footer { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String C5 { get => Script_Footer; set => Script_Footer = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String MerchantID_Melli { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String C6 { get => MerchantID_Melli; set => MerchantID_Melli = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String TerminalID_Melli { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String C7 { get => TerminalID_Melli; set => TerminalID_Melli = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String TranKey_Melli { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String C8 { get => TranKey_Melli; set => TranKey_Melli = value; }

        /// <summary>
        /// کلید
        /// </summary>
        public int Melli_BankID { get; set; }
        /// <summary>
        /// کلید
        /// </summary>
        public int C9 { get => Melli_BankID; set => Melli_BankID = value; }


        /// <summary>
        /// متن
        /// </summary>
        public string Script_Enamad { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string D1 { get => Script_Enamad; set => Script_Enamad = value; }

        /// <summary>
        /// متن
        /// </summary>
        public string Script_Counter { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string D2 { get => Script_Counter; set => Script_Counter = value; }

        public EnBKWebService BKWebService { get; set; }
        /// <summary>
        /// The default is declared on the alias D4 only.
        /// </summary>
        [DefaultValue(EnBKWebService.ByFactory)]
        public EnBKWebService D4 { get => BKWebService; set => BKWebService = value; }

        /// <summary>
        /// Starts as true, but UseOldAndroid only reports it while AndroidCount is positive.
        /// </summary>
        private bool _useOldAndroid = true;

        public bool UseOldAndroid
        {
            get
            {
                // With no Android licences this reads false whatever was stored. The stored flag
                // is kept and shows again once AndroidCount goes above zero.
                if (AndroidCount <= 0)
                    return false;

                return _useOldAndroid;
            }
            set => _useOldAndroid = value;
        }
        public bool X3
        {
            get => UseOldAndroid;
            set => UseOldAndroid = value;
        }

        /// <summary>
        /// بودن وب سرویس تحویل در محل
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, XmlIgnore]
        public bool HaveBKWebService
        {
            // True only for EnBKWebService.Yes; ByFactory and every other value give false. The
            // setter ignores its value.
            get => BKWebService == EnBKWebService.Yes;
            set { }
        }

        public TypeSefareshgir Android_Sefareshgir { get; set; }
        public TypeSefareshgir D5 { get => Android_Sefareshgir; set => Android_Sefareshgir = value; }

        /// <summary>
        /// بودن وب سرویس سیستم حسابداری
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public bool HaveAccountingWebService
        {
            // True if any one of these holds. For example, AndroidCount 0, BajeCount 0, no
            // Sefareshgir and a SiteType other than ObleTec still gives true, because of the site
            // type.
            get => AndroidCount > 0 || BajeCount > 0 || Android_Sefareshgir != TypeSefareshgir.None || SiteType != SiteType.ObleTec;
            set { }
        }
        /// <summary>
        /// متن
        /// </summary>
        public string Address { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string D6 { get => Address; set => Address = value; }

        /// <summary>
        /// متن
        /// </summary>
        public string Tel { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string D7 { get => Tel; set => Tel = value; }

        /// <summary>
        /// متن
        /// </summary>
        public string Mob { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string D8 { get => Mob; set => Mob = value; }

        /// <summary>
        /// متن
        /// </summary>
        public string Fax { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string D9 { get => Fax; set => Fax = value; }

        /// <summary>
        /// متن
        /// </summary>
        public string Zip { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string E1 { get => Zip; set => Zip = value; }

        /// <summary>
        /// متن
        /// </summary>
        public string Description { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public string E2 { get => Description; set => Description = value; }
        [Newtonsoft.Json.JsonIgnore]
        public String PaymentURL
        {
            get
            {
                using var perfMon_ = new PerfMonitor();
                try
                {
                    var tUrl = URL.Trim().Replace("//", "@");
                    if (tUrl.Trim().Length <= 0) return "";
                    if (tUrl.Contains("/"))
                    {
                        var tList = tUrl.Split("/".ToCharArray());

                        var ret = tList[0];

                        if (ret == null || ret.Trim() == "") return "";
                        return ret.Replace("@", "//") + "/apppayment.aspx";
                    }
                    else
                    {
                        if (tUrl == null || tUrl.Trim() == "") return "";
                        return tUrl.Replace("@", "//") + "/apppayment.aspx";
                    }
                }
                catch (Exception ex)
                {

                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

                return "";
            }
        }

        /// <summary>
        /// Two users is the default when nothing else is set.
        /// </summary>
        public short MaxUsers { get; set; } = 2;
        public short E3 { get => MaxUsers; set => MaxUsers = value; }

        /// <summary>
        /// وضعيت
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        /// <summary>
        /// وضعيت
        /// </summary>
        [DefaultValue(true)]
        public bool E4 { get => Status; set => Status = value; }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime Date { get; set; } = DateTime.Now;
        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime E5 { get => Date; set => Date = value; }
        /// <summary>
        /// تاریخ شمسی
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, XmlIgnore]
        public string DateSH
        {
            // Derived from Date on every read and never stored; the setter ignores its value.
            get => Calendar.MiladiToCalture(Date);
            set { }
        }

        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime DateExpire { get; set; } = DateTime.Now;
        /// <summary>
        /// تاریخ
        /// </summary>
        public DateTime E6 { get => DateExpire; set => DateExpire = value; }

        /// <summary>
        /// تاریخ شمسی
        /// </summary>
        [Newtonsoft.Json.JsonIgnore]
        public string DateExpireSh
        {
            // Derived from DateExpire; this one is ignored by JSON only, so XmlSerializer still
            // writes it.
            get => Calendar.MiladiToCalture(DateExpire);
            set { }
        }

        /// <summary>
        /// متن
        /// </summary>
        public String User { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String E7 { get => User; set => User = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Pass { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String E8 { get => Pass; set => Pass = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Mail { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String E9 { get => Mail; set => Mail = value; }

        /// <summary>
        /// کلید
        /// </summary>
        public int DefUserID { get; set; }
        /// <summary>
        /// کلید
        /// </summary>
        public int E10 { get => DefUserID; set => DefUserID = value; }


        /// <summary>
        /// متن
        /// </summary>
        public String Eghtesadi { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F1 { get => Eghtesadi; set => Eghtesadi = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSReceptionAdmin { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F2 { get => SMSReceptionAdmin; set => SMSReceptionAdmin = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSReceptionUser { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F3 { get => SMSReceptionUser; set => SMSReceptionUser = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Title { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F4 { get => Title; set => Title = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String Companyinfo { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F5 { get => Companyinfo; set => Companyinfo = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String CompanyFullinfo { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F6 { get => CompanyFullinfo; set => CompanyFullinfo = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String CompanyDesc { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F7 { get => CompanyDesc; set => CompanyDesc = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String CompanyFullDesc { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F8 { get => CompanyFullDesc; set => CompanyFullDesc = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSTEmplate_Kala { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String F9 { get => SMSTEmplate_Kala; set => SMSTEmplate_Kala = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSTEmplate_Site { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String G1 { get => SMSTEmplate_Site; set => SMSTEmplate_Site = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSTEmplate_User { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String G2 { get => SMSTEmplate_User; set => SMSTEmplate_User = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSTEmplate_OrdeAdmin { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String G3 { get => SMSTEmplate_OrdeAdmin; set => SMSTEmplate_OrdeAdmin = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSTEmplate_OrderUser { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String G4 { get => SMSTEmplate_OrderUser; set => SMSTEmplate_OrderUser = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSTemplate_Singup { get; set; } = "کد فعالسازی ثبت نام :[کد]\r\n[نام فروشگاه]\r\n[تلفن تماس]\r\n[آدرس سایت]";
        /// <summary>
        /// متن
        /// </summary>
        public String G5 { get => SMSTemplate_Singup; set => SMSTemplate_Singup = value; }

        /// <summary>
        /// متن
        /// </summary>
        public String KeyWords { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String G6 { get => KeyWords; set => KeyWords = value; }

        /// <summary>
        /// Get-only and freshly generated for each instance. Serializers that assign through
        /// setters cannot restore it, and G7 is read-only as well.
        /// </summary>
        public Guid Guid { get; } = Guid.NewGuid();
        public Guid G7 { get => Guid; }

        /// <summary>
        /// متن
        /// </summary>
        public String MetaDescription { get; set; } = "";
        /// <summary>
        /// متن
        /// </summary>
        public String G8 { get => MetaDescription; set => MetaDescription = value; }

        /// <summary>
        /// Both getters return a new copy of the list, so changing the returned list leaves the
        /// stored one unchanged. The setters store the given list itself. A null list stays null
        /// and reads back as null.
        /// </summary>
        private List<SocialNetwork> listSocialNetworks = null;
        public List<SocialNetwork> LstSocialNetwork
        {
            get => listSocialNetworks?.ToList();
            set => listSocialNetworks = value;
        }
        public List<SocialNetwork> G9
        {
            get => listSocialNetworks?.ToList();
            set => listSocialNetworks = value;
        }

        /// <summary>
        /// متن
        /// </summary>
        public String SMSTemplate_RecoveryPass { get; set; } = "نام کاربری: [نام کاربری]\r\nکلمه عبور: [کلمه عبور]\r\n[نام فروشگاه]\r\n[تلفن تماس]\r\n[آدرس سایت]";
        /// <summary>
        /// متن
        /// </summary>
        public String G10 { get => SMSTemplate_RecoveryPass; set => SMSTemplate_RecoveryPass = value; }

        public bool SMSManagerial { get; set; }
        /// <summary>
        /// فعال بودنپيامک مدير
        /// </summary>
        public bool G11 { get => SMSManagerial; set => SMSManagerial = value; }

        /// <summary>
        /// Display text for Android_Sefareshgir, kept out of XML and JSON; the setter ignores its
        /// value.
        /// </summary>
        [Newtonsoft.Json.JsonIgnore, XmlIgnore]
        public string SefareshgirLevel
        {
            get => PacketParser.Utilities.GetDisplay(Android_Sefareshgir);
            set { }
        }

        /// <summary>
        /// The same copy-on-read rule as the social network list applies here.
        /// </summary>
        private List<MediaLinks> listMediaLinks = null;
        public List<MediaLinks> LstMediaLinks
        {
            get => listMediaLinks?.ToList();
            set => listMediaLinks = value;
        }
        public List<MediaLinks> G12
        {
            get => listMediaLinks?.ToList();
            set => listMediaLinks = value;
        }

        /// <summary>
        /// بودن تيکينگ
        /// </summary>
        public bool IsHaveTicketting { get; set; }
        /// <summary>
        /// بودن تيکينگ
        /// </summary>
        public bool G13 { get => IsHaveTicketting; set => IsHaveTicketting = value; }
        #endregion A

        public const int NpHozorClientId = 1248;
        public const int IxriVanClientId = 2131;

    }
}
