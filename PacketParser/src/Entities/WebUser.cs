using PacketParser.Entities.WordPress;
using PacketParser.Settings.Accounting;
using PacketParser.Settings.Host;
using PacketParser.Settings.PayOnline;
using Newtonsoft.Json;
using System;
using System.ComponentModel;
using System.Xml.Serialization;
using PacketParser.Entities.Interfaces;

namespace PacketParser.Entities
{
    /// <summary>
    /// Viewmodel X1
    /// </summary>
    [Serializable]
    public class WebUser : Serializable<WebUser>
    {
        #region Properties
        /// <summary>
        /// دامنه کاربری
        /// </summary>
        public string PanelDomain { get; set; }
        /// <summary>
        /// کلید اصلی جدول
        /// </summary>
        public int Id { get; set; }
        /// <summary>
        /// کاربر مربوط به سایت دمو
        /// </summary>
        public bool IsTest { get; set; }
        /// <summary>
        /// تاریخ شمسی اتمام اعتبار پشتیبانی
        /// </summary>
        [JsonIgnore]
        public string ExpireDateSh => ExpireDate.MiladiToCalture();
        /// <summary>
        /// تاریخ شمسی آخرین زمان ورود
        /// </summary>
        [JsonIgnore, XmlIgnore]
        public string LastLoginSh { get => LastLogin.MiladiToCalture(); set { } }
        /// <summary>
        /// Display-only Shamsi text computed from DateRegister and never written to JSON.
        /// </summary>
        [JsonIgnore]
        public string DateRegisterSh => DateRegister.MiladiToCalture();

        /// <summary>
        /// شماره سریالی بانک مشتری در نرم افزار حسابداری کاربر
        /// </summary>
        public string SMSLine { get; set; } = "";
        /// <summary>
        /// یوزر کنترل پنل حسابداری
        /// </summary>
        public string PanelUName { get; set; } = "";
        /// <summary>
        /// پسورد کنترل پنل حسابداری
        /// </summary>
        public string PanelPass { get; set; } = "";
        /// <summary>
        /// نام کاربر
        /// </summary>
        public string Name { get; set; } = "";
        /// <summary>
        /// پسورد کاربر
        /// </summary>
        public string Pass { get; set; } = "";
        /// <summary>
        /// موبایل کاربر
        /// </summary>
        public string Mob { get; set; } = "";
        /// <summary>
        /// توضیحات اضافی
        /// </summary>
        public string Description { get; set; } = "";
        /// <summary>
        /// ایمیل کاربر
        /// </summary>
        public string Mail { get; set; } = "";

        /// <summary>
        /// تاریخ اتمام اعتبار پشتیبانی
        /// </summary>
        public DateTime ExpireDate { get; set; } = DateTime.Now.AddDays(7);
        /// <summary>
        /// فعالیت یا عدم فعالیت کاربر
        /// </summary>
        [DefaultValue(true)]
        public bool Status { get; set; } = true;
        /// <summary>
        /// تاریخ عضویت
        /// </summary>
        public DateTime DateRegister { get; set; } = DateTime.Now;
        /// <summary>
        /// تاریخ آخرین زمان ورود
        /// </summary>
        public DateTime LastLogin { get; set; } = DateTime.Now;
        /// <summary>
        /// کف شماره سریال میلی افزار
        /// </summary>
        public string PC_Serial { get; set; } = "";
        /// <summary>
        /// پارامترهای مخصوص حسابداری سایت ها
        /// این پارامتر فقط برای سایت هاست
        /// </summary>
        public string Server_Parameters { get; set; } = "";
        /// <summary>
        /// A fresh Guid is made per instance. Deserialized values replace it.
        /// </summary>
        public Guid Guid { get; set; } = Guid.NewGuid();

        /// <summary>
        /// شماره دپارتمان مرکز فروش برای کاربر تعیین شده است
        /// </summary>
        short _depId;
        /// <summary>
        /// شماره موقت دپارتمان کاربر، نباید توسط کاربران مقدار دهی شود، مقدار آن باید از دیتابیس تعیین گردد
        /// </summary>
        /// <returns></returns>
        /// <exception cref="Exception"></exception>
        public short DepId
        {
            get => _depId;
            // Once a positive value is stored it can only be set again to the same value. Zero or
            // negative values can still be replaced freely.
            set
            {
                // For example, after DepId = 3, setting 3 again passes but setting 5 throws.
                if (_depId > 0 && value != _depId)
                    throw new Exception("دپارتمان کاربر قابل تغییر نیست");
                _depId = value;
            }
        }
        /// <summary>
        /// شماره کاربریپ این یوزر. این شماره برای تعلق تمام اطلاعات این یوزر به کاربرپی مورد نظر در دیتابیس ثبت می شود
        /// </summary>
        public short UserAccId { get; set; }

        public int DefDepotId { get; set; }

        /// <summary>
        /// Guid ادرس انبار پیش فرض
        /// </summary>
        public Guid DefDepotGuid { get; set; }

        public ENSource Type { get; set; }

        /// <summary>
        /// برای هر حساب تنظیمات کلی برای همان حساب در سایت ذخیره می گردد. این شماره اطلاعات این یوزر را به تنظیمات حساب وی می دهد.
        /// </summary>
        public Guid UserAccGuid { get; set; }

        /// <summary>
        /// نام کامل کاربر با داب داخلی. فقط کاربر قادر به تغییر این فیلد است. در مواقعی که کاربر نام و نام خانوادگی مشترک برای کاربری و مشتری استفاده کرده ، نام کاربر ممکن است با نام مشتری در که حسابداری متفات گردد بر همین لین فلیدی برای این جابخشی قرار داده شده است
        /// </summary>
        public string UserFullName { get; set; }

        /// <summary>
        /// نام دستگاهی که حسابداری وب برای آن قابل دسترسی و ویرایش می باشد، در این فیلد ذخیره می گردد
        /// </summary>
        public long AndroidIme { get; set; }
        /// <summary>
        /// کاربر می تواند مشخص کند که همینی به کجا ارسال شود
        /// Virtula: بودن یعنی در دیتابیس ثبت شد ولی انتقال به تن افزار و ارسال نشد
        /// AutoAuto: بودن یعنی پس از ثبت قابل ارسال در جدول پایگاه داده میلی افزار داده می شود و به محض اجرای میلی افزار بر روی دستگاه کاربر ارسال می گردد
        /// AutoAcc: بودن یعنی ثبت اطلاعات در جدول حسابداری و آماده ارسال برای ذخیره شدن در نرم افزار
        /// </summary>
        public SMSSendType SmsType { get; set; }

        /// <summary>
        /// تاریخ اخرین بروزرسانی
        /// </summary>
        public DateTime Modified { get; set; }

        /// <summary>
        /// شماره پایگاه داده مشتری
        /// </summary>
        public Guid DBGuid { get; set; }

        /// <summary>
        /// Lazily created so LastSaved never reads as null. Assigning null just resets it to a new
        /// empty object on the next read.
        /// </summary>
        PacketParser.Settings.Host.LastSavedNumbers _lastSaved;
        public PacketParser.Settings.Host.LastSavedNumbers LastSaved
        {
            get => _lastSaved ?? (_lastSaved = new PacketParser.Settings.Host.LastSavedNumbers());
            set => _lastSaved = value;
        }
        public WooSyncSettings WordPressSyncSettings { get; set; }
        public WooBaseSettings WordPressBasicSettings { get; set; }
        #endregion
    }
}
