/*
 * Drives a home screen of five order sections (sell, buy, back sell, back buy and pishfactor) plus
 * a visit entry. OnCreateView inflates the layout and Initialize stores every view. OnStart runs
 * Populate, which reads the current user's access flags to hide sections or icons and to attach
 * click handlers, and OnDestroyView detaches those handlers. Tapping a section header toggles its
 * footer card; when the card opens, a Fill method loads that document type, posts daily, weekly
 * and monthly totals and sets a recycler adapter. From OnCreate to OnDestroy the fragment also
 * listens to count-changed events on the order repository, and each event reruns the matching Fill
 * method.
 */
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.CardView.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.RecyclerView.Widget;
using EntityCache;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.EventArguments;
using EntityCache.WebService.Repository;
using IXRIVAN.Activities;
using IXRIVAN.Adapters;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Access;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Calendar = PacketParser.Calendar;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace IXRIVAN.Fragments.Main
{
    /// <summary>
    /// Created through NewInstance with no arguments bundle, so everything it shows comes at
    /// runtime from UserAccBusiness.CurrentUser, OrderBusiness and the cached order repository.
    /// Every method creates a PerfMonitor and disposes it in finally, and logs caught exceptions
    /// through WebErrorLog instead of rethrowing them.
    /// </summary>
    class MainOrderFragment : Fragment
    {
        #region Properties
        /// <summary>
        /// Repository taken from the cache in OnCreate. It stays null if the cache or its web
        /// service yields none, and then no count-changed handlers are attached and OnDestroy skips
        /// detaching.
        /// </summary>
        private OrderWebServiceRepository order;

        /// <summary>
        /// Set in OnDestroy so that an OnCreate still awaiting the cache attaches no handlers.
        /// </summary>
        private bool isDestroyed;

        /// <summary>
        /// Recyclers that list entries for each section. The matching Fill method gives each one a
        /// new layout manager and a new adapter every time it runs.
        /// </summary>
        private RecyclerView buyRecycler;
        private RecyclerView sellRecycler;
        private RecyclerView pishfactorRecycler;
        private RecyclerView backBuyRecycler;
        private RecyclerView backSellRecycler;

        /// <summary>
        /// Tappable section headers. A click toggles the matching footer card and loads its totals
        /// when the card opens. Handlers are attached only if the user may report on or insert that
        /// document type.
        /// </summary>
        private ConstraintLayout sellHeader;
        private ConstraintLayout buyHeader;
        private ConstraintLayout pishfactorHeader;
        private ConstraintLayout backBuyHeader;
        private ConstraintLayout backSellHeader;

        /// <summary>
        /// Add icons open FactorActivity for a new document of the section's type. They are made
        /// Invisible, which keeps their layout space, when the user lacks insert access.
        /// </summary>
        private ImageView sellAdd;
        private ImageView buyAdd;
        private ImageView pishfactorAdd;
        private ImageView backBuyAdd;
        private ImageView backSellAdd;

        /// <summary>
        /// Report icons open FactorListActivity for the section's type. They are made Invisible
        /// when the user lacks the section's ReportSelf flag.
        /// </summary>
        private ImageView sellreport;
        private ImageView buyReport;
        private ImageView pishfactorReport;
        private ImageView backBuyReport;
        private ImageView backSellReport;

        /// <summary>
        /// Daily totals: the sum of the section's documents dated from midnight today, formatted
        /// with N0.
        /// </summary>
        private PersianTextView sellDailySum;
        private PersianTextView buyDailySum;
        private PersianTextView pishfactorDailySum;
        private PersianTextView backBuyDailySum;
        private PersianTextView backSellDailySum;

        /// <summary>
        /// Weekly totals: the sum of documents dated within the seven days before the moment the
        /// total is computed. They can never reach back past the month start, because they are
        /// filtered from the monthly list.
        /// </summary>
        private PersianTextView sellWeeklySum;
        private PersianTextView buyWeeklySum;
        private PersianTextView pishfactorWeeklySum;
        private PersianTextView backBuyWeeklySum;
        private PersianTextView backSellWeeklySum;

        /// <summary>
        /// Monthly totals: the sum of every document returned for the range from
        /// Calendar.StartDayOfPersianMonth() up to now.
        /// </summary>
        private PersianTextView sellMonthlySum;
        private PersianTextView buyMonthlySum;
        private PersianTextView pishfactorMonthlySum;
        private PersianTextView backBuyMonthlySum;
        private PersianTextView backSellMonthlySum;

        /// <summary>
        /// Whole-section containers. Each is set to Gone through Post when the user has no access
        /// to that document type at all.
        /// </summary>
        private LinearLayout sellParent;
        private LinearLayout buyParent;
        private LinearLayout backSellParent;
        private LinearLayout backBuyParent;
        private LinearLayout pishfactorParent;
        /// <summary>
        /// Container for the visit entry. PopulateVisit sets it Gone and attaches a click that
        /// opens VisitorTourActivity.
        /// </summary>
        private LinearLayout visitParent;

        /// <summary>
        /// Expandable cards under each header. Their Visibility holds the open or closed state that
        /// the header click handlers compare against Gone.
        /// </summary>
        private CardView sellFooter;
        private CardView buyFooter;
        private CardView backsellFooter;
        private CardView backbuyFooter;
        private CardView pishfactorFooter;

        /// <summary>
        /// Separators between sections. Each is hidden together with its section so no stray line
        /// remains.
        /// </summary>
        private FrameLayout sellDivider;
        private FrameLayout buyDivider;
        private FrameLayout backsellDivider;
        private FrameLayout backbuyDivider;
        private FrameLayout pishfactorDivider;

        private LinearLayout sellRecyclerHeader;
        private LinearLayout buyRecyclerHeader;
        private LinearLayout backsellRecyclerHeader;
        private LinearLayout backbuyRecyclerHeader;
        private LinearLayout pishfactorRecyclerHeader;
        #endregion

        #region Life Cycle Events
        /// <summary>
        /// Subscribes to the order repository's count-changed events once the shared cache is
        /// available. Because the method is async void, Android sees it return at the first await,
        /// so base.OnCreate has to run before that await. The counter i records the step reached,
        /// so a logged exception carries it: a failure while adding the sell handler, for example,
        /// logs Line:15.
        /// </summary>
        public async override void OnCreate(Bundle savedInstanceState)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            int i = 0;

            try
            {
                i = 1;
                base.OnCreate(savedInstanceState);

                // Returns without subscribing when the fragment has no activity or its activity is
                // ending, because Activity.ApplicationContext is needed next.
                if (Activity == null || Activity.IsFinishing || Activity.IsDestroyed)
                    return;

                // The fragment lifecycle continues during this await, so OnCreateView and OnStart
                // may run before the handlers below are attached.
                var cache = await DAL.Cache.GetInstance(Activity.ApplicationContext);

                if (isDestroyed)
                    return;

                // Null-conditional access turns a missing cache or web service into null. The
                // explicit cast passes null through, but it throws if Order is some other type,
                // and the catch below logs that.
                order = (OrderWebServiceRepository)cache?.WebService?.Order;

                if (order == null)
                {
                    // Shows a long toast in Persian asking the user to close and reopen the page.
                    // Click handlers from OnStart are attached independently, so only the
                    // automatic refresh on count changes is lost.
                    Toast.MakeText(Activity, "خطا در بارگذاری داده. لطفا این صفحه را بسته و مجددا باز نمایید", ToastLength.Long).Show();
                    return;
                }

                i = 5;

                // Each handler refreshes one section's totals. OnDestroy removes all five and
                // relies on order still holding the same instance used here.
                order.BackBuyCountChanged += Order_BackBuyCountChanged;

                i = 10;

                order.BackSellCountChanged += Order_BackSellCountChanged;
                
                i = 15;

                order.SellCountChanged += Order_SellCountChanged;

                i = 20;

                order.BuyCountChanged += Order_BuyCountChanged;

                i = 25;

                order.PishfactorCountChanged += Order_PishfactorCountChanged;

                i = 30;

                return;
            }
            catch (Exception e)
            {
                // The step marker is appended so the log shows which subscription failed.
                WebErrorLog.ErrorLogInstance.StartLog(e, "Line:" + i);
            }
            finally
            {
                // Runs on every exit, including the early returns above.
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Detaches the five count-changed handlers so the repository stops calling the Fill
        /// methods on this fragment after it is destroyed.
        /// </summary>
        public async override void OnDestroy()
        {
            var mon = new PacketParser.Entities.PerfMonitor();
            
            try
            {
                base.OnDestroy();
                // If an OnCreate still awaiting the cache subscribed after this point, its
                // handlers would never be removed, because the detaching below has already run.
                isDestroyed = true;

                // order is null if OnCreate returned early or is still awaiting the cache. In that
                // case nothing was subscribed here and nothing is removed.
                if (order != null)
                {
                    order.BackBuyCountChanged -= Order_BackBuyCountChanged;
                    order.BackSellCountChanged -= Order_BackSellCountChanged;
                    order.SellCountChanged -= Order_SellCountChanged;
                    order.BuyCountChanged -= Order_BuyCountChanged;
                    order.PishfactorCountChanged -= Order_PishfactorCountChanged;
                }

                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally
            {
                mon.Dispose("");
            }
        }

        /// <summary>
        /// Detaches the click handlers that Populate attached to the views being torn down.
        /// Count-changed handlers stay until OnDestroy. If Initialize left a field null, the
        /// exception is caught and logged, and detaching stops at that field.
        /// </summary>
        public override void OnDestroyView()
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                base.OnDestroyView();
                sellHeader.Click -= SellHeader_Click;
                sellAdd.Click -= SellAdd_Click;
                sellreport.Click -= Sellreport_Click;

                backSellHeader.Click -= BackSellHeader_Click;
                backSellAdd.Click -= BackSellAdd_Click;
                backSellReport.Click -= BackSellReport_Click;

                buyHeader.Click -= BuyHeader_Click;
                buyAdd.Click -= BuyAdd_Click;
                buyReport.Click -= BuyReport_Click;

                backBuyHeader.Click -= BackBuyHeader_Click;
                backBuyAdd.Click -= BackBuyAdd_Click;
                backBuyReport.Click -= BackBuyReport_Click;

                pishfactorHeader.Click -= PishfactorHeader_Click;
                pishfactorAdd.Click -= PishfactorAdd_Click;
                visitParent.Click -= VisitParent_Click;

                pishfactorReport.Click -= PishfactorReport_Click;
                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }
        #endregion

        #region Ui Events
        /// <summary>
        /// Inflates the home layout with attachToRoot false, so the view is returned rather than
        /// added to container, and stores its views. On failure it logs the error and returns null,
        /// which leaves the fragment without a view.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var mon = new PacketParser.Entities.PerfMonitor();

            try
            {
                View view = inflater.Inflate(Resource.Layout.fragment_main_viewpager_home, container, false);

                // Has to run before OnStart, because Populate and every click handler use the
                // fields it fills.
                Initialize(view);

                return view;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
            finally 
            {
                mon.Dispose("");
            }
        }

        /// <summary>
        /// Reapplies the access rules and click handlers each time the fragment starts. The
        /// remove-then-add pattern in the Populate methods keeps repeated starts from stacking
        /// section handlers. base.OnStart runs outside the try, so an exception there is not logged
        /// by this method.
        /// </summary>
        public async override void OnStart()
        {
            base.OnStart();

            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                await Populate();
                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally
            {
                monitor.Dispose();
            }
        }
        #endregion

        #region Properties
        /// <summary>
        /// Factory for the fragment. It takes no arguments and returns null only if construction
        /// throws, after logging.
        /// </summary>
        public static MainOrderFragment NewInstance()
        {
            var mon = new PacketParser.Entities.PerfMonitor();

            try
            {
                return new MainOrderFragment();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
            finally 
            {
                mon.Dispose("");
            }
        }
        #endregion

        #region Functions
        /// <summary>
        /// Runs the visit setup first, then starts the five section setups and the visit setup
        /// again and combines them with Task.WhenAll. None of the called methods awaits anything,
        /// so each runs to completion on the calling thread as soon as it is invoked, and WhenAll
        /// receives tasks that have already finished.
        /// </summary>
        private async Task Populate()
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                await PopulateVisit();
                // Every task here has already been created and run by the time WhenAll looks at
                // it. An exception that escaped a setup's own catch surfaces here and is logged
                // below, after the other sections are already set up.
                await Task.WhenAll(new Task[] {
                    PopulateSell(Document.Sell),
                    PopulateBuy(Document.Buy),
                    PopulateBackSell(Document.BackSell),
                    PopulateBackBuy(Document.BackBuy),
                    PopulatePishfactor(Document.Pishfactor),
                    PopulateVisit()
                });

                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Hides the visit container and attaches its click handler, which opens
        /// VisitorTourActivity.
        /// </summary>
        private async Task PopulateVisit()
        {
            visitParent.Visibility = ViewStates.Gone;

            visitParent.Click += VisitParent_Click;
        }

        /// <summary>
        /// Shows the sell section if the user may insert sells or report their own. Unlike the
        /// other sections, the section test uses Sell_ReportSelf rather than a general report flag.
        /// Inside a shown section the report icon needs Sell_ReportSelf and the add icon needs
        /// Sell_Insert, and a missing flag makes that icon Invisible. With no current user or no
        /// access object, nothing changes. The counter i is logged with any exception to show the
        /// step reached.
        /// </summary>
        private async Task PopulateSell(Document type)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            int i = 0;

            try
            {
                var currentuser = UserAccBusiness.CurrentUser;
                i = 1;
                if (currentuser == null) return;

                var access = currentuser?.UserAccess;
                i = 2;
                if (access == null) return;

                // Example: Sell_Insert true and Sell_ReportSelf false keep the section visible,
                // with a working add icon and an invisible report icon.
                if (access.Sell.Sell_Insert || access.Sell.Sell_ReportSelf)
                {
                    i = 3;
                    // Removing before adding leaves a single subscription when OnStart runs again
                    // after the fragment returns to the foreground.
                    sellHeader.Click -= SellHeader_Click;
                    i = 4;
                    sellHeader.Click += SellHeader_Click;
                    i = 5;
                    if (access.Sell.Sell_ReportSelf)
                    {
                        i = 6;
                        sellreport.Click  -= Sellreport_Click;
                        i = 7;
                        sellreport.Click += Sellreport_Click;
                        i = 7;
                    }   
                    else
                    {
                        i = 8;
                        sellreport.Visibility = ViewStates.Invisible;
                    }
                    i = 10;

                    if (access.Sell.Sell_Insert)
                    {
                        i = 11;
                        sellAdd.Click -= SellAdd_Click;
                        sellAdd.Click += SellAdd_Click;
                        return;
                    }
                    else
                    {
                        i = 12;
                        sellAdd.Visibility = ViewStates.Invisible;
                        return;
                    }
                }
                else
                {
                    i = 13;
                    // The container is hidden through Post, which queues the change on the view's
                    // message queue, while the divider is hidden at once.
                    sellParent.Post(() => sellParent.Visibility = ViewStates.Gone);
                    sellDivider.Visibility = ViewStates.Gone;
                    return;
                }
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e, "Line:" + i);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Shows the back-sell section if the user has BackSell_Report or BackSell_Insert;
        /// otherwise it hides the container and divider and stops. Inside a shown section the add
        /// icon follows BackSell_Insert and the report icon follows BackSell_ReportSelf. A user
        /// with only BackSell_Report therefore sees a header that still toggles the totals, with
        /// both icons Invisible.
        /// </summary>
        private async Task PopulateBackSell(Document type)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                var currentuser = UserAccBusiness.CurrentUser;
                if (currentuser == null) return;

                var access = currentuser?.UserAccess;
                if (access == null) return;


                if (access.BackSell.BackSell_Report || access.BackSell.BackSell_Insert)
                {
                    // Removing before adding leaves a single subscription when OnStart runs again.
                    backSellHeader.Click -= BackSellHeader_Click;
                    backSellHeader.Click += BackSellHeader_Click;
                }
                else
                {
                    // Posted hide of the container. The early return leaves the icons untouched,
                    // since the whole section is gone.
                    backSellParent.Post(() => backSellParent.Visibility = ViewStates.Gone);
                    backsellDivider.Visibility = ViewStates.Gone;
                    return;
                }

                if (access.BackSell.BackSell_Insert)
                {
                    backSellAdd.Click -= BackSellAdd_Click;
                    backSellAdd.Click += BackSellAdd_Click;
                }
                else
                {
                    backSellAdd.Visibility = ViewStates.Invisible;
                }

                if (access.BackSell.BackSell_ReportSelf)
                {
                    backSellReport.Click -= BackSellReport_Click;
                    backSellReport.Click += BackSellReport_Click;
                }
                else
                {
                    backSellReport.Visibility = ViewStates.Invisible;
                }
                return;
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Applies the same rules as PopulateBackSell to the buy flags. Buy_Report or Buy_Insert
        /// keeps the section, Buy_Insert enables the add icon and Buy_ReportSelf the report icon.
        /// With only Buy_Insert, for example, the header toggles the totals and the add icon works,
        /// while the report icon is Invisible.
        /// </summary>
        private async Task PopulateBuy(Document type)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                var currentuser = UserAccBusiness.CurrentUser;
                if (currentuser == null) return;

                var access = currentuser?.UserAccess;
                if (access == null) return;


                if (access.Buy.Buy_Report || access.Buy.Buy_Insert)
                {
                    buyHeader.Click -= BuyHeader_Click;
                    buyHeader.Click += BuyHeader_Click;
                }
                else
                {
                    // The container is hidden through Post and the divider at once, then the
                    // method stops, because the icon rules do not matter for a hidden section.
                    buyParent.Post(() => buyParent.Visibility = ViewStates.Gone);
                    buyDivider.Visibility = ViewStates.Gone;
                    return;
                }

                if (access.Buy.Buy_Insert)
                {
                    buyAdd.Click -= BuyAdd_Click;
                    buyAdd.Click += BuyAdd_Click;
                }
                else
                {
                    buyAdd.Visibility = ViewStates.Invisible;
                }

                if (access.Buy.Buy_ReportSelf)
                {
                    buyReport.Click -= BuyReport_Click;
                    buyReport.Click += BuyReport_Click;
                }
                else
                {
                    buyReport.Visibility = ViewStates.Invisible;
                }
                return;
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally { monitor.Dispose(""); }
        }

        /// <summary>
        /// Applies the same section and icon rules to the back-buy flags. BackBuy_Report or
        /// BackBuy_Insert keeps the section, and BackBuy_Insert and BackBuy_ReportSelf enable the
        /// add and report icons respectively.
        /// </summary>
        private async Task PopulateBackBuy(Document type)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                var currentuser = UserAccBusiness.CurrentUser;
                if (currentuser == null) return;

                var access = currentuser?.UserAccess;
                if (access == null) return;


                // When both flags are false, the else branch hides the section and returns before
                // any icon is touched.
                if (access.BackBuy.BackBuy_Report || access.BackBuy.BackBuy_Insert)
                {
                    backBuyHeader.Click -= BackBuyHeader_Click;
                    backBuyHeader.Click += BackBuyHeader_Click;
                }
                else
                {
                    backBuyParent.Post(() => backBuyParent.Visibility = ViewStates.Gone);
                    backbuyDivider.Visibility = ViewStates.Gone;
                    return;
                }

                if (access.BackBuy.BackBuy_Insert)
                {
                    backBuyAdd.Click -= BackBuyAdd_Click;
                    backBuyAdd.Click += BackBuyAdd_Click;
                }
                else
                {
                    backBuyAdd.Visibility = ViewStates.Invisible;
                }

                if (access.BackBuy.BackBuy_ReportSelf)
                {
                    backBuyReport.Click -= BackBuyReport_Click;
                    backBuyReport.Click += BackBuyReport_Click;
                }
                else
                {
                    backBuyReport.Visibility = ViewStates.Invisible;
                }
                return;
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally { monitor.Dispose(""); }
        }

        /// <summary>
        /// Applies the same pattern to the flags on access.PishFacotr. PishFactor_Report or
        /// PishFactor_Insert keeps the section, PishFactor_Insert enables adding and
        /// PishFactor_ReportSelf enables the report list.
        /// </summary>
        private async Task PopulatePishfactor(Document type)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();
            try
            {

                var currentuser = UserAccBusiness.CurrentUser;
                if (currentuser == null) return;

                var access = currentuser?.UserAccess;
                if (access == null) return;

                // When both flags are false, the container and divider are hidden and the icon
                // checks below are skipped.
                if (access.PishFacotr.PishFactor_Report || access.PishFacotr.PishFactor_Insert)
                {
                    pishfactorHeader.Click -= PishfactorHeader_Click;
                    pishfactorHeader.Click += PishfactorHeader_Click;
                }
                else
                {
                    pishfactorParent.Post(() => pishfactorParent.Visibility = ViewStates.Gone);
                    pishfactorDivider.Visibility = ViewStates.Gone;
                    return;
                }

                if (access.PishFacotr.PishFactor_Insert)
                {
                    pishfactorAdd.Click -= PishfactorAdd_Click;
                    pishfactorAdd.Click += PishfactorAdd_Click;
                }
                else
                {
                    pishfactorAdd.Visibility = ViewStates.Invisible;
                }
                if (access.PishFacotr.PishFactor_ReportSelf)
                {
                    pishfactorReport.Click -= PishfactorReport_Click;
                    pishfactorReport.Click += PishfactorReport_Click;
                }
                else
                {
                    pishfactorReport.Visibility = ViewStates.Invisible;
                }
                return;
            }
            catch (TaskCanceledException)
            {
                return;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return;
            }
            finally { monitor.Dispose(""); }
        }

        #region Events
        /// <summary>
        /// Opens VisitorTourActivity with no extras.
        /// </summary>
        private void VisitParent_Click(object sender, EventArgs e)
        {
            Intent intent = new Intent(Activity, typeof(VisitorTourActivity));
            StartActivity(intent);
        }

        /// <summary>
        /// Opens FactorListActivity with the FactorType extra set to the integer value of
        /// Document.BackBuy, so the receiving activity has to read that key as an int. The other
        /// report and add handlers follow this shape and differ only in target activity and
        /// document type.
        /// </summary>
        private void BackBuyReport_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorListActivity));
                intent.PutExtra("FactorType", (int)Document.BackBuy);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens FactorActivity to enter a new back-buy document, passing the type as the
        /// FactorType int extra.
        /// </summary>
        private void BackBuyAdd_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorActivity));
                intent.PutExtra("FactorType", (int)Document.BackBuy);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens the document list for Document.Buy through the FactorType int extra.
        /// </summary>
        private void BuyReport_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorListActivity));
                intent.PutExtra("FactorType", (int)Document.Buy);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens FactorActivity for a new buy document, with FactorType set to the int value of
        /// Document.Buy.
        /// </summary>
        private void BuyAdd_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorActivity));
                intent.PutExtra("FactorType", (int)Document.Buy);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens the document list for Document.BackSell.
        /// </summary>
        private void BackSellReport_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorListActivity));
                intent.PutExtra("FactorType", (int)Document.BackSell);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens FactorActivity for a new back-sell document.
        /// </summary>
        private void BackSellAdd_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorActivity));
                intent.PutExtra("FactorType", (int)Document.BackSell);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens the document list for Document.Sell.
        /// </summary>
        private void Sellreport_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorListActivity));
                intent.PutExtra("FactorType", (int)Document.Sell);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens FactorActivity for a new sell document.
        /// </summary>
        private void SellAdd_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorActivity));
                intent.PutExtra("FactorType", (int)Document.Sell);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens the document list for Document.Pishfactor.
        /// </summary>
        private void PishfactorReport_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorListActivity));
                intent.PutExtra("FactorType", (int)Document.Pishfactor);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Opens FactorActivity for a new pishfactor document.
        /// </summary>
        private void PishfactorAdd_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                Intent intent = new Intent(Activity, typeof(FactorActivity));
                intent.PutExtra("FactorType", (int)Document.Pishfactor);
                StartActivity(intent);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Toggles the footer card. When the card is Gone, it is shown first and then filled, so it
        /// shows its previous totals until FillPishfactorHeader posts new ones; otherwise it is
        /// hidden without reloading. For example, the first tap opens and loads, the second closes,
        /// and the third opens and loads again.
        /// </summary>
        private async void PishfactorHeader_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                // Visibility is the only open or closed state; an Invisible card would count as
                // open and the next tap would hide it.
                if (pishfactorFooter.Visibility == ViewStates.Gone)
                {
                    pishfactorFooter.Visibility = ViewStates.Visible;
                    await FillPishfactorHeader();
                }
                else
                {
                    pishfactorFooter.Visibility = ViewStates.Gone;
                }
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Loads pishfactor documents from the start returned by Calendar.StartDayOfPersianMonth()
        /// up to now and derives three nested totals from that one list. The weekly set is the
        /// monthly list filtered to dates after now minus seven days, and the daily set is the
        /// weekly set filtered to dates from midnight today, so each total is part of the one above
        /// it. Text updates go through Post, and every call gives the recycler a new layout manager
        /// and a new FactorLastNItemsAdapter built with the type and 5.
        /// </summary>
        private async Task FillPishfactorHeader()
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                List<OrderReportBusiness> factors;

                // If the month started three days ago, the weekly filter removes nothing, and the
                // weekly and monthly totals match.
                factors = await OrderBusiness.GetAllAsync(Document.Pishfactor, null, null, Calendar.StartDayOfPersianMonth(), DateTime.Now);

                var monthlyPishfactorFactors = factors;

                // Where is lazy, so neither filter runs here. They run when the posted lambdas
                // call Sum, which reads DateTime.Now again at that moment and walks the list again
                // for each total.
                var weeklyPishfactorFactors = monthlyPishfactorFactors.Where(x => x.Date > DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)));

                var dailyPishfactorFactors = weeklyPishfactorFactors.Where(x => x.Date >= DateTime.Now.Date);

                // N0 gives a grouped integer string with no decimals: 1234567 becomes 1,234,567 in
                // a culture that uses a comma separator. An empty set sums to 0 and shows as 0.
                pishfactorDailySum.Post(() => pishfactorDailySum.Text = dailyPishfactorFactors.Sum(x => x.Sum).ToString("N0"));

                pishfactorWeeklySum.Post(() => pishfactorWeeklySum.Text = weeklyPishfactorFactors.Sum(x => x.Sum).ToString("N0"));

                pishfactorMonthlySum.Post(() => pishfactorMonthlySum.Text = monthlyPishfactorFactors.Sum(x => x.Sum).ToString("N0"));

                // Each call replaces the previous layout manager and adapter, so the list is
                // rebuilt from the new adapter.
                pishfactorRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
                pishfactorRecycler.SetAdapter(new FactorLastNItemsAdapter(Document.Pishfactor, 5));

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// The same toggle as PishfactorHeader_Click for the back-buy footer; only opening reloads
        /// data.
        /// </summary>
        private async void BackBuyHeader_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                if (backbuyFooter.Visibility == ViewStates.Gone)
                {
                    backbuyFooter.Visibility = ViewStates.Visible;
                    await FillBackBuyHeader();
                }
                else
                {
                    backbuyFooter.Visibility = ViewStates.Gone;
                }
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Back-buy version of the totals load, with the same date windows and lazy filters as
        /// FillPishfactorHeader.
        /// </summary>
        private async Task FillBackBuyHeader()
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                List<OrderReportBusiness> factors;
                factors = await OrderBusiness.GetAllAsync(Document.BackBuy, null, null, Calendar.StartDayOfPersianMonth(), DateTime.Now);

                var monthlyBackBuyFactors = factors;

                // The weekly bound is exclusive: a document stamped exactly seven days before the
                // moment Sum runs is left out.
                var weeklyBackBuyFactors = monthlyBackBuyFactors.Where(x => x.Date > DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)));

                // A document dated yesterday at 09:00 counts in the weekly and monthly totals but
                // not the daily one, because it is before midnight today.
                var dailyBackBuyFactors = weeklyBackBuyFactors.Where(x => x.Date >= DateTime.Now.Date);

                backBuyDailySum.Post(() => backBuyDailySum.Text = dailyBackBuyFactors.Sum(x => x.Sum).ToString("N0"));

                backBuyWeeklySum.Post(() => backBuyWeeklySum.Text = weeklyBackBuyFactors.Sum(x => x.Sum).ToString("N0"));

                backBuyMonthlySum.Post(() => backBuyMonthlySum.Text = monthlyBackBuyFactors.Sum(x => x.Sum).ToString("N0"));

                backBuyRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
                backBuyRecycler.SetAdapter(new FactorLastNItemsAdapter(Document.BackBuy, 5));

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// The same toggle for the back-sell footer: showing it triggers FillBackSellHeader, and
        /// hiding it does no loading.
        /// </summary>
        private async void BackSellHeader_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                if (backsellFooter.Visibility == ViewStates.Gone)
                {
                    backsellFooter.Visibility = ViewStates.Visible;
                    await FillBackSellHeader();
                }
                else
                {
                    backsellFooter.Visibility = ViewStates.Gone;
                }
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Back-sell version of the totals load. It fetches the month's back-sell documents and
        /// posts three nested sums.
        /// </summary>
        private async Task FillBackSellHeader()
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                List<OrderReportBusiness> factors;
                factors = await OrderBusiness.GetAllAsync(Document.BackSell, null, null, Calendar.StartDayOfPersianMonth(), DateTime.Now);

                var monthlyBackSellFactors = factors;

                var weeklyBackSellFactors = monthlyBackSellFactors.Where(x => x.Date > DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)));

                // Daily is filtered from weekly, and midnight today is always later than now minus
                // seven days, so this is the same as filtering the monthly list by date alone.
                var dailyBackSellFactors = weeklyBackSellFactors.Where(x => x.Date >= DateTime.Now.Date);

                backSellDailySum.Post(() => backSellDailySum.Text = dailyBackSellFactors.Sum(x => x.Sum).ToString("N0"));

                backSellWeeklySum.Post(() => backSellWeeklySum.Text = weeklyBackSellFactors.Sum(x => x.Sum).ToString("N0"));

                backSellMonthlySum.Post(() => backSellMonthlySum.Text = monthlyBackSellFactors.Sum(x => x.Sum).ToString("N0"));

                backSellRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
                backSellRecycler.SetAdapter(new FactorLastNItemsAdapter(Document.BackSell, 5));

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// The same toggle for the buy footer.
        /// </summary>
        private async void BuyHeader_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                if (buyFooter.Visibility == ViewStates.Gone)
                {
                    buyFooter.Visibility = ViewStates.Visible;
                    await FillBuyHeader();
                }
                else
                {
                    buyFooter.Visibility = ViewStates.Gone;
                }
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Buy version of the totals load, with the same windows. A document dated four days ago,
        /// for example, adds to the weekly and monthly totals only.
        /// </summary>
        private async Task FillBuyHeader()
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                List<OrderReportBusiness> factors;
                factors = await OrderBusiness.GetAllAsync(Document.Buy, null, null, Calendar.StartDayOfPersianMonth(), DateTime.Now);

                var monthlyBuyFactors = factors;

                var weeklyBuyFactors = monthlyBuyFactors.Where(x => x.Date > DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)));

                var dailyBuyFactors = weeklyBuyFactors.Where(x => x.Date >= DateTime.Now.Date);

                buyDailySum.Post(() => buyDailySum.Text = dailyBuyFactors.Sum(x => x.Sum).ToString("N0"));

                buyWeeklySum.Post(() => buyWeeklySum.Text = weeklyBuyFactors.Sum(x => x.Sum).ToString("N0"));

                buyMonthlySum.Post(() => buyMonthlySum.Text = monthlyBuyFactors.Sum(x => x.Sum).ToString("N0"));

                buyRecycler.SetLayoutManager(new LinearLayoutManager(Activity));
                buyRecycler.SetAdapter(new FactorLastNItemsAdapter(Document.Buy, 5));

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Sell version of the totals load. It is called from the sell header click and from the
        /// sell count-changed event.
        /// </summary>
        private async Task FillSellHeader()
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                List<OrderReportBusiness> factors;
                factors = await OrderBusiness.GetAllAsync(Document.Sell, null, null, Calendar.StartDayOfPersianMonth(), DateTime.Now);


                var monthlySellFactors = factors;

                var weeklySellFactors = monthlySellFactors.Where(x => x.Date > DateTime.Now.Subtract(new TimeSpan(7, 0, 0, 0)));

                // Example: now is 15:00; a sell at 08:00 today counts in all three totals, and one
                // at 23:00 yesterday counts in the weekly and monthly totals only.
                var dailySellFactors = weeklySellFactors.Where(x => x.Date >= DateTime.Now.Date);

                sellDailySum.Post(() => sellDailySum.Text = dailySellFactors.Sum(x => x.Sum).ToString("N0"));

                sellWeeklySum.Post(() => sellWeeklySum.Text = weeklySellFactors.Sum(x => x.Sum).ToString("N0"));

                sellMonthlySum.Post(() => sellMonthlySum.Text = monthlySellFactors.Sum(x => x.Sum).ToString("N0"));

                // An explicit vertical, non-reversed orientation, which matches the
                // single-argument LinearLayoutManager the other sections use.
                sellRecycler.SetLayoutManager(new LinearLayoutManager(Activity, LinearLayoutManager.Vertical,false));
                sellRecycler.SetAdapter(new FactorLastNItemsAdapter(Document.Sell, 5));

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// The same toggle for the sell footer. It is attached only when the user has Sell_Insert
        /// or Sell_ReportSelf.
        /// </summary>
        private async void SellHeader_Click(object sender, EventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                if (sellFooter.Visibility == ViewStates.Gone)
                {
                    sellFooter.Visibility = ViewStates.Visible;
                    await FillSellHeader();
                }
                else
                {
                    sellFooter.Visibility = ViewStates.Gone;
                }
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }

        /// <summary>
        /// Looks up each view by its resource id in the inflated layout and stores it in the
        /// matching field. FindViewById returns null for an id that is absent from this layout, and
        /// such a field stays null.
        /// </summary>
        private void Initialize(View view)
        {
            var monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                buyRecycler = view.FindViewById<RecyclerView>(Resource.Id.buy_recyclerview);
                sellRecycler = view.FindViewById<RecyclerView>(Resource.Id.sell_recyclerview);
                backBuyRecycler = view.FindViewById<RecyclerView>(Resource.Id.back_buy_recyclerview);
                backSellRecycler = view.FindViewById<RecyclerView>(Resource.Id.back_sell_recyclerview);
                pishfactorRecycler = view.FindViewById<RecyclerView>(Resource.Id.pishfactor_recyclerview);

                sellHeader = view.FindViewById<ConstraintLayout>(Resource.Id.sell_header);
                buyHeader = view.FindViewById<ConstraintLayout>(Resource.Id.buy_header);
                backSellHeader = view.FindViewById<ConstraintLayout>(Resource.Id.back_sell_header);
                backBuyHeader = view.FindViewById<ConstraintLayout>(Resource.Id.back_buy_header);
                pishfactorHeader = view.FindViewById<ConstraintLayout>(Resource.Id.pishfactor_header);

                sellAdd = view.FindViewById<ImageView>(Resource.Id.sell_add);
                buyAdd = view.FindViewById<ImageView>(Resource.Id.buy_add);
                backSellAdd = view.FindViewById<ImageView>(Resource.Id.back_sell_add);
                backBuyAdd = view.FindViewById<ImageView>(Resource.Id.back_buy_add);
                pishfactorAdd = view.FindViewById<ImageView>(Resource.Id.pishfactor_add);

                sellreport = view.FindViewById<ImageView>(Resource.Id.sell_report);
                buyReport = view.FindViewById<ImageView>(Resource.Id.buy_report);
                backSellReport = view.FindViewById<ImageView>(Resource.Id.back_sell_report);
                backBuyReport = view.FindViewById<ImageView>(Resource.Id.back_buy_report);
                pishfactorReport = view.FindViewById<ImageView>(Resource.Id.pishfactor_report);

                sellDailySum = view.FindViewById<PersianTextView>(Resource.Id.sell_tvdaily_sum);
                buyDailySum = view.FindViewById<PersianTextView>(Resource.Id.buy_tvdaily_sum);
                backSellDailySum = view.FindViewById<PersianTextView>(Resource.Id.back_sell_tvdaily_sum);
                backBuyDailySum = view.FindViewById<PersianTextView>(Resource.Id.back_buy_tvdaily_sum);
                pishfactorDailySum = view.FindViewById<PersianTextView>(Resource.Id.pishfactor_tvdaily_sum);

                sellWeeklySum = view.FindViewById<PersianTextView>(Resource.Id.sell_tvweekly_sum);
                buyWeeklySum = view.FindViewById<PersianTextView>(Resource.Id.buy_tvweekly_sum);
                backSellWeeklySum = view.FindViewById<PersianTextView>(Resource.Id.back_sell_tvweekly_sum);
                backBuyWeeklySum = view.FindViewById<PersianTextView>(Resource.Id.back_buy_tvweekly_sum);
                pishfactorWeeklySum = view.FindViewById<PersianTextView>(Resource.Id.pishfactor_tvweekly_sum);

                sellMonthlySum = view.FindViewById<PersianTextView>(Resource.Id.sell_tvmonthly_sum);
                buyMonthlySum = view.FindViewById<PersianTextView>(Resource.Id.buy_tvmonthly_sum);
                backSellMonthlySum = view.FindViewById<PersianTextView>(Resource.Id.back_sell_tvmonthly_sum);
                backBuyMonthlySum = view.FindViewById<PersianTextView>(Resource.Id.back_buy_tvmonthly_sum);
                pishfactorMonthlySum = view.FindViewById<PersianTextView>(Resource.Id.pishfactor_tvmonthly_sum);

                sellParent = view.FindViewById<LinearLayout>(Resource.Id.sell_parent);
                buyParent = view.FindViewById<LinearLayout>(Resource.Id.buy_parent);
                backSellParent = view.FindViewById<LinearLayout>(Resource.Id.back_sell_parent);
                backBuyParent = view.FindViewById<LinearLayout>(Resource.Id.back_buy_parent);
                pishfactorParent = view.FindViewById<LinearLayout>(Resource.Id.pishfactor_parent);
                visitParent = view.FindViewById<LinearLayout>(Resource.Id.visit_parent);

                sellFooter = view.FindViewById<CardView>(Resource.Id.sell_footer);
                buyFooter = view.FindViewById<CardView>(Resource.Id.buy_footer);
                backsellFooter = view.FindViewById<CardView>(Resource.Id.back_sell_footer);
                backbuyFooter = view.FindViewById<CardView>(Resource.Id.back_buy_footer);
                pishfactorFooter = view.FindViewById<CardView>(Resource.Id.pishfactor_footer);

                sellDivider = view.FindViewById<FrameLayout>(Resource.Id.sell_divider);
                buyDivider = view.FindViewById<FrameLayout>(Resource.Id.buy_divider);
                backsellDivider = view.FindViewById<FrameLayout>(Resource.Id.back_sell_divider);
                backbuyDivider = view.FindViewById<FrameLayout>(Resource.Id.back_buy_divider);
                pishfactorDivider = view.FindViewById<FrameLayout>(Resource.Id.pishfactor_divider);

                sellRecyclerHeader = view.FindViewById<LinearLayout>(Resource.Id.sell_recycler_header);
                buyRecyclerHeader = view.FindViewById<LinearLayout>(Resource.Id.buy_recycler_header);
                backsellRecyclerHeader = view.FindViewById<LinearLayout>(Resource.Id.back_sell_recycler_header);
                backbuyRecyclerHeader = view.FindViewById<LinearLayout>(Resource.Id.back_buy_recycler_header);
                pishfactorRecyclerHeader = view.FindViewById<LinearLayout>(Resource.Id.pishfactor_recycler_header);
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally 
            {
                monitor.Dispose("");
            }
        }
        #endregion

        #region Custom Events
        /// <summary>
        /// Refreshes the pishfactor totals and list whenever the repository reports a count change,
        /// whether or not the footer is open. The returned task is discarded, so this handler
        /// returns before the load finishes; FillPishfactorHeader logs its own exceptions.
        /// </summary>
        private void Order_PishfactorCountChanged(object sender, CountChangedEventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {

                _ = FillPishfactorHeader();

                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }
        
        /// <summary>
        /// Reloads the buy totals and list without waiting; runs while subscribed, from OnCreate to
        /// OnDestroy.
        /// </summary>
        private void Order_BuyCountChanged(object sender, CountChangedEventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                _ = FillBuyHeader();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }
        
        /// <summary>
        /// Reloads the sell totals and list without waiting; the event arguments are not read.
        /// </summary>
        private void Order_SellCountChanged(object sender, CountChangedEventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                _ = FillSellHeader();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }
        
        /// <summary>
        /// Reloads the back-sell totals and list without waiting for the load to finish.
        /// </summary>
        private void Order_BackSellCountChanged(object sender, CountChangedEventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {
                _ = FillBackSellHeader();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }
        
        /// <summary>
        /// Reloads the back-buy totals and list without waiting; FillBackBuyHeader logs its own
        /// failures.
        /// </summary>
        private void Order_BackBuyCountChanged(object sender, CountChangedEventArgs e)
        {
            PacketParser.Entities.PerfMonitor monitor = new PacketParser.Entities.PerfMonitor();

            try
            {

                _ = FillBackBuyHeader();
                return;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return;
            }
            finally
            {
                monitor.Dispose("");
            }
        }
        #endregion
        #endregion
    }
}
