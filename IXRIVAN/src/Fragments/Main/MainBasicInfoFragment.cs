/*
 * Shows a dashboard of basic-info sections (customers, products, banks, sandoghs, costs,
 * withdraws, other accounts), where each section is a tappable container that opens a list screen
 * or an add screen. OnCreateView inflates the layout, and Initialize stores the view references.
 * OnViewCreated then calls PopulateAsync, which reads the current user's access flags to attach
 * click handlers or hide sections, fills the customer and product counts, and posts the bank and
 * sandogh balance loads. Separately, OnCreate awaits the shared cache and subscribes to its count
 * and tree-change events, whose handlers post new numbers into the same views. OnDestroy and
 * OnDestroyView remove those subscriptions and click handlers, and every method catches and logs
 * its own exceptions inside a PerfMonitor scope.
 */
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.ConstraintLayout.Widget;
using AndroidX.Fragment.App;
using EntityCache;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.EventArguments;
using IXRIVAN.Activities;
using IXRIVAN.DAL;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using System;
using System.Globalization;
using System.Threading.Tasks;

namespace IXRIVAN.Fragments.Main
{
    /// <summary>
    /// View fields stay null until OnCreateView runs Initialize, but the cache events may fire
    /// before that, so the cache event handlers check their view for null before posting to it.
    /// </summary>
    internal class MainBasicInfoFragment : Fragment
    {
        #region Columns

        /// <summary>
        /// Taken from the cache in OnCreate and used only to subscribe there, and again in
        /// OnDestroy to unsubscribe from the same Customers, Products and HesabTree objects.
        /// </summary>
        private WebServiceHandlers webservice;
        /// <summary>
        /// Set in OnDestroy so that an OnCreate still awaiting the cache attaches no handlers.
        /// </summary>
        private bool isDestroyed;
        /// <summary>
        /// Only the customer and product bubbles get numbers; PopulateAsync hides the bank and
        /// sandogh bubbles and leaves the remaining bubbles as the layout defines them.
        /// </summary>
        private PersianTextView customerCountBubble;
        private PersianTextView productCountBubble;
        private PersianTextView bankCountBubble;
        private PersianTextView sandoghCountBubble;
        private PersianTextView otherAccountsCountBubble;
        private PersianTextView costCountBubble;
        private PersianTextView withdrawCountBubble;
        private PersianTextView customerHeaderLabel;
        private PersianTextView productHeaderLabel;
        private PersianTextView bankHeaderLabel;
        private PersianTextView sandoghHeaderLabel;
        private PersianTextView otherAccountsHeaderLabel;
        private PersianTextView costHeaderLabel;
        private PersianTextView withdrawHeaderLabel;
        private ImageView customerAdd;
        private ImageView productAdd;
        /// <summary>
        /// Tapping a container opens its section once PopulateAsync grants access; without access
        /// every container except customers is hidden.
        /// </summary>
        private ConstraintLayout banksContainer;
        private ConstraintLayout sandoghsContainer;
        private ConstraintLayout productsContainer;
        private ConstraintLayout customersContainer;
        private ConstraintLayout otherAccountsContainer;
        private ConstraintLayout costContainer;
        private ConstraintLayout withdrawContainer;
        /// <summary>
        /// Each divider is hidden together with its container; the customers divider is never
        /// hidden.
        /// </summary>
        private FrameLayout banksDivider;
        private FrameLayout sandoghsDivider;
        private FrameLayout productsDivider;
        private FrameLayout customersDivider;
        private FrameLayout otherAccountsDivider;
        private FrameLayout costDivider;
        private FrameLayout withdrawDivider;
        /// <summary>
        /// Balance amounts and their labels; a pair is hidden once its amount formats as "0".
        /// </summary>
        private PersianTextView banksBalance;
        private PersianTextView sandoghsBalance;
        private PersianTextView banks_balance_label;
        private PersianTextView sandoghs_balance_label;

        #endregion

        #region Events

        /// <summary>
        /// async void, so the lifecycle does not wait for this method; base.OnCreate runs before
        /// the first await, and everything after it may finish after the view already exists.
        /// </summary>
        public override async void OnCreate(Bundle savedInstanceState)
        {
            using (var monitor = new PerfMonitor())
            {
                // Breadcrumb for the log. An exception on the Products unsubscription, for
                // example, is logged as "Line:5" because that was the last step number set.
                int line = 0;
                try
                {
                    line = 1;
                    base.OnCreate(savedInstanceState);

                    line = 2;
                    // While this awaits, Android can run OnCreateView, OnViewCreated and even
                    // OnDestroy. The isDestroyed check stops a fragment destroyed in the meantime
                    // from subscribing after OnDestroy has already unsubscribed.
                    var cache = await DAL.Cache.GetInstance(this.Activity.ApplicationContext, 20000);
                    if (isDestroyed)
                        return;
                    // A null cache or web service leaves the counts at the values PopulateAsync
                    // set, because no change events get subscribed.
                    webservice = cache?.WebService;

                    line = 3;
                    if (webservice == null)
                        return;

                    line = 4;
                    // Removing each handler before adding it keeps exactly one subscription if
                    // OnCreate runs again against the same cache; for standard events, removing a
                    // handler that is not attached does nothing.
                    webservice.Customers.CountChanged -= Customers_CountChanged;

                    line = 5;
                    webservice.Products.CountChanged -= Products_CountChanged;

                    line = 6;
                    webservice.HesabTree.Changed -= HesabTree_Changed;

                    line = 7;
                    webservice.Customers.CountChanged += Customers_CountChanged;

                    line = 8;
                    webservice.Products.CountChanged += Products_CountChanged;

                    line = 9;
                    webservice.HesabTree.Changed += HesabTree_Changed;

                    line = 10;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e, $"Line:{line}");
                }
            }
        }

        /// <summary>
        /// Unsubscribes so the cache stops calling this fragment's handlers after destruction. The
        /// null checks cover a web service whose collections were never created.
        /// </summary>
        public override async void OnDestroy()
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    isDestroyed = true;
                    if (webservice != null)
                    {
                        if (webservice.Customers != null)
                            webservice.Customers.CountChanged -= Customers_CountChanged;

                        if (webservice.Products != null)
                            webservice.Products.CountChanged -= Products_CountChanged;

                        if (webservice.HesabTree != null)
                            webservice.HesabTree.Changed -= HesabTree_Changed;
                    }

                    base.OnDestroy();

                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        /// <summary>
        /// Removes every click handler PopulateAsync might have attached, including ones it skipped
        /// for lack of access. If a view field is null, the first null field throws, and the catch
        /// skips the removals after it.
        /// </summary>
        public override void OnDestroyView()
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    base.OnDestroyView();

                    customersContainer.Click -= CustomerHeader_Click;
                    customerAdd.Click -= CustomerAdd_Click;
                    productsContainer.Click -= ProductHeader_Click;
                    sandoghsContainer.Click -= SandoghHeader_Click;
                    banksContainer.Click -= BankHeader_Click;
                    costContainer.Click -= CostContainer_Click;
                    withdrawContainer.Click -= WithdrawContainer_Click;
                    otherAccountsContainer.Click -= OtherAccountsContainer_Click;
                    productAdd.Click -= ProductAdd_Click;

                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        /// <summary>
        /// The view is inflated with attachToRoot false because the fragment manager attaches it.
        /// On failure this returns null, and a fragment without a view gets no OnViewCreated call,
        /// so PopulateAsync never runs.
        /// </summary>
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    View view = inflater.Inflate(Resource.Layout.MainBasicInfoPage, container, false);

                    Initialize(view);

                    return view;
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        public override async void OnViewCreated
        (View view, Bundle savedInstanceState)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // PopulateAsync has no await of its own, since the balance awaits sit inside
                    // posted lambdas. It therefore completes synchronously, and base.OnViewCreated
                    // still runs before this method returns.
                    await PopulateAsync();

                    base.OnViewCreated(view, savedInstanceState);

                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        /// <summary>
        /// Factory with no arguments bundle; it behaves like the constructor wrapped in logging.
        /// </summary>
        public static MainBasicInfoFragment NewInstance()
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    return new MainBasicInfoFragment();

                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                    return null;
                }
            }
        }

        #endregion

        #region Methods

        /// <summary>
        /// Caches every view the fragment touches later. FindViewById returns null for an id
        /// missing from the layout, and such a null field only fails later, in PopulateAsync or
        /// OnDestroyView, where the exception is logged.
        /// </summary>
        private void Initialize(View view)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    customerCountBubble = view.FindViewById<PersianTextView>(Resource.Id.customer_bubble);
                    productCountBubble = view.FindViewById<PersianTextView>(Resource.Id.product_bubble);
                    bankCountBubble = view.FindViewById<PersianTextView>(Resource.Id.banks_bubble);
                    productAdd = view.FindViewById<ImageView>(Resource.Id.product_add);
                    sandoghCountBubble = view.FindViewById<PersianTextView>(Resource.Id.sandogh_bubble);
                    otherAccountsCountBubble = view.FindViewById<PersianTextView>(Resource.Id.otherAccounts_bubble);
                    costCountBubble = view.FindViewById<PersianTextView>(Resource.Id.cost_bubble);
                    withdrawCountBubble = view.FindViewById<PersianTextView>(Resource.Id.withdraw_bubble);
                    customerHeaderLabel = view.FindViewById<PersianTextView>(Resource.Id.customer_title);
                    productHeaderLabel = view.FindViewById<PersianTextView>(Resource.Id.product_title);
                    bankHeaderLabel = view.FindViewById<PersianTextView>(Resource.Id.banks_title);
                    sandoghHeaderLabel = view.FindViewById<PersianTextView>(Resource.Id.sandogh_title);
                    otherAccountsHeaderLabel = view.FindViewById<PersianTextView>(Resource.Id.otherAccounts_title);
                    costHeaderLabel = view.FindViewById<PersianTextView>(Resource.Id.cost_title);
                    withdrawHeaderLabel = view.FindViewById<PersianTextView>(Resource.Id.withdraw_title);
                    customerAdd = view.FindViewById<ImageView>(Resource.Id.customer_add);
                    customersContainer = view.FindViewById<ConstraintLayout>(Resource.Id.customers_container);
                    productsContainer = view.FindViewById<ConstraintLayout>(Resource.Id.products_container);
                    banksContainer = view.FindViewById<ConstraintLayout>(Resource.Id.banks_container);
                    sandoghsContainer = view.FindViewById<ConstraintLayout>(Resource.Id.sandoghs_container);
                    otherAccountsContainer = view.FindViewById<ConstraintLayout>(Resource.Id.otherAccount_container);
                    costContainer = view.FindViewById<ConstraintLayout>(Resource.Id.cost_container);
                    withdrawContainer = view.FindViewById<ConstraintLayout>(Resource.Id.withdraw_container);
                    banksDivider = view.FindViewById<FrameLayout>(Resource.Id.banks_divider);
                    sandoghsDivider = view.FindViewById<FrameLayout>(Resource.Id.sandoghs_divider);
                    productsDivider = view.FindViewById<FrameLayout>(Resource.Id.products_divider);
                    customersDivider = view.FindViewById<FrameLayout>(Resource.Id.customers_divider);
                    otherAccountsDivider = view.FindViewById<FrameLayout>(Resource.Id.otherAccounts_divider);
                    costDivider = view.FindViewById<FrameLayout>(Resource.Id.cost_divider);
                    withdrawDivider = view.FindViewById<FrameLayout>(Resource.Id.withdraw_divider);
                    banksBalance = view.FindViewById<PersianTextView>(Resource.Id.banks_balance);
                    sandoghsBalance = view.FindViewById<PersianTextView>(Resource.Id.sandoghs_balance);
                    sandoghs_balance_label = view.FindViewById<PersianTextView>(Resource.Id.sandoghs_balance_label);
                    banks_balance_label = view.FindViewById<PersianTextView>(Resource.Id.banks_balance_label);
                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        /// <summary>
        /// Applies the current user's permissions to the inflated view and then fills in counts and
        /// balances. It must run after Initialize, because it dereferences the view fields without
        /// null checks; an exception part-way leaves the later sections unconfigured.
        /// </summary>
        private async Task PopulateAsync()
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    // With no current user or no access object, nothing is wired or hidden, and
                    // the counts and balances keep the layout's defaults.
                    var access = UserAccBusiness.CurrentUser?.UserAccess;
                    if (access == null)
                        return;

                    // Without Customer_See, the customers container only loses its click handler;
                    // unlike the other sections, it and its divider stay visible.
                    if (access.Customers.Customer_See)
                        customersContainer.Click += CustomerHeader_Click;

                    // A forbidden add button is both disabled and removed from layout (Gone), so
                    // it takes no space.
                    if (access.Customers.Customer_Insert)
                        customerAdd.Click += CustomerAdd_Click;
                    else
                    {
                        customerAdd.Enabled = false;
                        customerAdd.Visibility = ViewStates.Gone;
                    }

                    if (access.Product.Product_Insert)
                        productAdd.Click += ProductAdd_Click;
                    else
                    {
                        productAdd.Enabled = false;
                        productAdd.Visibility = ViewStates.Gone;
                    }

                    if (access.Product.Product_See)
                        productsContainer.Click += ProductHeader_Click;
                    else
                    {
                        productsContainer.Visibility = ViewStates.Gone;
                        productsDivider.Visibility = ViewStates.Gone;
                    }

                    if (access.Sandogh.Sandogh_See)
                        sandoghsContainer.Click += SandoghHeader_Click;
                    else
                    {
                        sandoghsContainer.Visibility = ViewStates.Gone;
                        sandoghsDivider.Visibility = ViewStates.Gone;
                    }

                    if (access.Bank.Bank_See)
                        banksContainer.Click += BankHeader_Click;
                    else
                    {
                        banksContainer.Visibility = ViewStates.Gone;
                        banksDivider.Visibility = ViewStates.Gone;
                    }

                    if (access.Hazine.Hazine_See)
                        costContainer.Click += CostContainer_Click;
                    else
                    {
                        costContainer.Visibility = ViewStates.Gone;
                        costDivider.Visibility = ViewStates.Gone;
                    }

                    if (access.Bardasht.Bardasht_See)
                        withdrawContainer.Click += WithdrawContainer_Click;
                    else
                    {
                        withdrawContainer.Visibility = ViewStates.Gone;
                        withdrawDivider.Visibility = ViewStates.Gone;
                    }

                    // Other accounts need both flags; with Hesab_See true and Hesab_SeeAccount
                    // false, the section is hidden.
                    if (access.Hesab.Hesab_SeeAccount && access.Hesab.Hesab_See)
                        otherAccountsContainer.Click += OtherAccountsContainer_Click;
                    else
                    {
                        otherAccountsContainer.Visibility = ViewStates.Gone;
                        otherAccountsDivider.Visibility = ViewStates.Gone;
                    }

                    // The counts are read once here, and later changes arrive through
                    // Customers_CountChanged and Products_CountChanged.
                    customerCountBubble.Text = CusCompactBusiness.DbCount.ToString();
                    productCountBubble.Text = ProductBusiness.DbCount.ToString();
                    // The bank and sandogh bubbles are always hidden; these sections show balances
                    // instead of counts.
                    bankCountBubble.Visibility = ViewStates.Gone;
                    sandoghCountBubble.Visibility = ViewStates.Gone;

                    // Post queues the lambda on the UI thread after the current work, so the
                    // balance query starts after PopulateAsync has returned. The text is then
                    // written on the UI thread once the await resumes there.
                    this.banksBalance.Post(async () =>
                    {
                        // The balance is negated before display. A result of -1234567 shows as
                        // "1,234,567", because N0 with the invariant culture groups digits with
                        // commas and shows no decimals; a result of 500 shows as "-500".
                        banksBalance.Text = (-await TafsilBusiness.GetBanksBalanceAsync()).ToString("N0", CultureInfo.InvariantCulture);

                        // A zero balance hides both the amount and its label. HesabTree_Changed
                        // later sets the text only, so these views stay hidden even when the
                        // balance changes.
                        if (banksBalance.Text == "0")
                        {
                            banksBalance.Visibility = ViewStates.Gone;
                            banks_balance_label.Visibility = ViewStates.Gone;
                        }
                          
                    });

                    this.sandoghsBalance.Post(async () =>
                    {
                        // The sandogh total is negated and formatted the same way as the bank
                        // total, and it is hidden the same way when it formats as "0".
                        sandoghsBalance.Text = (-await TafsilBusiness.GetSandoghsBalanceAsync()).ToString("N0", CultureInfo.InvariantCulture);

                        if (sandoghsBalance.Text == "0")
                        {
                            sandoghsBalance.Visibility = ViewStates.Gone;
                            sandoghs_balance_label.Visibility = ViewStates.Gone;
                        }
                           
                    });

                }
                catch (Exception e)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(e);
                }
            }
        }

        #endregion

        #region Handlers

        /// <summary>
        /// Wired only when Product_Insert is allowed; opens the product add screen from the host
        /// activity.
        /// </summary>
        private void ProductAdd_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(Activity, typeof(ProductAddActivity));
                    StartActivity(intent);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// The same list screen serves five sections, told apart only by the integer stored under
        /// the "HesabType" extra; this section passes 10.
        /// </summary>
        private void OtherAccountsContainer_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(HesabListActivity));
                    intent.PutExtra("HesabType", 10);
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Opens the shared list screen with HesabType 3; wired only when Bardasht_See is allowed.
        /// </summary>
        private void WithdrawContainer_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(HesabListActivity));
                    intent.PutExtra("HesabType", 3);
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Opens the shared list screen with HesabType 2; wired only when Hazine_See is allowed.
        /// </summary>
        private void CostContainer_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(HesabListActivity));
                    intent.PutExtra("HesabType", 2);
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Opens the shared list screen with HesabType 4; wired only when Sandogh_See is allowed.
        /// </summary>
        private void SandoghHeader_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(HesabListActivity));
                    intent.PutExtra("HesabType", 4);
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Opens the shared list screen with HesabType 5; wired only when Bank_See is allowed.
        /// </summary>
        private void BankHeader_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(HesabListActivity));
                    intent.PutExtra("HesabType", 5);
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Opens the product list; wired only when Product_See is allowed.
        /// </summary>
        private void ProductHeader_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(ProductListActivity));
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Opens the customer add screen; wired only when Customer_Insert is allowed.
        /// </summary>
        private void CustomerAdd_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(CustomerAddActivity));
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Opens the customer list; wired only when Customer_See is allowed, although the container
        /// stays visible without it.
        /// </summary>
        private void CustomerHeader_Click(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var intent = new Android.Content.Intent(this.Activity, typeof(CustomerListActivity));
                    StartActivity(intent);

                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Runs whenever the cache reports a HesabTree change. It awaits the sandogh total and then
        /// the bank total one after the other, negating each as PopulateAsync does, and only then
        /// posts both texts, so the two amounts update together.
        /// </summary>
        private async void HesabTree_Changed(object sender, EventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    var sandoghSum = -await EntityCache.Business.Accounting.TafsilBusiness.GetSandoghsBalanceAsync();
                    var bankSum = -await EntityCache.Business.Accounting.TafsilBusiness.GetBanksBalanceAsync();

                    // The null checks skip updates that arrive before Initialize has found the
                    // views; the totals are still computed first.
                    if (this.sandoghsBalance != null)
                        this.sandoghsBalance.Post(() =>
                        {
                            sandoghsBalance.Text = sandoghSum.ToString("N0", CultureInfo.InvariantCulture);
                        });
                    if (this.banksBalance != null)
                        this.banksBalance.Post(() =>
                        {
                            banksBalance.Text = bankSum.ToString("N0", CultureInfo.InvariantCulture);
                        });
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Post moves the text write onto the UI thread, whichever thread raised the event. The
        /// closure captures e, so the value shown is the count at event time; for example, NewCount
        /// 42 shows as "42".
        /// </summary>
        private void Products_CountChanged(object sender, CountChangedEventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (this.productCountBubble != null)
                        this.productCountBubble.Post(() =>
                        {
                            productCountBubble.Text = e.NewCount.ToString();
                        });
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Mirrors Products_CountChanged for the customer bubble, replacing the DbCount value that
        /// PopulateAsync wrote with each new count.
        /// </summary>
        private void Customers_CountChanged(object sender, CountChangedEventArgs e)
        {
            using (var monitor = new PerfMonitor())
            {
                try
                {
                    if (this.customerCountBubble != null)
                        this.customerCountBubble.Post(() =>
                        {
                            customerCountBubble.Text = e.NewCount.ToString();
                        });
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        #endregion

    }
}
