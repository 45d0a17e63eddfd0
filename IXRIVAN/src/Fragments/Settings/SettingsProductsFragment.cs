/*
 * Runs a settings screen where the user picks which product fields a search matches and one of
 * eight product sort orders, and writes each change into the current user's product settings and
 * saves it. OnCreateView inflates the layout, Initialize binds the controls, and Populate loads
 * their states before it attaches any handler, so loading never triggers a save. A checkbox change
 * goes to Item_CheckedChange, which sets one search flag; a radio change goes to
 * SortRadio_CheckedChange, which makes the tapped radio the only checked one and stores the
 * matching ProductSort. Every method wraps its body in a PerfMonitor disposed in finally and logs
 * exceptions to WebErrorLog rather than rethrowing, so a failure leaves the screen partly set up
 * instead of crashing it.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using EntityCache.Business.Accounting;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using System;

namespace IXRIVAN.Fragments.Settings
{
    class SettingsProductsFragment : Fragment
    {
        /// <summary>
        /// Checkboxes mapped by Item_CheckedChange to SrchByCode, SrchByName and SrchByDescription;
        /// they stay null until Initialize runs.
        /// </summary>
        PersianCheckBox productCode;
        PersianCheckBox productName;
        PersianCheckBox productDescription;

        /// <summary>
        /// Checkboxes mapped one-to-one to SrchByTechnical1 through SrchByTechnical8; only
        /// productT1 defaults to checked when no settings exist.
        /// </summary>
        PersianCheckBox productT1;
        PersianCheckBox productT2;
        PersianCheckBox productT3;
        PersianCheckBox productT4;
        PersianCheckBox productT5;
        PersianCheckBox productT6;
        PersianCheckBox productT7;
        PersianCheckBox productT8;

        /// <summary>
        /// One radio per ProductSort value handled here; the code itself keeps at most one checked
        /// through UncheckAllSortRadios rather than relying on the layout to do it.
        /// </summary>
        PersianRadioButton codeAsc;
        PersianRadioButton codeDesc;
        PersianRadioButton nameAsc;
        PersianRadioButton nameDesc;
        PersianRadioButton priceAsc;
        PersianRadioButton priceDesc;
        PersianRadioButton inventoryAsc;
        PersianRadioButton inventoryDesc;

        /// <summary>
        /// Only calls the base method; an exception from it is logged and swallowed.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Returns null only if construction throws, so callers get either a new fragment or null.
        /// </summary>
        public static SettingsProductsFragment NewInstance()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                return new SettingsProductsFragment();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// Initialize must run before Populate, because Populate reads the fields it assigns. Both
        /// catch their own exceptions, so this catch mostly sees inflation failures, and then the
        /// method returns null instead of a view.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                var view = inflater.Inflate(Resource.Layout.SettingsProducts, container, false);
                Initialize(view);
                Populate();
                return view;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// Binds each field by id in the inflated layout. FindViewById returns null for an id it
        /// cannot find, and that null surfaces later as a NullReferenceException in Populate, where
        /// it is logged.
        /// </summary>
        void Initialize(View view)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try

            {
                productCode = view.FindViewById<PersianCheckBox>(Resource.Id.product_code);
                productName = view.FindViewById<PersianCheckBox>(Resource.Id.product_name);
                productDescription = view.FindViewById<PersianCheckBox>(Resource.Id.product_description);

                productT1 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t1);
                productT2 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t2);
                productT3 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t3);
                productT4 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t4);
                productT5 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t5);
                productT6 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t6);
                productT7 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t7);
                productT8 = view.FindViewById<PersianCheckBox>(Resource.Id.product_t8);

                codeAsc = view.FindViewById<PersianRadioButton>(Resource.Id.asc_code);
                codeDesc = view.FindViewById<PersianRadioButton>(Resource.Id.desc_code);
                nameAsc = view.FindViewById<PersianRadioButton>(Resource.Id.asc_name);
                nameDesc = view.FindViewById<PersianRadioButton>(Resource.Id.desc_name);
                priceAsc = view.FindViewById<PersianRadioButton>(Resource.Id.asc_price);
                priceDesc = view.FindViewById<PersianRadioButton>(Resource.Id.desc_price);
                inventoryAsc = view.FindViewById<PersianRadioButton>(Resource.Id.asc_inventory);
                inventoryDesc = view.FindViewById<PersianRadioButton>(Resource.Id.desc_inventory);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Sets every checkbox from the user's product settings, using a default when any link in
        /// CurrentUser.Settings.Products is null: name and technical 1 on, the rest off. All
        /// assignments happen before the handlers are attached, so loading saved state does not
        /// call SaveAsync.
        /// </summary>
        void Populate()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // With no current user the ?. chain gives null and ?? turns it into false, so
                // productCode starts unchecked; a stored true or false is used as is.
                productCode.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByCode ?? false;
                productName.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByName ?? true;
                productDescription.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByDescription ?? false;

                productT1.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical1 ?? true;
                productT2.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical2 ?? false;
                productT3.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical3 ?? false;
                productT4.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical4 ?? false;
                productT5.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical5 ?? false;
                productT6.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical6 ?? false;
                productT7.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical7 ?? false;
                productT8.Checked = UserAccBusiness.CurrentUser?.Settings?.Products?.SrchByTechnical8 ?? false;

                // Must come before RegisterSortRadios for the same reason: checking the stored
                // radio with its handler attached would run SortRadio_CheckedChange and save the
                // sort back.
                InitializeSortRadios();

                // From here on each checkbox change, whether by the user or by code, writes a flag
                // and saves.
                productCode.CheckedChange += Item_CheckedChange;
                productName.CheckedChange += Item_CheckedChange;
                productDescription.CheckedChange += Item_CheckedChange;

                productT1.CheckedChange += Item_CheckedChange;
                productT2.CheckedChange += Item_CheckedChange;
                productT3.CheckedChange += Item_CheckedChange;
                productT4.CheckedChange += Item_CheckedChange;
                productT5.CheckedChange += Item_CheckedChange;
                productT6.CheckedChange += Item_CheckedChange;
                productT7.CheckedChange += Item_CheckedChange;
                productT8.CheckedChange += Item_CheckedChange;

                // Attaches the sort handlers last, so after Populate every control is live.
                RegisterSortRadios();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// Unlike Populate, this uses no null-conditional access: with no user or settings a
        /// NullReferenceException is logged and all radios stay unchecked. A ProductSort value not
        /// listed in the switch also leaves every radio unchecked.
        /// </summary>
        void InitializeSortRadios()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                switch (UserAccBusiness.CurrentUser.Settings.Products.ProductSort)
                {
                    case ProductSort.NameASC:
                        nameAsc.Checked = true;
                        break;
                    case ProductSort.NameDESC:
                        nameDesc.Checked = true;
                        break;
                    case ProductSort.CodeASC:
                        codeAsc.Checked = true;
                        break;
                    case ProductSort.CodeDESC:
                        codeDesc.Checked = true;
                        break;
                    case ProductSort.PriceASC:
                        priceAsc.Checked = true;
                        break;
                    case ProductSort.PriceDESC:
                        priceDesc.Checked = true;
                        break;
                    case ProductSort.InventoryASC:
                        inventoryAsc.Checked = true;
                        break;
                    case ProductSort.InventoryDESC:
                        inventoryDesc.Checked = true;
                        break;
                }
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// CheckedChange fires for both checking and unchecking, and e.IsChecked is not read, so
        /// the sender always ends as the only checked radio. The handlers are detached first
        /// because UncheckAllSortRadios and CheckSpecificSortRadio set Checked, which raises
        /// CheckedChange again and would re-enter this method once per radio they touch. Example:
        /// with nameAsc checked, tapping priceDesc unchecks all eight, checks priceDesc, stores
        /// PriceDESC and reattaches.
        /// </summary>
        void SortRadio_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // The as cast yields null for a sender that is not a PersianRadioButton, and then
                // no branch in CheckSpecificSortRadio matches.
                PersianRadioButton radio = sender as PersianRadioButton;

                UnregisterSortRadios();

                UncheckAllSortRadios();
                CheckSpecificSortRadio(radio);
                RegisterSortRadios();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// Counterpart of RegisterSortRadios; together they keep exactly one
        /// SortRadio_CheckedChange subscription per radio, since each += adds another one.
        /// </summary>
        void UnregisterSortRadios()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                codeAsc.CheckedChange -= SortRadio_CheckedChange;
                codeDesc.CheckedChange -= SortRadio_CheckedChange;
                nameAsc.CheckedChange -= SortRadio_CheckedChange;
                nameDesc.CheckedChange -= SortRadio_CheckedChange;
                priceAsc.CheckedChange -= SortRadio_CheckedChange;
                priceDesc.CheckedChange -= SortRadio_CheckedChange;
                inventoryAsc.CheckedChange -= SortRadio_CheckedChange;
                inventoryDesc.CheckedChange -= SortRadio_CheckedChange;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// Called once by Populate and again at the end of each SortRadio_CheckedChange, each time
        /// after handlers were removed, so subscriptions do not pile up.
        /// </summary>
        void RegisterSortRadios()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                codeAsc.CheckedChange += SortRadio_CheckedChange;
                codeDesc.CheckedChange += SortRadio_CheckedChange;
                nameAsc.CheckedChange += SortRadio_CheckedChange;
                nameDesc.CheckedChange += SortRadio_CheckedChange;
                priceAsc.CheckedChange += SortRadio_CheckedChange;
                priceDesc.CheckedChange += SortRadio_CheckedChange;
                inventoryAsc.CheckedChange += SortRadio_CheckedChange;
                inventoryDesc.CheckedChange += SortRadio_CheckedChange;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// Clears all eight radios so that only the one checked next remains; it runs while the
        /// handlers are detached, so these changes save nothing.
        /// </summary>
        void UncheckAllSortRadios()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                codeAsc.Checked = false;
                codeDesc.Checked = false;
                nameAsc.Checked = false;
                nameDesc.Checked = false;
                priceAsc.Checked = false;
                priceDesc.Checked = false;
                inventoryAsc.Checked = false;
                inventoryDesc.Checked = false;
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Checks the given radio and writes the matching ProductSort, then saves. A sender equal
        /// to none of the eight changes nothing but still reaches the save.
        /// </summary>
        void CheckSpecificSortRadio(PersianRadioButton sender)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // ProductSort is read through the lifted ?. chain, so this is null only when a
                // link is missing; the method then returns early, and since UncheckAllSortRadios
                // already ran, no radio is left checked.
                if (UserAccBusiness.CurrentUser?.Settings?.Products?.ProductSort == null)
                {
                    return;
                }

                if (sender == codeAsc)
                {
                    codeAsc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.CodeASC;
                }
                else if (sender == codeDesc)
                {
                    codeDesc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.CodeDESC;
                }
                else if (sender == nameAsc)
                {
                    nameAsc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.NameASC;
                }
                else if (sender == nameDesc)
                {
                    nameDesc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.NameDESC;
                }
                else if (sender == priceAsc)
                {
                    priceAsc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.PriceASC;
                }
                else if (sender == priceDesc)
                {
                    priceDesc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.PriceDESC;
                }
                else if (sender == inventoryAsc)
                {
                    inventoryAsc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.InventoryASC;
                }
                else if (sender == inventoryDesc)
                {
                    inventoryDesc.Checked = true;
                    UserAccBusiness.CurrentUser.Settings.Products.ProductSort = ProductSort.InventoryDESC;
                }
                
                // The task from SaveAsync is not awaited, so its outcome is not seen here.
                UserAccBusiness.CurrentUser?.SaveAsync(true);
            }
            catch (NullReferenceException)
            {
                // A NullReferenceException on this path, such as the user's settings being gone
                // when written, shows the user a long toast instead of being logged; other
                // exceptions go to WebErrorLog.
                Toast.MakeText(Context, "خطایی در ذخیره تنظیمات رخ داده لطفا این صفحه را بسته و مجددا باز نمایید", ToastLength.Long).Show();
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
        /// <summary>
        /// Finds which checkbox raised the event by reference and copies e.IsChecked into the
        /// matching search flag; unchecking stores false the same way.
        /// </summary>
        void Item_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                PersianCheckBox checkBox = sender as PersianCheckBox;

                // These writes use no null-conditional access, so with no current user or settings
                // the NullReferenceException is logged and nothing is saved.
                if (checkBox == productCode)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByCode = e.IsChecked;
                }
                else if (checkBox == productName)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByName = e.IsChecked;
                }
                else if (checkBox == productDescription)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByDescription = e.IsChecked;
                }
                else if (checkBox == productT1)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical1 = e.IsChecked;
                }
                else if (checkBox == productT2)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical2 = e.IsChecked;
                }
                else if (checkBox == productT3)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical3 = e.IsChecked;
                }
                else if (checkBox == productT4)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical4 = e.IsChecked;
                }
                else if (checkBox == productT5)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical5 = e.IsChecked;
                }
                else if (checkBox == productT6)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical6 = e.IsChecked;
                }
                else if (checkBox == productT7)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical7 = e.IsChecked;
                }
                else if (checkBox == productT8)
                {
                    UserAccBusiness.CurrentUser.Settings.Products.SrchByTechnical8 = e.IsChecked;
                }


                // Stamps Modified with local time before every save, even when the sender matched
                // none of the checkboxes.
                UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
                // Called without awaiting, so the handler returns before the save finishes and
                // does not observe its result.
                UserAccBusiness.CurrentUser.SaveAsync(true);
            }
            catch (Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
    }
}
