using System;
using System.Collections.Generic;
using System.Linq;
using PacketParser.Entities;

namespace PacketParser.Access
{
    
    /// <summary>
    /// Collects which cached data sets must be reloaded after a user's access rights change;
    /// HasChanged is true when any flag is set.
    /// </summary>
    public class UserAccessChanges
    {
        /// <summary>
        /// اگر تغییر یک کاربر در دسترسی خاصی بر روی دگمه ذخیره بود این فلگ برای  اکسس های دیگر مسئول بازنشانی می باشد
        /// </summary>
        public bool ResetProductsGroup { get; private set; }
        /// <summary>
        /// Short-named alias with a public setter, so the flag can be written from outside even
        /// though the named property's setter is private.
        /// </summary>
        public bool a { get { return ResetProductsGroup; } set { ResetProductsGroup = value; } }
        /// <summary>
        /// اگر تغییر یک کاربر در دسترسی خاصی بر روی دگمه ذخیره بود این فلگ برای  اکسس های دیگر مسئول بازنشانی می باشد
        /// </summary>
        public bool ResetProducts { get; private set; }
        public bool a1 { get { return ResetProducts; } set { ResetProducts = value; } }
        /// <summary>
        /// اگر تغییر یک کاربر در دسترسی خاصی بر روی دگمه ذخیره بود این فلگ برای  اکسس های دیگر مسئول بازنشانی می باشد
        /// </summary>

        private bool resetCustomers;
        public bool ResetCustomers
        {
            get
            {
                return resetCustomers;
            }
            private set
            {
                resetCustomers = value;
                // Setting this flag in either direction also sets ResetHesabTree to true, so
                // assigning false still marks the tree for reset.
                ResetHesabTree = true;
            }
        }
        /// <summary>
        /// Goes through the ResetCustomers setter, so writing false here still sets ResetHesabTree.
        /// </summary>
        public bool b { get { return ResetCustomers; } set { ResetCustomers = value; } }
        /// <summary>
        /// اگر تغییر یک کاربر در دسترسی خاصی بر روی دگمه ذخیره بود این فلگ برای  اکسس های دیگر مسئول بازنشانی می باشد
        /// </summary>
        public bool ResetCustomersGroup { get; private set; }
        public bool B1 { get { return ResetCustomersGroup; } set { ResetCustomersGroup = value; } }
        /// <summary>
        /// اگر تغییر یک کاربر در دسترسی خاصی بر روی دگمه ذخیره بود این فلگ برای  اکسس های دیگر مسئول بازنشانی می باشد
        /// </summary>
        public bool ResetHesabTree { get; private set; }
        public bool c { get { return ResetHesabTree; } set { ResetHesabTree = value; } }
        /// <summary>
        /// اگر تغییر یک کاربر در دسترسی خاصی بر روی دگمه ذخیره بود این فلگ برای  اکسس های دیگر مسئول بازنشانی می باشد
        /// </summary>
        public bool ResetDepot { get; private set; }
        public bool c1 { get { return ResetDepot; } set { ResetDepot = value; } }
        /// <summary>
        /// اگر تغییر یک کاربر در دسترسی خاصی بر روی دگمه ذخیره بود این فلگ برای  اکسس های دیگر مسئول بازنشانی می باشد
        /// </summary>
        public bool HasChanged { get { return ResetHesabTree || ResetCustomersGroup || ResetCustomers || ResetProducts || ResetProductsGroup|| ResetDepot; } }
        public bool d { get { return HasChanged; } }

        /// <summary>
        /// آیدی یوزر
        /// </summary>
        public short UserAccId { get; set; }
        public short e { get { return UserAccId; } set { UserAccId = value; } }

        /// <summary>
        /// سازنده کلاس
        /// </summary>
        /// <param name="OldUser"></param>
        /// <param name="NewUser"></param>
        /// <param name="depId"></param>
        public UserAccessChanges(WebUserAcc OldUser, WebUserAcc NewUser, short depId)
        {
            // Any exception is logged and swallowed, so a failed comparison leaves the flags as
            // set so far and UserAccId at zero.
            using (var p = new PerfMonitor())
            {
                try
                {
                    // A null old user is compared as a fresh default user with the new user's Id
                    // and default rights, so any right that differs from the default counts as a change.
                    if (OldUser == null)
                        OldUser = new WebUserAcc() { Id = NewUser?.Id ?? 0, UserAccess = new AccessLevel() { PrdGroupList = new List<short>(), TafsilGroupList = new List<short>() } };
                    // A null new user returns before UserAccId is set; all flags stay false.
                    if (NewUser == null)
                        return;

                    EvaluateChanges(OldUser, NewUser);
                    // Set only after evaluation, so UserAccId stays zero when EvaluateChanges
                    // throws. With a null OldUser it takes the new user's Id.
                    UserAccId = OldUser.Id;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }


        /// <summary>
        /// بررسی تغییرات دسترسی های کاربر
        /// </summary>
        /// <param name="OldUser"></param>
        /// <param name="NewUser"></param>
        private void EvaluateChanges(WebUserAcc OldUser, WebUserAcc NewUser)
        {
            using (var p = new PerfMonitor(nameof(EvaluateChanges)))
            {
                try
                {
                    // Users with different Ids are not compared, so no flag is set; the same holds
                    // when either UserAccess is null.
                    if (OldUser == null || NewUser == null || OldUser.Id != NewUser.Id || OldUser.UserAccess == null || NewUser.UserAccess == null)
                        return;


                    if (OldUser.UserAccess.Product.Product_DastrasiBeKalahayeKhas !=
                        NewUser.UserAccess.Product.Product_DastrasiBeKalahayeKhas)
                        ResetProducts = ResetProductsGroup = true;

                    // Set comparison: with old {1,2} and new {2,3} the union has 3 distinct items
                    // against 2 old ones, so it counts as a change. Equal counts plus no new items
                    // means the sets match, whatever the order.
                    var cnt = new List<short>(OldUser.UserAccess.PrdGroupList);
                    cnt.AddRange(NewUser.UserAccess.PrdGroupList);
                    if (cnt
                            ?.Distinct()
                            .ToList()
                            .Count() != OldUser.UserAccess.PrdGroupList.Count || OldUser.UserAccess.PrdGroupList.Count != NewUser.UserAccess.PrdGroupList.Count)
                        ResetProducts = ResetProductsGroup = true;

                    if (OldUser.DepotGuid != NewUser.DepotGuid)
                        ResetProducts = true;
                    if (OldUser.UserAccess.Product.Product_See != NewUser.UserAccess.Product.Product_See)
                        ResetProducts = true;
                    if (OldUser.UserAccess.Product.Product_SeeMojoodi != NewUser.UserAccess.Product.Product_SeeMojoodi)
                        ResetProducts = true;

                    if (OldUser.UserAccess.Customers.Customer_DastrasiBeAshkhaseKhas !=
                        NewUser.UserAccess.Customers.Customer_DastrasiBeAshkhaseKhas)
                        ResetCustomersGroup = ResetCustomers = true;

                    if (OldUser.UserAccess.Customers.Customer_See != NewUser.UserAccess.Customers.Customer_See)
                        ResetCustomersGroup = ResetCustomers = true;
                    if (OldUser.VisitorId != NewUser.VisitorId)
                        ResetCustomers = ResetHesabTree = true;

                    if (OldUser.UserAccess.Bardasht.Bardasht_SeeAccount != NewUser.UserAccess.Bardasht.Bardasht_SeeAccount)
                        ResetHesabTree = true;
                    if (OldUser.UserAccess.Bardasht.Bardasht_See != NewUser.UserAccess.Bardasht.Bardasht_See)
                        ResetHesabTree = true;

                    if (OldUser.UserAccess.Hazine.Hazine_See != NewUser.UserAccess.Hazine.Hazine_See)
                        ResetHesabTree = true;
                    if (OldUser.UserAccess.Hazine.Hazine_SeeAccount != NewUser.UserAccess.Hazine.Hazine_SeeAccount)
                        ResetHesabTree = true;

                    if (OldUser.UserAccess.Sandogh.Sandogh_SeeMojodi != NewUser.UserAccess.Sandogh.Sandogh_SeeMojodi)
                        ResetHesabTree = true;
                    if (OldUser.UserAccess.Sandogh.Sandogh_See != NewUser.UserAccess.Sandogh.Sandogh_See)
                        ResetHesabTree = true;
                    if (OldUser.SandoghId != NewUser.SandoghId || OldUser.SandoghGuid != NewUser.SandoghGuid)
                        ResetHesabTree = true;


                    if (OldUser.UserAccess.Bank.Bank_SeeMojodi != NewUser.UserAccess.Bank.Bank_SeeMojodi)
                        ResetHesabTree = true;
                    if (OldUser.UserAccess.Bank.Bank_See != NewUser.UserAccess.Bank.Bank_See)
                        ResetHesabTree = true;

                    if (OldUser.BankId1 != NewUser.BankId1 || OldUser.BankGuid1 != NewUser.BankGuid1)
                        ResetHesabTree = true;
                    if (OldUser.BankId2 != NewUser.BankId2 || OldUser.BankGuid2 != NewUser.BankGuid2)
                        ResetHesabTree = true;
                    if (OldUser.BankId3 != NewUser.BankId3 || OldUser.BankGuid3 != NewUser.BankGuid3)
                        ResetHesabTree = true;
                    if (OldUser.BankId4 != NewUser.BankId4 || OldUser.BankGuid4 != NewUser.BankGuid4)
                        ResetHesabTree = true;


                    // Same set comparison as for product groups, applied to the Tafsil groups.
                    var temo = new List<short>(OldUser.UserAccess.TafsilGroupList);
                    temo.AddRange(NewUser.UserAccess.TafsilGroupList);
                    if (temo
                            .Distinct()
                            .ToList()
                            .Count() != OldUser.UserAccess.TafsilGroupList.Count || OldUser.UserAccess.TafsilGroupList.Count != NewUser.UserAccess.TafsilGroupList.Count)
                        ResetHesabTree = true;

                    if (OldUser.AllBanksAccess != NewUser.AllBanksAccess)
                        ResetHesabTree = true;
                    if (OldUser.AllVisitorAccess != NewUser.AllVisitorAccess)
                        ResetCustomers = true;
                    if (OldUser.AllSandoghsAccess != NewUser.AllSandoghsAccess)
                        ResetHesabTree = true;
                    // A change in depot-wide access resets both products and depots.
                    if (NewUser.AllDepotsAccess != OldUser.AllDepotsAccess)
                        ResetProducts = ResetDepot = true;

                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

    }
}
