/*
 * Shows the products that can be put on one invoice in a RecyclerView, as a list, a small grid or
 * a large grid, and passes running-total changes from the item adapters up to whoever listens on
 * SumChanged. OnCreate reads the saved view mode, shows a progress dialog and loads the products
 * on a worker thread. Whichever finishes last, OnCreateView (which finds the recycler) or
 * LoadProducts (which fills effectiveProducts), calls Populate on the UI thread, and Populate
 * builds the adapter through ChangeViewMode. ChangeItemSet swaps in a new product set. SetCustomer
 * passes the customer both to the order and to the adapter being shown.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using AndroidX.RecyclerView.Widget;
using Android.Views;
using Android.Widget;
using EntityCache.Business;
using IXRIVAN.Adapters;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Interfaces;
using PacketParser.Entities;
using SupportFragment = AndroidX.Fragment.App.Fragment;

namespace IXRIVAN.Fragments.Factor;

class FactorMainFragment : SupportFragment, ITotalSum, IDependsOnCustomer
{
    #region Fields

    /// <summary>
    /// Its token goes both to the progress dialog and to the product query. LoadProducts also
    /// checks it before touching the UI.
    /// </summary>
    private readonly CancellationTokenSource tokenSource = new CancellationTokenSource();
    /// <summary>
    /// Read from shared preferences in OnCreate, and rewritten and saved by every ChangeViewMode
    /// call that succeeds. ChangeItemSet reads it to pick which adapter type to build.
    /// </summary>
    private ViewAux.ViewMode effectiveViewMode;
    /// <summary>
    /// Filled by LoadProducts or ChangeItemSet, passed into every adapter built afterwards, and set
    /// to null in OnDestroy.
    /// </summary>
    private List<ProductCompactBusiness> effectiveProducts;
    private RecyclerView recycler;
    /// <summary>
    /// Always the adapter built last, whatever its type. OnDestroyView unhooks SumChanged from it.
    /// </summary>
    private ITotalSum adapter;
    /// <summary>
    /// Set by NewInstance on each instance, so each fragment keeps its own invoice. A fragment that
    /// Android recreates has none and uses the invoice its FactorActivity restored. Every adapter,
    /// LoadProducts and SetCustomer read it from here.
    /// </summary>
    private OrderBusiness order;
    /// <summary>
    /// If the field is null and the host is not a FactorActivity, this is null. LoadProducts then
    /// takes the temp-order path, and the adapter calls that read TafsilGuid throw and are logged.
    /// </summary>
    private OrderBusiness _order => order ?? (Activity as IXRIVAN.Activities.FactorActivity)?.Factor;
    /// <summary>
    /// Stays Guid.Empty until ChangeItemSet sets it, and is then passed to every adapter built
    /// later.
    /// </summary>
    private Guid groupGuid;
    /// <summary>
    /// OnCreateView checks whether this has finished to decide if it must populate the recycler
    /// itself.
    /// </summary>
    private Task loadProducts;

    //adapters 
    private HorizontalFactorProductAdapter listAdapter;

    private SmallGridFactorProductAdapter smallGridAdapter;
    private LargeGridFactorProductAdapter largeGridAdapter;
    /// <summary>
    /// Only the default branch of ChangeViewMode sets this, when the saved mode matches none of the
    /// three known modes.
    /// </summary>
    private HorizontalFactorProductAdapter fallbackListAdapter;
    #endregion Fields

    #region Events

    /// <summary>
    /// The fragment raises this with itself as sender, whichever adapter's SumChanged set it off.
    /// </summary>
    public event EventHandler SumChanged;

    #endregion

    #region Properties

    /// <summary>
    /// This is a direct cast, so it throws if the recycler has no view yet or its adapter is not
    /// IFilterable.
    /// </summary>
    public IFilterable<ProductCompactBusiness> FilterableAdapter => (IFilterable<ProductCompactBusiness>)recycler.GetAdapter();

    #endregion Properties

    #region Constructors

    #endregion Constructors

    #region Methods
    /// <summary>
    /// Called when the fragment is starting.
    /// </summary>
    /// <param name="savedInstanceState">Saved instance state.</param>
    public override void OnCreate(Bundle savedInstanceState)
    {
        using var p = new PerfMonitor(nameof(OnCreate));
        try
        {
            base.OnCreate(savedInstanceState);

            var prefs = Activity.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
            // With no saved value the list layout is used. A stored number outside the enum still
            // casts, and ChangeViewMode sends it to its default branch.
            effectiveViewMode = (ViewAux.ViewMode)prefs.GetInt("DefaultFactorViewMode", (int)ViewAux.ViewMode.List);

            var b = LocalSettingBusiness.Settings.Products.PRDSite_JustMojood;
            ProgressDialog.ShowProgress(Activity, tokenSource);

            // The queries run off the UI thread. LoadProducts brings its results back through
            // RunOnUiThread, and OnCreateView finds this task here.
            loadProducts = Task.Run(LoadProducts);
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx, "", "OnCreate");
        }
    }

    private async Task LoadProducts()
    {
        int line = 0;
        try
        {
            var userInfo = await UserInformationBusiness.GetAsync();
            line = 400;
            var userAcc = await EntityCache.Business.Accounting.UserAccBusiness.GetAsync(userInfo.UserAccountingGuid);
            line = 500;

            // If the account, its settings or the product settings are null, the chain gives null,
            // and GetValueOrDefault falls back to the default sort value.
            var sort = (userAcc?.Settings?.Products?.ProductSort).GetValueOrDefault();
            line = 1;
            // A missing order counts as temporary. The query then receives the order itself.
            if (_order?.IsTemp ?? true)
            {
                effectiveProducts = await ProductCompactBusiness.GetAllAsync("", tokenSource.Token, order: _order, sort: sort);
                line = 2;
            }
            else
            {
                effectiveProducts = await ProductCompactBusiness.GetAllAsync("", tokenSource.Token, null, sort: sort);
                line = 3;
                // For a non-temp invoice, only products whose Guid appears in the order's ListKala
                // are kept. For example, if the order lists 5 products and only 4 of them come
                // back from the query, 4 stay.
                effectiveProducts = effectiveProducts.Where(w => _order.ListKala.Any(a => a.ProductGuid == w.Guid)).ToList();
                // In the example above, 4 does not equal 5, so a long toast tells the user that
                // some products will not be shown.
                if (effectiveProducts?.Count != _order?.ListKala?.Count)
                    Activity.RunOnUiThread(() =>
                        Toast.MakeText(Activity, "سطح دسترسی شما تغییر کرده است برخی کالاها نمایش داده نخواهند شد", ToastLength.Long).Show());
                line = 4;
            }

            // Checked just before touching the UI, so a cancelled load neither builds adapters nor
            // closes the dialog from here.
            if (!tokenSource.Token.IsCancellationRequested)
                Activity.RunOnUiThread(() =>
                {
                    Populate();
                    ProgressDialog.DismissDialog();
                });
        }
        catch (TaskCanceledException) { }
        catch (Android.OS.OperationCanceledException) { }
        catch (Exception exx)
        {
            // The step marker records how far the load got before the failure.
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx, $"line:{line}");
            // Activity may already be null if the fragment was detached while the queries ran.
            Activity?.RunOnUiThread(() => ProgressDialog.DismissDialog());
        }
    }

    /// <summary>
    /// created the View for the fragment.
    /// </summary>
    /// <param name="inflater">Layout Inflater.</param>
    /// <param name="container">Fragment Container</param>
    /// <param name="savedInstanceState">saved Instance State</param>
    /// <returns></returns>
    public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
    {
        using var p = new PerfMonitor(nameof(OnCreateView));
        try
        {
            var view = inflater.Inflate(Resource.Layout.fragmentFactorMain, container, false);
            recycler = view.FindViewById<RecyclerView>(Resource.Id.recycleView_group);

            // If loading is still running, LoadProducts calls Populate once it finishes, and by
            // then recycler has been assigned here.
            if (loadProducts.IsCompleted)
            {
                Populate();
            }

            return view;
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
            return null;
        }
    }

    /// <summary>
    /// View has been created
    /// </summary>
    private void Populate()
    {
        using var p = new PerfMonitor(nameof(Populate));
        try
        {
            // Populate needs recycler from OnCreateView and effectiveProducts from LoadProducts,
            // which is why only those two places call it.
            recycler.SetItemAnimator(new DefaultItemAnimator());

            ChangeViewMode(effectiveViewMode);
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
        }
    }

    /// <summary>
    /// create new instance of fragment
    /// </summary>
    /// <returns></returns>
    public static FactorMainFragment NewInstance(OrderBusiness order)
    {
        // Checked before anything else, because the fragment must never hold a null order for
        // the adapters.
        if (order == null) throw new ArgumentNullException(nameof(order), "فاکتور نمیتواند نال باشد");
        using var p = new PerfMonitor(nameof(NewInstance));
        try
        {
            // The order goes only into the field, not into the fragment's arguments. That is why a
            // recreated fragment falls back to the activity's invoice.
            return new FactorMainFragment { order = order };
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
            return null;
        }
    }

    /// <summary>
    /// change item set and 
    /// and refresh data
    /// </summary>
    /// <param name="list"></param>
    /// <param name="groupGuid"></param>
    public void ChangeItemSet(IEnumerable<ProductCompactBusiness> list, Guid groupGuid)
    {
        using var p = new PerfMonitor(nameof(ChangeItemSet));
        int line = 0;
        try
        {
            if (list == null)
                throw new ArgumentNullException(nameof(list));

            // Stored so later ChangeViewMode calls build their adapters for the same group.
            this.groupGuid = groupGuid;
            try
            {
                line = 1;
                effectiveProducts = list.ToList();
                line = 2;
                // The recycler keeps its current layout manager. Only the adapter is rebuilt,
                // using the mode set earlier.
                switch (effectiveViewMode)
                {
                    case ViewAux.ViewMode.List:
                        listAdapter = new HorizontalFactorProductAdapter(effectiveProducts, Activity, recycler, this, groupGuid, _order);
                        line = 3;
                        // Removing the handler before adding it means it is attached only once to
                        // this adapter.
                        listAdapter.SumChanged -= Adapter_InventoryChanged;
                        listAdapter.SumChanged += Adapter_InventoryChanged;
                        // The adapter is given the order's current customer before it is attached,
                        // so the first items it binds already reflect that customer.
                        listAdapter.SetCustomer(_order.TafsilGuid);
                        line = 4;
                        recycler.SetAdapter(listAdapter);
                        line = 5;
                        adapter = listAdapter;
                        line = 6;
                        break;
                    case ViewAux.ViewMode.GridSmall:
                        smallGridAdapter = new SmallGridFactorProductAdapter(effectiveProducts, Activity, recycler, this, groupGuid, _order);
                        line = 7;
                        smallGridAdapter.SumChanged -= Adapter_InventoryChanged;
                        smallGridAdapter.SumChanged += Adapter_InventoryChanged;
                        smallGridAdapter.SetCustomer(_order.TafsilGuid);
                        line = 8;
                        recycler.SetAdapter(smallGridAdapter);
                        line = 9;
                        adapter = smallGridAdapter;
                        line = 10;
                        break;
                    case ViewAux.ViewMode.GridLarge:
                        largeGridAdapter = new LargeGridFactorProductAdapter(effectiveProducts, Activity, recycler, this, groupGuid, _order);
                        line = 11;
                        largeGridAdapter.SumChanged -= Adapter_InventoryChanged;
                        largeGridAdapter.SumChanged += Adapter_InventoryChanged;
                        largeGridAdapter.SetCustomer(_order.TafsilGuid);
                        line = 12;
                        recycler.SetAdapter(largeGridAdapter);
                        line = 13;
                        adapter = largeGridAdapter;
                        line = 14;
                        break;
                }
            }
            catch (Exception exx)
            {
                // This inner catch logs the step marker. A null list skips it and is logged by the
                // outer catch instead.
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx, $"Line:{line}");
            }
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
        }
    }

    /// <summary>
    /// change the list appearance
    /// </summary>
    /// <param name="mode"></param>
    public void ChangeViewMode(IXRIVAN.ViewAux.ViewMode mode)
    {
        using var p = new PerfMonitor(nameof(ChangeViewMode));
        int line = 0;
        try
        {
            // Both column counts come from string resources and are parsed as integers. If a value
            // is not numeric, the parse throws, the catch logs step 0 or 1, and the mode is
            // neither changed nor saved.
            int landColumnCount = int.Parse(Resources.GetString(Resource.String.factor_prd_LandRow));
            line = 1;
            int portColumnCount = int.Parse(Resources.GetString(Resource.String.factor_prd_PortRow));
            line = 2;

            // The editor is opened up front, but nothing is written until the adapter has been
            // built.
            ISharedPreferencesEditor edit = Activity.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private).Edit();
            line = 3;
            switch (mode)
            {
                case ViewAux.ViewMode.List:
                    recycler.SetLayoutManager(new LinearLayoutManager(Activity));
                    line = 4;
                    listAdapter = new HorizontalFactorProductAdapter(effectiveProducts, Activity, recycler, this, groupGuid, _order);
                    line = 5;
                    listAdapter.SumChanged -= Adapter_InventoryChanged;
                    listAdapter.SumChanged += Adapter_InventoryChanged;
                    listAdapter.SetCustomer(_order.TafsilGuid);
                    line = 6;
                    recycler.SetAdapter(listAdapter);
                    line = 7;
                    adapter = listAdapter;
                    line = 8;
                    break;

                case ViewAux.ViewMode.GridSmall:
                    // The small grid uses the portrait column count. For example, if the
                    // factor_prd_PortRow resource is "3", the grid has 3 columns.
                    recycler.SetLayoutManager(new GridLayoutManager(Activity, portColumnCount));
                    line = 9;
                    smallGridAdapter = new SmallGridFactorProductAdapter(effectiveProducts, Activity, recycler, this, groupGuid, _order);
                    line = 10;
                    smallGridAdapter.SumChanged -= Adapter_InventoryChanged;
                    smallGridAdapter.SumChanged += Adapter_InventoryChanged;
                    smallGridAdapter.SetCustomer(_order.TafsilGuid);
                    line = 11;
                    recycler.SetAdapter(smallGridAdapter);
                    line = 12;
                    adapter = smallGridAdapter;
                    line = 13;
                    break;

                case ViewAux.ViewMode.GridLarge:
                    // The large grid uses the landscape column count instead.
                    recycler.SetLayoutManager(new GridLayoutManager(Activity, landColumnCount));
                    line = 14;
                    largeGridAdapter = new LargeGridFactorProductAdapter(effectiveProducts, Activity, recycler, this, groupGuid, _order);
                    line = 15;
                    largeGridAdapter.SumChanged -= Adapter_InventoryChanged;
                    largeGridAdapter.SumChanged += Adapter_InventoryChanged;
                    largeGridAdapter.SetCustomer(_order.TafsilGuid);
                    line = 16;
                    recycler.SetAdapter(largeGridAdapter);
                    line = 17;
                    adapter = largeGridAdapter;
                    line = 18;
                    break;

                // Any other value still gets a working list layout. The value itself is then saved
                // below, so it comes back on the next OnCreate.
                default:
                    recycler.SetLayoutManager(new LinearLayoutManager(Activity));
                    line = 19;
                    fallbackListAdapter = new HorizontalFactorProductAdapter(effectiveProducts, Activity, recycler, this, groupGuid, _order);
                    line = 20;
                    fallbackListAdapter.SumChanged -= Adapter_InventoryChanged;
                    fallbackListAdapter.SumChanged += Adapter_InventoryChanged;
                    fallbackListAdapter.SetCustomer(_order.TafsilGuid);
                    line = 21;
                    recycler.SetAdapter(fallbackListAdapter);
                    line = 22;
                    adapter = fallbackListAdapter;
                    line = 23;
                    break;
            }
            // This runs only after a branch has completed, so a failure inside a branch leaves
            // both the field and the stored preference unchanged.
            effectiveViewMode = mode;
            line = 24;
            // Apply writes the preference asynchronously. OnCreate of a later fragment reads it
            // back as the starting mode.
            edit.PutInt("DefaultFactorViewMode", (int)effectiveViewMode).Apply();
            line = 25;
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx, $"Line:{line}");
        }
    }

    /// <summary>
    /// This hop makes the adapter events surface as the fragment's own SumChanged.
    /// </summary>
    private void Adapter_InventoryChanged(object sender, EventArgs e)
    {
        using var p = new PerfMonitor(nameof(Adapter_InventoryChanged));
        try
        {
            OnInventoryChanged(e);
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
        }
    }

    protected void OnInventoryChanged(EventArgs e)
    {
        using var p = new PerfMonitor(nameof(OnInventoryChanged));
        try
        {
            SumChanged?.Invoke(this, e);
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
        }
    }

    public void RefreshAdapter()
    {
        // Safe to call from any thread. If the fragment is detached it does nothing, and otherwise
        // it redraws whichever adapter is currently attached.
        if (Activity == null) return;
        Activity.RunOnUiThread(() =>
        {
            using var p = new PerfMonitor(nameof(RefreshAdapter));
            try
            {
                if (recycler != null && recycler.GetAdapter() != null)
                {
                    recycler.GetAdapter().NotifyDataSetChanged();
                }
            }
            catch (Exception exx)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
            }
        });
    }

    public override void OnDestroyView()
    {
        using var p = new PerfMonitor(nameof(OnDestroyView));
        try
        {
            // Only the adapter built last is unhooked. Any earlier adapters are dealt with by
            // OnDestroy.
            if (adapter != null) adapter.SumChanged -= Adapter_InventoryChanged;

            base.OnDestroyView();
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
        }
    }

    public override void OnDestroy()
    {
        using var p = new PerfMonitor(nameof(OnDestroy));
        try
        {
            // Each of the four adapter fields is disposed if it was ever created, not only the one
            // shown last.
            listAdapter?.Dispose();
            smallGridAdapter?.Dispose();
            largeGridAdapter?.Dispose();
            fallbackListAdapter?.Dispose();
            effectiveProducts = null;
            // Clearing the event drops every subscriber, so none of them receive sums after
            // destruction.
            SumChanged = null;

            base.OnDestroy();
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
        }
    }

    public void SetCustomer(Guid customerGuid)
    {
        using var p = new PerfMonitor(nameof(SetCustomer));
        try
        {
            // The customer is stored on the order first, so adapters built later also pick
            // it up.
            _order.TafsilGuid = customerGuid;
            // Before the view exists, or before any adapter is attached, only the order is
            // updated. The adapter then reads TafsilGuid from the order when it is built.
            if (recycler != null && recycler.GetAdapter() != null)
            {
                ((IDependsOnCustomer)recycler.GetAdapter())?.SetCustomer(_order.TafsilGuid);
            }
        }
        catch (Exception exx)
        {
            PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(exx);
        }
    }
    #endregion Methods
}
