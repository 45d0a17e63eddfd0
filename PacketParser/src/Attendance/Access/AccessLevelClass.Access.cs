/*
 * Holds per-module permission switches and a numeric level that caps how many records of some
 * kinds may be added. AccessLevelClass groups one object per module, and each object carries bool
 * flags that all start true, with a display text and often a help page attached as attributes. The
 * CanInsert-style methods turn the integer value of LevelHozor into fixed limits. ApllyAndTwoClass
 * narrows one object's flags with a second object's flags by logical AND and takes over that
 * object's level. ToString and FromString round-trip an object through JSON text. GetDescription
 * walks a dotted property path by reflection on the shared Instance to return the display text of
 * the last property.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Linq;
using PerformanceEntites.Entities.Attendance;
using Newtonsoft.Json;
using PacketParser.Entities;
using PacketParser.DalInterfaces;
namespace PacketParser.Attendance.Access
{
    public partial class AccessLevelClass
    {
        /// <summary>
        /// Backing field for Instance; stays null until Instance is first read.
        /// </summary>
        private static AccessLevelClass _instance;

        /// <summary>
        /// Static, so one value is shared by every AccessLevelClass. GetType().GetProperties() also
        /// returns public static properties, so ApllyAndTwoClass visits this one too; both of its
        /// reads there return the same shared value.
        /// </summary>
        public static ICheckActivation LkActivation { get; set; }
        

        /// <summary>
        /// The PersianName text on each module property is what GetDescription returns when the
        /// path ends at that module; for example GetDescription("Accounting") returns the text
        /// declared on the Accounting property.
        /// </summary>
        [PersianNameAttribute.PersianName("سال های کاری")]
        public WorkYear WorkYear { get; set; }

        [PersianNameAttribute.PersianName("بخش کارمندان")]        
        public Personnel Personnel { get; set; }

        [PersianNameAttribute.PersianName("کدینگ حسابها")]        
        public CodeingHesab CodeingHesab { get; set; }


        [PersianNameAttribute.PersianName("قرارداد کاری")]        
        public Gharardad Gharardad { get; set; }       


        [PersianNameAttribute.PersianName("پایه سنواتی ")]        
        public BaseYearsSalary BaseYearsSalary { get; set; }

        [PersianNameAttribute.PersianName("فیش حقوقی")]
        
        public BillPrice BillPrice { get; set; }

        [PersianNameAttribute.PersianName("اسناد حسابداری")]        
        public Accounting Accounting { get; set; }


        [PersianNameAttribute.PersianName("کاربران")]        
        public Users Users { get; set; }


        [PersianNameAttribute.PersianName("تردد کارکنان")]        
        public Taradod Taradod { get; set; }


        [PersianNameAttribute.PersianName("صدور انواع مرخصی")]        
        public Vacation Vacation { get; set; }


        [PersianNameAttribute.PersianName("شرکت")]        
        public Company Company { get; set; }


        [PersianNameAttribute.PersianName("شیفت ها")]        
        public Shift Shift { get; set; }


        [PersianNameAttribute.PersianName("دستگاه ها ")]        
        public Device Device { get; set; }


        [PersianNameAttribute.PersianName("گزارشات")]        
        public Reports Reports { get; set; }

        [PersianNameAttribute.PersianName("کسورات توافقی")]               
        public AgreedDeduction AgreedDeduction { get; set; }

        [PersianNameAttribute.PersianName("جدول مالیاتی")]        
        public TaxTable TaxTable { get; set; }

        [PersianNameAttribute.PersianName("لیست بیمه")]        
        public Insurance Insurance { get; set; }


        [PersianNameAttribute.PersianName("تنظيمات نرم\u00ADافزار")]        
        public SoftwareSetting SoftwareSetting { get; set; }
        /// <summary>
        /// Has no PersianName, so GetDescription("LevelHozor") falls back to the single-space
        /// placeholder attribute. Its integer value is the level every CanInsert method compares
        /// against, and ApllyAndTwoClass copies it from the source instead of combining it.
        /// </summary>
        public Level_Hozor LevelHozor { get; set; }

        /// <summary>
        /// Get-only auto-property, so it can be assigned only from a constructor of this class.
        /// </summary>
        public HozoorPackage TypeSoftware { get; }


        /// <summary>
        /// Created on the first read with the constructor argument true, and the same object is
        /// returned on every later read; GetDescription always reads through this object.
        /// </summary>
        public static AccessLevelClass Instance
        {
            get { return _instance ?? (_instance = new AccessLevelClass(true)); }
        }
        /// <summary>
        /// The JSON text produced here is the form FromString reads back.
        /// </summary>
        public override string ToString()
        {
            return Json.ToStringJson(this, Formatting.None);
        }
        /// <summary>
        /// Parses JSON text produced by ToString into a new object; the second argument is passed
        /// through to the Json helper unchanged.
        /// </summary>
        public static AccessLevelClass FromString(string data)
        {
            return Json.FromJson<AccessLevelClass>(data, true);
        }

        /// <summary>
        /// Intersects permissions: for every module object on this instance, each plain bool flag
        /// becomes true only if it is true here and also true on pSrcAccessLevel. For example, if
        /// Accounting.AccountingDelete is true here and false on the source, it ends up false,
        /// while a flag that is false here stays false whatever the source holds. Only this object
        /// is changed.
        /// </summary>
        public void ApllyAndTwoClass(AccessLevelClass pSrcAccessLevel)
        {
            foreach (var property in GetType().GetProperties())
            {
                // The same PropertyInfo is read from both objects, so otherObject1 and
                // otherObject2 are the matching module objects, such as both Accounting groups.
                var otherObject1 = property.GetValue(this, null);
                var otherObject2 = property.GetValue(pSrcAccessLevel, null);
                // A null module object on this side is skipped, so its flags are neither read nor
                // written.
                if (otherObject1 != null)
                    foreach (var property2 in otherObject1.GetType().GetProperties())
                    {
                        // Matching on the type name "Boolean" takes only plain bool properties; a
                        // bool? reports "Nullable`1" and int or enum properties report their own
                        // names, so all of those are left as they are.
                        if (property2.PropertyType.Name == "Boolean")
                        {
                            var a = (bool)property2.GetValue(otherObject1, null);
                            var b = (bool)property2.GetValue(otherObject2, null);
                            // The combined value is written back into this object's module, which
                            // makes the call cumulative: calling it again with another source
                            // narrows the result further.
                            property2.SetValue(otherObject1, a && b);
                        }                        
                    }
            }
            // The level is taken whole from the source after the flags are combined, so any
            // level-based limit afterwards follows the source's level, not this object's.
            LevelHozor = pSrcAccessLevel.LevelHozor;
        }

        /// <summary>
        /// Splits the path on '.' and resolves it starting from Instance, not from the object this
        /// is called on; the attributes are declared on the types, so the result does not depend on
        /// which object was used. An empty string gives a single empty segment that matches no
        /// property, so the result is "".
        /// </summary>
        public string GetDescription(string xparam)
        {
            return GetDescriptionOfObj(xparam.Split('.').ToList(), Instance);
        }

        /// <summary>
        /// Matches pList[0] by exact, case-sensitive name against the public properties of obj. If
        /// more segments remain, it recurses into that property's value with the rest of the list.
        /// For example ["Accounting","AccountingDelete"] moves into Instance.Accounting and returns
        /// the text on AccountingDelete.
        /// </summary>
        string GetDescriptionOfObj(List<string> pList, object obj)
        {
            foreach (var ii in obj.GetType().GetProperties())
            {
                if (ii.Name == pList[0])
                {
                    if (pList.Count > 1)
                    {
                        // The value of the matched property becomes the object for the next level,
                        // so every segment except the last must name a property whose value holds
                        // further properties.
                        return GetDescriptionOfObj(pList.GetRange(1, pList.Count - 1), ii.GetValue(obj));
                    }
                    // Attributes are read from the property itself (inherit true), not from its
                    // value, so a property without a PersianName still produces a result.
                    var colAtts = ii.GetCustomAttributes(true);
                    // Placeholder built from a single space, returned when the matched property
                    // carries no PersianName.
                    var colDesc = new PersianNameAttribute.PersianName(" ");
                    foreach (var ce in colAtts)
                    {
                        if (ce is PersianNameAttribute.PersianName)
                        {
                            // Only the first PersianName found is used, which is why the loop
                            // breaks.
                            colDesc = (ce as PersianNameAttribute.PersianName);
                            break;
                        }

                    }
                    return colDesc.Text;
                }
            }
            // Reached when no property at this level has the requested name; the empty result then
            // passes up through every level of recursion.
            return "";
        }


    }

    /// <summary>
    /// Permission flags for accounting documents. Like every flag group below, each flag starts
    /// true, so a freshly built object grants everything until ApllyAndTwoClass or a deserialized
    /// value turns flags off.
    /// </summary>
    public class Accounting
    {        
        [PersianNameAttribute.PersianName("مشاهد، صدور و اصلاح اسناد حسابداری")]
        [AttHelpURL("New_Item65.htm")]
        [DefaultValue(true)]
        public bool AccountingMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("نمایش سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingDisplay { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingReport { get; set; } = true;

        [PersianNameAttribute.PersianName("چاپ سند حسابداری")]
        [DefaultValue(true)]
        public bool AccountingPrint { get; set; } = true;

        [PersianNameAttribute.PersianName("انتقال سند به حسابداری")]
        [DefaultValue(true)]
        public bool AccountingMove { get; set; } = true;

    }

    /// <summary>
    /// Flags for the agreed-deductions table: view, add, delete and edit.
    /// </summary>
    public class AgreedDeduction
    {
        [PersianNameAttribute.PersianName("جدول کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش کسورات توافقی")]
        [DefaultValue(true)]
        public bool AgreedDeductionUpdate { get; set; } = true;
    }
    /// <summary>
    /// Single flag group; ApllyAndTwoClass still combines its one flag the same way it combines
    /// larger groups.
    /// </summary>
    public class BaseYearsSalary
    {
        [PersianNameAttribute.PersianName("پایه سنواتی ")]
        [AttHelpURL("New_Item47.htm")]
        [DefaultValue(true)]
        public bool BaseYearsSalaryMain { get; set; } = true;

    }

    public class BillPrice
    {

        /// <summary>
        /// Allows insertion only when the integer level is 3 or higher, so levels 0 through 2
        /// return false. It reads nothing but the level and does not consult BillPriceInsert.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel)
        {

            return (int)pAccessLevel.LevelHozor >= 3;



        }

        [PersianNameAttribute.PersianName("فیش حقوقی")]
        [AttHelpURL("New_Item62.htm")]
        [DefaultValue(true)]
        public bool BillPriceMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPriceInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPriceDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPriceUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("نمایش فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPriceDisplay { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش فیش حقوقی")]
        [AttHelpURL("New_Item63.htm")]
        [DefaultValue(true)]
        public bool BillPriceReport { get; set; } = true;

        [PersianNameAttribute.PersianName("چاپ فیش حقوقی")]
        [DefaultValue(true)]
        public bool BillPricePrint { get; set; } = true;
        /// <summary>
        /// Unlike the other flags in this group, this name has no BillPrice prefix;
        /// ApllyAndTwoClass and GetDescription find it by reflection all the same.
        /// </summary>
        [PersianNameAttribute.PersianName("تغییر وضعیت فیش از دائم به موقت")]

        [DefaultValue(true)]
        public bool changeEditStateOfFish { get; set; } = true;

    }

    /// <summary>
    /// Flags for the chart-of-accounts coding screens.
    /// </summary>
    public class CodeingHesab
    {
        [AttHelpURL("New_Item41.htm")]
        [PersianNameAttribute.PersianName("کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabMain { get; set; } = true;

        [PersianNameAttribute.PersianName("اضافه کردن کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف از کدینگ حسابها")]
        [DefaultValue(true)]
        public bool CodeingHesabDelete { get; set; } = true;


    }

    public class Company
    {
        /// <summary>
        /// Caps the count by level: level 2 or below allows up to 1, level 3 up to 2, level 4 up to
        /// 5, and any level above 4 has no cap. A count above the cap returns false; for example,
        /// level 3 with count 3 returns false, and with count 2 returns true.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            var res = true;

            // The comparison <= 2 also covers level 0 and any negative value, so they share the
            // strictest cap of 1.
            if ((int)pAccessLevel.LevelHozor <= 2 && count > 1)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 3 && count > 2)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 4 && count > 5)
            {
                res = false;
            }


            return res;

        }

        [AttHelpURL("New_Item6.htm")]
        [PersianNameAttribute.PersianName("شرکت")]
        [DefaultValue(true)]
        public bool CompanyMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد اطلاعات یک شرکت")]
        [DefaultValue(true)]
        public bool CompanyInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف اطلاعات یک شرکت")]
        [DefaultValue(true)]
        public bool CompanyDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش اطلاعات یک شرکت")]
        [DefaultValue(true)]
        public bool CompanyUpdate { get; set; } = true;
    }
    public class Device
    {
        /// <summary>
        /// Same pattern as Company.CanInsert with a lower cap at level 4: up to 1 at level 2 or
        /// below, up to 2 at level 3, up to 3 at level 4, and no cap above 4. For example, level 4
        /// with count 4 returns false.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            var res = true;
            if ((int)pAccessLevel.LevelHozor <= 2 && count > 1)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 3 && count > 2)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 4 && count > 3)
            {
                res = false;
            }
            return res;

        }

        [PersianNameAttribute.PersianName("تعداد دستگاه های قابل تعریف")]
        [AttHelpURL("New_Item5.htm")]
        [DefaultValue(true)]
        public bool DeviceMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد اطلاعات یک دستگاه")]
        [DefaultValue(true)]
        public bool DeviceInsert { get; set; } = true;


        [PersianNameAttribute.PersianName("حذف اطلاعات یک دستگاه")]
        [DefaultValue(true)]
        public bool DeviceDelete { get; set; } = true;


        [PersianNameAttribute.PersianName("ویرایش اطلاعات یک دستگاه")]
        [DefaultValue(true)]
        public bool DeviceUpdate { get; set; } = true;
    }

    /// <summary>
    /// Flags for work contracts, including separate flags for printing the list and printing one
    /// contract, and for the benefit, deduction and allowance entries inside a contract.
    /// </summary>
    public class Gharardad
    {
        [PersianNameAttribute.PersianName("قرارداد کاری")]
        [AttHelpURL("New_Item42.htm")]
        [DefaultValue(true)]
        public bool GharardadMain { get; set; } = true;

        [PersianNameAttribute.PersianName("افزدون قرارداد جدید")]
        [DefaultValue(true)]
        public bool GharardadInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف یک قرارداد")]
        [DefaultValue(true)]
        public bool GharardadDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش یک قرارداد")]
        [DefaultValue(true)]
        public bool GharardadUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("چاپ لیست قراردادها")]
        [DefaultValue(true)]
        public bool GharardadPrintKol { get; set; } = true;

        [PersianNameAttribute.PersianName("چاپ قرارداد")]
        [DefaultValue(true)]
        public bool GharardadPrint { get; set; } = true;

        [PersianNameAttribute.PersianName("ثبت اطلاعات استخدامی کارکنان ")]
        [DefaultValue(true)]
        public bool GharardadEstekhdami { get; set; } = true;

        [PersianNameAttribute.PersianName("ثبت انواع مزایا و کسورات در قرارداد کاری ")]
        [DefaultValue(true)]
        public bool GharardadCURDMazayaKosorat { get; set; } = true;

        [PersianNameAttribute.PersianName("امکان ثبت پایه سنوات، حق مسکن، حق اولاد و حق خواروبار ")]
        [DefaultValue(true)]
        public bool GharardadHaghs { get; set; } = true;
    }

    /// <summary>
    /// Flags for preparing, exporting and printing the insurance list.
    /// </summary>
    public class Insurance
    {
        [PersianNameAttribute.PersianName("تهیه لیست بیمه")]
        [DefaultValue(true)]
        public bool InsuranceMain { get; set; } = true;

        [PersianNameAttribute.PersianName("تهیه فایل خروجی لیست بیمه")]
        [DefaultValue(true)]
        public bool PreparedDiskett { get; set; } = true;

        [PersianNameAttribute.PersianName("چاپ لیست بیمه")]
        [DefaultValue(true)]
        public bool InsurancePrint { get; set; } = true;
    }

    public class Personnel
    {
        /// <summary>
        /// Personnel caps are wider and start one level lower than in the other classes: level 1 or
        /// below allows up to 5, level 2 up to 20, level 3 up to 50, and level 4 or higher has no
        /// cap. For example, level 2 with count 21 returns false.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            var res = true;

            if ((int)pAccessLevel.LevelHozor <= 1 && count > 5)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 2 && count > 20)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 3 && count > 50)
            {
                res = false;
            }


            return res;


        }

        /// <summary>
        /// Depends only on the level, which must be 2 or higher; the count argument is not read.
        /// </summary>
        public bool CanInsertPersonGroup(AccessLevelClass pAccessLevel, int count)
        {
            return (int)pAccessLevel.LevelHozor >= 2;
        }

        [PersianNameAttribute.PersianName("کارمندان")]
        [AttHelpURL("New_Item38.htm")]
        [DefaultValue(true)]
        public bool PersonnelMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("چاپ اطلاعات یک کارمند")]
        [DefaultValue(true)]
        public bool PersonnelPrint { get; set; } = true;

        [PersianNameAttribute.PersianName("افزودن یا ویرایش کد سخت افزاری")]
        [AttHelpURL("New_Item39.htm")]
        [DefaultValue(true)]
        public bool PersonnelHardWareCodeCust { get; set; } = true;


        [PersianNameAttribute.PersianName("خواندن اطلاعات اثر انگشت")]
        [DefaultValue(true)]
        public bool PersonnelSaveEnrollData { get; set; } = true;

        [PersianNameAttribute.PersianName("اطلاعات گروه کارکنان")]
        [DefaultValue(true)]
        public bool PersonnelGroup { get; set; } = true;
    }

    /// <summary>
    /// Flags for the reports menu and the dynamic report builder.
    /// </summary>
    public class Reports
    {
        [PersianNameAttribute.PersianName("گزارشات")]
        [DefaultValue(true)]
        public bool ReportsMain { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش ساز پویا")]
        [AttHelpURL("New_Item66.htm")]
        [DefaultValue(true)]
        public bool ReportsGozareshSazPoya { get; set; } = true;

    }

    public class Shift
    {
        /// <summary>
        /// Four tiers: up to 1 at level 1 or below, up to 2 at level 2, up to 5 at level 3, up to
        /// 10 at level 4, and no cap above 4. For example, level 3 with count 6 returns false.
        /// </summary>
        public bool CanInsert(AccessLevelClass pAccessLevel, int count)
        {
            var res = true;

            if ((int)pAccessLevel.LevelHozor <= 1 && count > 1)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 2 && count > 2)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 3 && count > 5)
            {
                res = false;
            }
            else if ((int)pAccessLevel.LevelHozor == 4 && count > 10)
            {
                res = false;
            }
            return res;
        }

        /// <summary>
        /// Returns false for level 2 or below and true above that; the count argument is not read.
        /// </summary>
        public bool CanInsertPackage(AccessLevelClass pAccessLevel, int count)
        {
            var res = true;

            if ((int)pAccessLevel.LevelHozor <= 2)
            {
                res = false;
            }



            return res;


        }




        [PersianNameAttribute.PersianName("شیفت ها")]
        [AttHelpURL("New_Item8.htm")]
        [DefaultValue(true)]
        public bool ShiftMain { get; set; } = true;

        [PersianNameAttribute.PersianName("تعریف شیفت پیشرفته")]
        [DefaultValue(true)]
        public bool ShiftAdvance { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد شیفت جدید")]
        [AttHelpURL("rtretewtwe.htm")]
        [DefaultValue(true)]
        public bool ShiftInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف یک شیفت")]
        [DefaultValue(true)]
        public bool ShiftDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش یک شیفت")]
        [AttHelpURL("New_Item97.htm")]
        [DefaultValue(true)]
        public bool ShiftUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("شیفت عادی")]
        [AttHelpURL("New_Item9.htm")]
        [DefaultValue(true)]
        public bool ShiftNormal { get; set; } = true;

        [PersianNameAttribute.PersianName("شیفت شناور")]
        [AttHelpURL("New_Item13.htm")]
        [DefaultValue(true)]
        public bool ShiftShenavar { get; set; } = true;

        [PersianNameAttribute.PersianName("شیفت چرخشی")]
        [AttHelpURL("New_Item27.htm")]
        [DefaultValue(true)]
        public bool ShiftCircle { get; set; } = true;


        [PersianNameAttribute.PersianName("شیفت قابل برنامه ریزی")]
        [AttHelpURL("New_Item29.htm")]
        [DefaultValue(true)]
        public bool ShiftProgrammable { get; set; } = true;
        [PersianNameAttribute.PersianName("شیفت چرخشی صفحه دوم")]
        [AttHelpURL("New_Item28.htm")]
        [DefaultValue(true)]
        public bool ShiftCirclePage2 { get; set; } = true;
        [PersianNameAttribute.PersianName("پکیج ورزشی")]
        [AttHelpURL("New_Item8.htm")]
        [DefaultValue(true)]
        public bool ShiftPackage { get; set; } = true;

    }
    /// <summary>
    /// Flags for the settings screens: password change, SMS settings, work year, backup, salary and
    /// automatic-voucher setup, and miscellaneous settings.
    /// </summary>
    public class SoftwareSetting
    {
        [PersianNameAttribute.PersianName("تنظيمات نرم\u00ADافزار")]
        [AttHelpURL("New_Item71.htm")]
        [DefaultValue(true)]
        public bool SoftwareSettingMain { get; set; } = true;

        [PersianNameAttribute.PersianName("تغییر رمز")]
        [AttHelpURL("New_Item70.htm")]
        [DefaultValue(true)]
        public bool ChangePassword { get; set; } = true;

        [PersianNameAttribute.PersianName("تنظیمات پیامک")]
        [DefaultValue(true)]
        public bool SoftwareSettingPayamak { get; set; } = true;
        [PersianNameAttribute.PersianName("اطلاعات سال کاری")]
        [DefaultValue(true)]
        public bool SaleKari { get; set; } = true;

        [PersianNameAttribute.PersianName("اطلاعات پشتیبان گیری")]
        [DefaultValue(true)]
        public bool Backup { get; set; } = true;

        [PersianNameAttribute.PersianName(" تنظیم اطلاعات حقوقی")]
        [DefaultValue(true)]
        public bool SalaryInf { get; set; } = true;

        [PersianNameAttribute.PersianName("سند اتومات حقوق")]
        [DefaultValue(true)]
        public bool SanadInf { get; set; } = true;

        [PersianNameAttribute.PersianName("تنظیمات متفرقه")]
        [DefaultValue(true)]
        public bool ExtraSetting { get; set; } = true;

    }

    /// <summary>
    /// Flags for attendance records: the insert, delete, edit and display actions, the attendance
    /// reports, online and offline data retrieval, management edits, and special entries such as
    /// holiday, night and shift work or daily missions.
    /// </summary>
    public class Taradod
    {
        [PersianNameAttribute.PersianName("اضافه، حذف، ویرایش تردد پرسنل")]
        [AttHelpURL("New_Item51.htm")]
        [DefaultValue(true)]
        public bool TaradodMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد یک تردد جدید")]
        [DefaultValue(true)]
        public bool TaradodInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف یک تردد")]
        [DefaultValue(true)]
        public bool TaradodDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش یک تردد")]
        [DefaultValue(true)]
        public bool TaradodUpdate { get; set; } = true;

        [PersianNameAttribute.PersianName("نمایش یک تردد")]
        [DefaultValue(true)]
        public bool TaradodDisplay { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش تجمیع تردد")]
        [AttHelpURL("New_Item57.htm")]
        [DefaultValue(true)]
        public bool TaradodReportAmarPersonnel { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش تردد یک شخص در طول بازه تاریخ")]
        [AttHelpURL("New_Item50.htm")]
        [DefaultValue(true)]
        public bool TaradodReportTaradodPersonnel { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش تردد کلیه کارکنان در یک روز خاص")]
        [AttHelpURL("New_Item56.htm")]
        [DefaultValue(true)]
        public bool TaradodReportTaradodPersonnelOnADay { get; set; } = true;

        [PersianNameAttribute.PersianName("گزارش تردد کل کارکنان در طول بازه تاریخ")]
        [DefaultValue(true)]
        public bool RptTaradodAllPersonnel { get; set; } = true;

        [PersianNameAttribute.PersianName("دریافت آنلاین تردد")]
        [DefaultValue(true)]
        public bool TaradodReciveData { get; set; } = true;

        [PersianNameAttribute.PersianName("دریافت آفلاین تردد")]
        [AttHelpURL("New_Item69.htm")]
        [DefaultValue(true)]
        public bool TaradodReciveDataOffLine { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش مدیریتی تردد")]
        [AttHelpURL("New_Item55.htm")]
        [DefaultValue(true)]
        public bool TaradodEditManagement { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش نوع تردد")]
        [AttHelpURL("New_Item54.htm")]
        [DefaultValue(true)]
        public bool TaradodChangeTypeTaradod { get; set; } = true;

        [PersianNameAttribute.PersianName("ثبت تردد جمعه کاری")]
        [DefaultValue(true)]
        public bool TaradodWorkHoliday { get; set; } = true;

        [PersianNameAttribute.PersianName("ثبت تردد شب کاری")]
        [DefaultValue(true)]
        public bool TaradodWorkNight { get; set; } = true;

        [PersianNameAttribute.PersianName("ثبت تردد نوبت کاری")]
        [DefaultValue(true)]
        public bool TaradodWorkShift { get; set; } = true;

        [PersianNameAttribute.PersianName("ثبت ماموریت روزانه")]
        [DefaultValue(true)]
        public bool TaradodMissionDaily { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش و استفاده از کلید های تابعی")]
        [DefaultValue(true)]
        public bool TaradodFunctionKeys { get; set; } = true;

        [PersianNameAttribute.PersianName("ذخیره یک تردد")]
        [DefaultValue(true)]
        public bool TaradodSaveNewTaradod { get; set; } = true;

        [PersianNameAttribute.PersianName("تعریف انواع تردد")]
        [AttHelpURL("New_Item59.htm")]
        [DefaultValue(true)]
        public bool TaradodDefine { get; set; } = true;

        [PersianNameAttribute.PersianName("اصلاح گروهی ترددها")]
        [DefaultValue(true)]
        public bool GroupTaradodEdit { get; set; } = true;



    }
    /// <summary>
    /// Flags for the tax table: view, add, delete and edit.
    /// </summary>
    public class TaxTable
    {
        [PersianNameAttribute.PersianName("جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableMain { get; set; } = true;

        [PersianNameAttribute.PersianName("ایجاد جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableInsert { get; set; } = true;

        [PersianNameAttribute.PersianName("حذف جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableDelete { get; set; } = true;

        [PersianNameAttribute.PersianName("ویرایش جدول مالیات")]
        [DefaultValue(true)]
        public bool TaxtableUpdate { get; set; } = true;

    }


}
