/*
 * Shows the items of the order held by the host activity, with a discount editable as an amount or
 * a percent, and footers for discount, total, line count and total quantity. The order is read
 * through the activity cast to IFactor each time it is needed, and it is written back after every
 * discount edit. Editing one discount field recomputes the other. The isEditing flag, set under a
 * lock, stops the two TextChanged handlers from triggering each other, and each edit then raises
 * SumChanged and refreshes the footers. OnCreateView finds the views and wires the handlers,
 * becoming visible reapplies the discount, edit rights and list layout, and OnResume rebuilds the
 * adapter. Most methods log exceptions through WebErrorLog and time themselves with a PerfMonitor
 * disposed in finally.
 */
using System;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.Adapters;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN.Fragments.Factor
{
    /// <summary>
    /// Implements ITotalSum so the item adapter can receive this fragment and reach OnSumChanged
    /// and RefreshAdapter.
    /// </summary>
    internal class FactorExtraFragment : Fragment, ITotalSum
    {
        PersianEditText discountPercent;
        PersianEditText discountPrice;
        PersianTextView footerDiscount;
        PersianTextView footerSum;
        PersianTextView footerCount;
        PersianTextView footerCountEach;

        RecyclerView productItems;

        LinearLayout headerParent;
        LinearLayout footerSumParent;
        LinearLayout footerDiscountParent;
        LinearLayout footerCountParent;
        LinearLayout footerCountEachParent;
        /// <summary>
        /// Lock taken around each block that sets isEditing and writes the opposite discount field.
        /// </summary>
        private readonly object loc = new object();
        /// <summary>
        /// Raised by OnSumChanged after every discount edit, before the footers are redrawn.
        /// </summary>
        public event EventHandler SumChanged;
        /// <summary>
        /// While true, both TextChanged handlers and RefreshDiscount return at once, so text
        /// written by code is not treated as a user edit.
        /// </summary>
        private bool isEditing;
        public override void OnCreate(Bundle savedInstanceState)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
            }
            catch (Exception ex)
            {
                
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // Initialize must run before Populate, because Populate reads productItems and the
                // discount fields that Initialize finds.
                View v = inflater.Inflate(Resource.Layout.layout_factor_extra, container, false);
                Initialize(v);
                Populate();
                return v;
            }
            catch (Exception ex)
            {
                
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // On failure the fragment gets a null view, and later calls that touch the view
                // fields fail inside their own catch blocks.
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
                
            }
        }

        public override void OnResume()
        {
            base.OnResume();
            try
            {
                // A new adapter is built on each resume so the rows reflect the order as it stands
                // now, with this fragment passed as the ITotalSum callback.
                productItems.SetAdapter(new FactorItemsAdapter(Activity, productItems, this));
                RefreshHeaderAndFooter();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override void OnDestroyView()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                base.OnDestroyView();
                
                try
                {
                    // The inner catch swallows the failure when the fields were never assigned,
                    // for example when OnCreateView failed.
                    discountPercent.TextChanged -= DiscountPercent_TextChanged;
                    discountPrice.TextChanged -= DiscountPrice_TextChanged;
                }
                catch (Exception)
                {

                }
            }
            catch (Exception ex)
            {

                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public override bool UserVisibleHint
        {
            get => base.UserVisibleHint;
            set
            {
                base.UserVisibleHint = value;
                // Runs only when the tab is shown and a view exists: RefreshDiscount reapplies the
                // amount, MonitorPrice sets edit rights from the current sum, and SetupAdapter
                // shows or hides the list.
                if (value)
                {
                    if (View != null)
                    {
                        RefreshDiscount();
                        MonitorPrice();
                        SetupAdapter();

                    }
                }

            }
        }

        public static FactorExtraFragment NewInstance()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                return new FactorExtraFragment() { };
            }
            catch (Exception ex)
            {
                
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;

            }
            finally
            {
                perfMonitor.Dispose();
            }

        }

        private void Initialize(View view)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                discountPercent = view.FindViewById<PersianEditText>(Resource.Id.discountPercent);
                discountPrice = view.FindViewById<PersianEditText>(Resource.Id.discountPrice);
                footerSum = view.FindViewById<PersianTextView>(Resource.Id.footerSum);
                footerDiscount = view.FindViewById<PersianTextView>(Resource.Id.footerDiscount);
                footerCount = view.FindViewById<PersianTextView>(Resource.Id.footerCount);

                productItems = view.FindViewById<RecyclerView>(Resource.Id.productItems);
          
                headerParent = view.FindViewById<LinearLayout>(Resource.Id.headerParent);
                footerSumParent = view.FindViewById<LinearLayout>(Resource.Id.footerSumParent);
                footerDiscountParent = view. FindViewById<LinearLayout>( Resource.Id.footerDiscountParent);
                footerCountParent = view.FindViewById<LinearLayout>(Resource.Id.footerCountParent);
                footerCountEach = view.FindViewById<PersianTextView>(Resource.Id.footerCountEach);
                footerCountEachParent = view.FindViewById<LinearLayout>(Resource.Id.footerCountEachParent);

                // The first enablement pass depends only on the order's EnableDiscount, and
                // Populate and MonitorPrice may disable the fields afterwards.
                if (Factor != null)
                {
                    discountPercent.Enabled = Factor.EnableDiscount();
                    discountPrice.Enabled = Factor.EnableDiscount();
                }
            }
            catch (Exception ex)
            {
                
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        private void Populate()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            // The step marker is written into the error log, so a failure shows which stage was
            // reached.
            int step = 0;
            try
            {
                if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed)
                {
                   return;
                }

                step = 1;

                InitializeDiscount();

                
                step = 2;
                // The animator and layout manager are set only when missing, so running Populate
                // again does not replace them.
                if (productItems.GetItemAnimator() == null)
                {
                    productItems.SetItemAnimator(new DefaultItemAnimator());
                }

                if (productItems.GetLayoutManager() == null)
                {
                    productItems.SetLayoutManager(new LinearLayoutManager(Activity));
                }

              

                step = 4;
                // Edits are allowed only for a temporary order. A null anywhere in the user access
                // chain compares as not false, so it is treated as permission granted.
                if (Factor?.IsTemp == true && UserAccBusiness.CurrentUser?.UserAccess?.Sell?.Sell_EditAghlamDiscount != false)
                {
                    step = 5;
                    // Removing each handler before adding it keeps exactly one subscription no
                    // matter how often Populate runs.
                    discountPercent.TextChanged -= DiscountPercent_TextChanged;
                    discountPercent.TextChanged += DiscountPercent_TextChanged;
                    discountPrice.TextChanged -= DiscountPrice_TextChanged;
                    discountPrice.TextChanged += DiscountPrice_TextChanged;
                }
                else
                {
                    step = 6;
                    discountPercent.Enabled = false;
                    discountPrice.Enabled = false;
                }

                step = 7;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex,$"line:{step}");
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        private void DiscountPrice_TextChanged(object sender, TextChangedEventArgs e)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // Empty text is ignored, so clearing the amount field leaves the order's Discount
                // unchanged.
                if (isEditing || string.IsNullOrEmpty(e?.Text?.ToString()))
                {
                    return;
                }
               
                OrderBusiness factor = Activity.CastTo<IFactor>().Factor;
           
                try
                {
                    
                    // The text is normalised by Text.FixString before parsing. Text that is not a
                    // whole number shows a toast containing the normalised text and changes
                    // nothing.
                    if (!int.TryParse(Text.FixString(e.Text.ToString()), out int newPrice))
                    {
                        Toast.MakeText(Context,"مقدار غیر مجاز است."+ Text.FixString(e.Text.ToString()) ,ToastLength.Long).Show();
                        return;
                    }

                    // With a zero goods sum the discount is not stored, but the order is still
                    // written back and SumChanged still fires.
                    if (factor.SumKala > 0)
                    {
                        lock (loc)
                        {
                            isEditing = true;
                            // For example, an amount of 1500 on SumKala 20000 gives 7.5, rounded
                            // to two places and shown as "7.50". A whole result such as 10 uses N0
                            // and is shown as "10".
                            double percent = newPrice / (double)factor.SumKala * 100;
                            percent = Math.Round(percent, 2);
                            // Writing the percent field fires DiscountPercent_TextChanged, which
                            // returns at once because isEditing is true.
                            discountPercent.Text = percent.ToString(percent % 1 == 0 ? "N0" : "N2");
                            isEditing = false;
                        }

                        // The amount is stored outside the lock, after the percent text has been
                        // updated.
                        factor.Discount = newPrice;
                    }
                   
                    Activity.CastTo<IFactor>().Factor = factor;
                    OnSumChanged(new EventArgs());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Reads the order fresh from the host activity on every access, with no copy cached in
        /// this fragment.
        /// </summary>
        public OrderBusiness Factor => Activity.CastTo<IFactor>().Factor;


        private void DiscountPercent_TextChanged(object sender,TextChangedEventArgs e)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                if (isEditing)
                {
                    return;
                }
              
                OrderBusiness factor = Activity.CastTo<IFactor>().Factor;
                try
                {
                    // Text that is not a number, or that parses to infinity or NaN, is ignored and
                    // leaves the amount field and the order unchanged.
                    if (!double.TryParse(Text.FixString(e.Text.ToString()), out double percent))
                    {
                        return;
                    }

                    if (!Double.IsFinite(percent))
                    {
                        return;
                    }

                    // The recompute runs only for a nonzero goods sum. Otherwise the order is
                    // written back unchanged and SumChanged still fires.
                    if (factor.SumKala != 0)
                    {
                        lock (loc)
                        {
                            isEditing = true;
                            // For example, 7.5 percent of SumKala 20000 is 1500, rounded to whole
                            // units. Writing the amount field is ignored by its own handler
                            // because isEditing is set.
                            double price = Math.Round(percent * (double)factor.SumKala / 100, 0);
                            discountPrice.Text = Math.Round(price, 0).ToString();
                            factor.Discount = (decimal)price;
                            isEditing = false;
                        }
                    }
                    
                    Activity.CastTo<IFactor>().Factor = factor;
                    OnSumChanged(new EventArgs());
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Takes the amount currently shown in the text field, stores it as the order's Discount,
        /// and recomputes the percent text from it.
        /// </summary>
        private void RefreshDiscount()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
         int step = 0;
            try
            {
                
                // A null field means the view was never created, so there is nothing to refresh.
                if (discountPercent == null)
                {
                    return;
                }

                step = 1;
                if (isEditing)
                {
                    return;
                }
           

                step = 2;
     
                try
                {
                    // decimal.Parse throws on empty text or text it cannot read. The inner catch
                    // then logs the failure with step 2 and leaves the order untouched.
                    decimal price = decimal.Parse(discountPrice.Text);
                    step = 3;
                  
                    OrderBusiness factor = Activity.CastTo<IFactor>().Factor;
                   
                    step = 4;
                    lock (loc)
                    {
                        step = 5;
                        isEditing = true;
                        step = 6;
                        // The test uses the Discount stored before this call, not the parsed
                        // amount. When that stored Discount is not below SumKala, the percent is
                        // shown as "0".
                        if (factor.SumKala > factor.Discount)
                        {
                            discountPrice.Text = price.ToString();
                            step = 7;
                            // For example, an amount of 1500 on SumKala 20000 gives 7.5, which is
                            // shown with N2 as "7.50".
                            var percent = (price / factor.SumKala) * new decimal(100);
                            step = 8;
                            discountPercent.Text = percent.ToString(percent % decimal.One == 0 ? "N0" : "N2");
                            step = 9;
                        }
                        else
                        {
                            discountPercent.Text = "0";
                            step = 10;
                        }

                        isEditing = false;
                    }

                    // The parsed amount is stored in both branches, including the one that shows a
                    // zero percent.
                    factor.Discount = price;
                    
                    step = 11;
                    Activity.CastTo<IFactor>().Factor = factor;
                    step = 12;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex,$"Line:{step}");
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Fills both discount fields from the order when the view is built. The amount is cast to
        /// int, which truncates, so a Discount of 1500.75 is shown as "1500".
        /// </summary>
        private void InitializeDiscount()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed)
                {
                   return;
                }

                var factor = Activity.CastTo<IFactor>().Factor;

                if (factor == null)
                {
                    return;
                }


                // isEditing is set without the lock, so any subscribed handler ignores these
                // writes. On the Populate path the handlers are attached only after this runs.
                isEditing = true;
                discountPrice.Text = ((int)factor.Discount).ToString();
                discountPercent.Text = factor.DiscountPercent.ToString(
                    factor.DiscountPercent % 1 == 0 ? "N0" : "N2");
                isEditing = false;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// The passed argument is not forwarded: listeners receive a new EventArgs.
        /// </summary>
        public void OnSumChanged(EventArgs e)
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                SumChanged?.Invoke(this, new EventArgs());
                // Footers are redrawn after listeners run, so they show any change a listener made
                // to the order.
                RefreshHeaderAndFooter();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        private void MonitorPrice()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // Discount is editable only while there is a positive goods sum. This runs each
                // time the tab becomes visible, and applies the same rights checks as Initialize
                // and Populate.
                var factor = Activity.CastTo<IFactor>().Factor;
                if (factor.SumKala > 0 && factor.EnableDiscount() && factor.IsTemp == true && UserAccBusiness.CurrentUser?.UserAccess?.Sell?.Sell_EditAghlamDiscount != false)
                {
                    discountPercent.Enabled = true;
                    discountPrice.Enabled = true;
                }
                else
                {
                    discountPrice.Enabled = false;
                    discountPercent.Enabled = false;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        private void SetupAdapter()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                // A non-empty item list shows all six sections and gets a fresh adapter. An empty
                // list hides them and keeps the current adapter.
                if (Activity.CastTo<IFactor>().Factor.ListKala.Count > 0)
                {
                    headerParent.Visibility =
                    productItems.Visibility =
                    footerSumParent.Visibility =
                        footerDiscountParent.Visibility =
                            footerCountParent.Visibility =
                                footerCountEachParent.Visibility =
                                    ViewStates.Visible;

                    productItems.SetAdapter(new FactorItemsAdapter(Activity, productItems, this));
                }
                else
                {
                    headerParent.Visibility =
                        productItems.Visibility =
                            footerSumParent.Visibility =
                                footerDiscountParent.Visibility =
                                    footerCountParent.Visibility =
                                        footerCountEachParent.Visibility =
                                            ViewStates.Gone;
                }

                // Footers are refreshed in both branches.
                RefreshHeaderAndFooter();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        private void RefreshHeaderAndFooter()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed)
                {
                   return;
                }

                var factor = Activity.CastTo<IFactor>().Factor;
                // N0 rounds to whole units and adds group separators. For example, a Sum of
                // 125000.6 is shown as "125,001" under an English culture.
                footerDiscount.Text = factor.Discount.ToString("N0");
                footerSum.Text = factor.Sum.ToString("N0");
                // footerCount shows the number of item lines, while footerCountEach below shows
                // the total of their quantities.
                footerCount.Text = factor.ListKala?.Count.ToString() ?? "0";
                // For example, two lines with quantities 2 and 3.25 add up to 5.25, which N0 shows
                // as "5".
                double footerCountEachCount = 0;
                foreach (var orderDetailBusiness in factor.ListKala)
                {
                    footerCountEachCount += orderDetailBusiness.Quantity;
                }

                footerCountEach.Text = footerCountEachCount.ToString("N0");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// Asks the existing adapter to rebind all of its rows without replacing it. Nothing is
        /// redrawn if no adapter has been set yet, because the failure is caught and logged.
        /// </summary>
        public void RefreshAdapter()
        {
            PerfMonitor perfMonitor = new PerfMonitor();
            try
            {
                
                productItems.GetAdapter().NotifyDataSetChanged();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
    }
}
