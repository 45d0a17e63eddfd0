/*
 * Shows one product's details in a dialog: name, description, picture, eight sell tiers with
 * discounts, three buy prices, eight technical-info rows, unit info and a list of the product's
 * relations. NewInstance puts the product Guid into the arguments. OnCreate waits for DAL.Cache
 * and loads a ProductCompactBusiness into _product, OnCreateView inflates the layout and has
 * Initialize bind every view field, and OnStart runs PopulateAsync to fill the views. The fields
 * are shared state: Initialize must have run before any populate step touches them, and each
 * populate step reads _product. Visibility is settled in several passes whose order matters, and
 * each step catches its own exceptions and hands them to WebErrorLog.
 */
using Android.Widget;
using System;
using System.Linq;
using System.Text;
using System.Threading.Tasks;

using PacketParser.Entities;
using Android.App;
using Android.Content;
using Android.OS;
using EntityCache;
using AndroidX.Fragment.App;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.Adapters;
using EntityCache.Business.Accounting;
using Android.Views;
using System.Net.Http;
using Newtonsoft.Json;
using AndroidX.AppCompat.App;
using PacketParser;
using Android.Text;
using Bumptech.Glide;
using AndroidX.ConstraintLayout.Widget;
using EntityCache.Business;

namespace IXRIVAN.Fragments
{
    /// <summary>
    /// Holds view references bound once in Initialize and the product loaded in OnCreate. All
    /// display logic runs from OnStart, so it repeats each time the dialog starts again.
    /// </summary>
    class ProductDetailDialogFragment : AndroidX.Fragment.App.DialogFragment
    {
        /// <summary>
        /// Header views for the product name and the description line; PopulateAsync puts a fixed
        /// prefix before the description.
        /// </summary>
        PersianTextView _name;
        PersianTextView _description;

        /// <summary>
        /// Value views for the technical fields T1 to T8; SetTechnicalInfoVisibility hides a row
        /// whose value text is empty.
        /// </summary>
        PersianTextView _t1;
        PersianTextView _t2;
        PersianTextView _t3;
        PersianTextView _t4;
        PersianTextView _t5;
        PersianTextView _t6;
        PersianTextView _t7;
        PersianTextView _t8;

        /// <summary>
        /// Captions paired with _t1 to _t8 by index. Their text is the product's
        /// TechnicalInfoTitleN plus a colon, and they are hidden together with their value view.
        /// </summary>
        PersianTextView _t1Label;
        PersianTextView _t2Label;
        PersianTextView _t3Label;
        PersianTextView _t4Label;
        PersianTextView _t5Label;
        PersianTextView _t6Label;
        PersianTextView _t7Label;
        PersianTextView _t8Label;

        /// <summary>
        /// Discount percent views for sell tiers 1 to 8. PopulateNormalPrice hides all of them and
        /// then shows only the tiers with a positive Discount_Percent.
        /// </summary>
        PersianTextView _discount1;
        PersianTextView _discount2;
        PersianTextView _discount3;
        PersianTextView _discount4;
        PersianTextView _discount5;
        PersianTextView _discount6;
        PersianTextView _discount7;
        PersianTextView _discount8;

        /// <summary>
        /// Captions for the discount views. Every assignment in this class gives a caption the same
        /// visibility as the discount view of the same index.
        /// </summary>
        PersianTextView _d1Label;
        PersianTextView _d2Label;
        PersianTextView _d3Label;
        PersianTextView _d4Label;
        PersianTextView _d5Label;
        PersianTextView _d6Label;
        PersianTextView _d7Label;
        PersianTextView _d8Label;


        /// <summary>
        /// Sell price views for tiers 1 to 8, formatted with N0. SetupVisibility hides tiers 2 to 8
        /// when their price is zero and never touches tier 1.
        /// </summary>
        PersianTextView _sell1;
        PersianTextView _sell2;
        PersianTextView _sell3;
        PersianTextView _sell4;
        PersianTextView _sell5;
        PersianTextView _sell6;
        PersianTextView _sell7;
        PersianTextView _sell8;

        /// <summary>
        /// Sell tier captions. Each shows either a fixed prefix followed by the tier's quantity
        /// threshold or the tier name from local settings.
        /// </summary>
        PersianTextView _s1Label;
        PersianTextView _s2Label;
        PersianTextView _s3Label;
        PersianTextView _s4Label;
        PersianTextView _s5Label;
        PersianTextView _s6Label;
        PersianTextView _s7Label;
        PersianTextView _s8Label;

        /// <summary>
        /// Buy price views for three tiers. They are collapsed on each start and toggled through
        /// buyContainer.
        /// </summary>
        PersianTextView _buy1;
        PersianTextView _buy2;
        PersianTextView _buy3;
        /// <summary>
        /// Clickable text view that toggles the buy rows and swaps its bullet drawable to show
        /// which state they are in.
        /// </summary>
        PersianTextView buyContainer;

        /// <summary>
        /// Captions for the buy prices, named from LocalSettingBusiness.Settings.Products rather
        /// than from the product.
        /// </summary>
        PersianTextView _b1Label;
        PersianTextView _b2Label;
        PersianTextView _b3Label;

        /// <summary>
        /// Unit views. _vName shows VahedName, and the V2 views show the second unit's name and
        /// quantity only when the product has a V2Guid.
        /// </summary>
        PersianTextView _vName;
        PersianTextView _v2Name;
        PersianTextView _v2Qt;
        PersianTextView _vNameLabel;
        PersianTextView _v2NameLabel;
        PersianTextView _v2QtLabel;

        /// <summary>
        /// Container for the technical-info rows, hidden as a whole once all eight rows are hidden.
        /// </summary>
        ConstraintLayout technical_info_parent;

        /// <summary>
        /// Product looked up in OnCreate from the Guid in the arguments. It stays null if there
        /// were no arguments or the lookup threw.
        /// </summary>
        ProductCompactBusiness _product;

        /// <summary>
        /// Buy section parent, shown or hidden by SetupVisibility according to the Buy_Insert
        /// permission.
        /// </summary>
        ConstraintLayout _buyParent;

        /// <summary>
        /// List of the product's active relations from GetAnbarRelationsAsync. It is filled only
        /// when the user has Product_SeeMojoodi.
        /// </summary>
        RecyclerView _recyclerView;

        /// <summary>
        /// Product picture loaded with Glide; a tap opens it full screen. _prdEdit opens
        /// ProductAddActivity for this product.
        /// </summary>
        ImageView _image;
        ImageButton _prdEdit;


        /// <summary>
        /// Loads the product before any view exists. The cache wait comes first, so Get runs only
        /// after AwaitForCache has returned.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreate"))
            {
                try
                {
                    base.OnCreate(savedInstanceState);
                    // Without arguments _product stays null. PopulateNormalPrice checks for that,
                    // while the later populate steps reach their catch blocks on the first member
                    // access.
                    if (this.Arguments != null)
                    {
                        DAL.Cache.AwaitForCache(this.Activity);

                        // The bool result of TryParse is ignored. A missing or malformed string
                        // leaves guid as Guid.Empty, and that value is still passed to Get.
                        Guid.TryParse(Arguments.GetString("SelectedGuid"), out Guid guid);

                        _product = ProductCompactBusiness.Get(guid);
                    }

                }
                catch (Exception ex)
                {
                    // Failures are logged and swallowed, so the dialog still opens and the
                    // populate steps run with _product unset.
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// Runs the populate pass each time the fragment starts, after OnCreateView has bound the
        /// views. PopulateAsync is not awaited: it runs synchronously up to its first await, and
        /// the rest continues later. Its own catch logs later failures, so this try only covers the
        /// synchronous part.
        /// </summary>
        public override void OnStart()
        {
            base.OnStart();

            using (PerfMonitor monitor = new PerfMonitor("OnStart"))
            {
                try
                {
                    PopulateAsync();
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }

        }

        /// <summary>
        /// Inflates ProductDetailDialog without attaching it to container and binds all view fields
        /// through Initialize. On failure it logs the error and returns null, which leaves the
        /// fragment without a view.
        /// </summary>
        public override Android.Views.View OnCreateView(Android.Views.LayoutInflater inflater, Android.Views.ViewGroup container, Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreateView"))
            {
                try
                {
                    Android.Views.View view = inflater.Inflate(Resource.Layout.ProductDetailDialog, container, false);

                    Initialize(view);

                    return view;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Factory used to open the dialog. It stores the Guid as a string under "SelectedGuid",
        /// the key that OnCreate and _prdEdit_Click read back. Fragment arguments survive
        /// re-creation, so the Guid is available again after a configuration change.
        /// </summary>
        public static ProductDetailDialogFragment NewInstance(Guid guid)
        {
            using (PerfMonitor monitor = new PerfMonitor("NewInstance"))
            {
                try
                {
                    var fragment = new ProductDetailDialogFragment();
                    Bundle args = new Bundle();
                    args.PutString("SelectedGuid", guid.ToString());
                    fragment.Arguments = args;
                    return fragment;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }

        }

        /// <summary>
        /// Requests NoTitle on the window. Android requires RequestFeature to be called before
        /// content is set on the window, which is why this happens right after the base dialog is
        /// created.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            using (PerfMonitor monitor = new PerfMonitor("OnCreateDialog"))
            {
                try
                {
                    Dialog dialog = base.OnCreateDialog(savedInstanceState);
                    dialog.Window.RequestFeature(Android.Views.WindowFeatures.NoTitle);

                    return dialog;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Binds every view field from the inflated layout by id. It only looks views up; texts,
        /// listeners and visibility are set later in PopulateAsync, so this must run before
        /// OnStart. FindViewById returns null for an id that is missing from the layout, and that
        /// field's first use then throws inside a populate catch.
        /// </summary>
        void Initialize(Android.Views.View view)
        {
            using (PerfMonitor monitor = new PerfMonitor("Initialize"))
            {
                try
                {
                    _name = view.FindViewById<PersianTextView>(Resource.Id.name);
                    _description = view.FindViewById<PersianTextView>(Resource.Id.description);
                    _image = view.FindViewById<ImageView>(Resource.Id.image);
                    _prdEdit = view.FindViewById<ImageButton>(Resource.Id.prdEdit);

                    _t1 = view.FindViewById<PersianTextView>(Resource.Id.T1);
                    _t2 = view.FindViewById<PersianTextView>(Resource.Id.T2);
                    _t3 = view.FindViewById<PersianTextView>(Resource.Id.T3);
                    _t4 = view.FindViewById<PersianTextView>(Resource.Id.T4);
                    _t5 = view.FindViewById<PersianTextView>(Resource.Id.T5);
                    _t6 = view.FindViewById<PersianTextView>(Resource.Id.T6);
                    _t7 = view.FindViewById<PersianTextView>(Resource.Id.T7);
                    _t8 = view.FindViewById<PersianTextView>(Resource.Id.T8);

                    _t1Label = view.FindViewById<PersianTextView>(Resource.Id.T1Label);
                    _t2Label = view.FindViewById<PersianTextView>(Resource.Id.T2Label);
                    _t3Label = view.FindViewById<PersianTextView>(Resource.Id.T3Label);
                    _t4Label = view.FindViewById<PersianTextView>(Resource.Id.T4Label);
                    _t5Label = view.FindViewById<PersianTextView>(Resource.Id.T5Label);
                    _t6Label = view.FindViewById<PersianTextView>(Resource.Id.T6Label);
                    _t7Label = view.FindViewById<PersianTextView>(Resource.Id.T7Label);
                    _t8Label = view.FindViewById<PersianTextView>(Resource.Id.T8Label);




                    _discount1 = view.FindViewById<PersianTextView>(Resource.Id.discount1);
                    _discount2 = view.FindViewById<PersianTextView>(Resource.Id.discount2);
                    _discount3 = view.FindViewById<PersianTextView>(Resource.Id.discount3);
                    _discount4 = view.FindViewById<PersianTextView>(Resource.Id.discount4);
                    _discount5 = view.FindViewById<PersianTextView>(Resource.Id.discount5);
                    _discount6 = view.FindViewById<PersianTextView>(Resource.Id.discount6);
                    _discount7 = view.FindViewById<PersianTextView>(Resource.Id.discount7);
                    _discount8 = view.FindViewById<PersianTextView>(Resource.Id.discount8);


                    _d1Label = view.FindViewById<PersianTextView>(Resource.Id.d1Label);
                    _d2Label = view.FindViewById<PersianTextView>(Resource.Id.d2Label);
                    _d3Label = view.FindViewById<PersianTextView>(Resource.Id.d3Label);
                    _d4Label = view.FindViewById<PersianTextView>(Resource.Id.d4Label);
                    _d5Label = view.FindViewById<PersianTextView>(Resource.Id.d5Label);
                    _d6Label = view.FindViewById<PersianTextView>(Resource.Id.d6Label);
                    _d7Label = view.FindViewById<PersianTextView>(Resource.Id.d7Label);
                    _d8Label = view.FindViewById<PersianTextView>(Resource.Id.d8Label);



                    _sell1 = view.FindViewById<PersianTextView>(Resource.Id.sell1);
                    _sell2 = view.FindViewById<PersianTextView>(Resource.Id.sell2);
                    _sell3 = view.FindViewById<PersianTextView>(Resource.Id.sell3);
                    _sell4 = view.FindViewById<PersianTextView>(Resource.Id.sell4);
                    _sell5 = view.FindViewById<PersianTextView>(Resource.Id.sell5);
                    _sell6 = view.FindViewById<PersianTextView>(Resource.Id.sell6);
                    _sell7 = view.FindViewById<PersianTextView>(Resource.Id.sell7);
                    _sell8 = view.FindViewById<PersianTextView>(Resource.Id.sell8);

                    _s1Label = view.FindViewById<PersianTextView>(Resource.Id.s1Label);
                    _s2Label = view.FindViewById<PersianTextView>(Resource.Id.s2Label);
                    _s3Label = view.FindViewById<PersianTextView>(Resource.Id.s3Label);
                    _s4Label = view.FindViewById<PersianTextView>(Resource.Id.s4Label);
                    _s5Label = view.FindViewById<PersianTextView>(Resource.Id.s5Label);
                    _s6Label = view.FindViewById<PersianTextView>(Resource.Id.s6Label);
                    _s7Label = view.FindViewById<PersianTextView>(Resource.Id.s7Label);
                    _s8Label = view.FindViewById<PersianTextView>(Resource.Id.s8Label);



                    _buy1 = view.FindViewById<PersianTextView>(Resource.Id.buy1);
                    _buy2 = view.FindViewById<PersianTextView>(Resource.Id.buy2);
                    _buy3 = view.FindViewById<PersianTextView>(Resource.Id.buy3);

                    _b1Label = view.FindViewById<PersianTextView>(Resource.Id.buy1Label);
                    _b2Label = view.FindViewById<PersianTextView>(Resource.Id.buy2Label);
                    _b3Label = view.FindViewById<PersianTextView>(Resource.Id.buy3Label);

                    // _buyParent is the whole buy section gated by permission, separate from the
                    // per-row toggle in SetBuyVisibility.
                    _buyParent = view.FindViewById<ConstraintLayout>(Resource.Id.buyParent);



                    _vName = view.FindViewById<PersianTextView>(Resource.Id.vName);
                    _v2Name = view.FindViewById<PersianTextView>(Resource.Id.v2Name);
                    _v2Qt = view.FindViewById<PersianTextView>(Resource.Id.v2Qt);
                    _vNameLabel = view.FindViewById<PersianTextView>(Resource.Id.vNameLabel);
                    _v2NameLabel = view.FindViewById<PersianTextView>(Resource.Id.v2NameLabel);
                    _v2QtLabel = view.FindViewById<PersianTextView>(Resource.Id.v2QtLabel);

                    technical_info_parent = view.FindViewById<ConstraintLayout>(Resource.Id.technical_info_parent);

                    buyContainer = view.FindViewById<PersianTextView>(Resource.Id.buyContainer);


                    _recyclerView = view.FindViewById<RecyclerView>(Resource.Id.recyclerView);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// Fills every view from _product and settles visibility. Order matters:
        /// PopulateNormalPrice sets discount visibility, then SetupVisibility hides zero-price
        /// tiers together with their discounts; reversing them could show discounts again on hidden
        /// tiers. The relation load is the only await. When the permission allows the load, the
        /// window resize waits for it; otherwise the resize runs directly.
        /// </summary>
        async Task PopulateAsync()
        {
            using (PerfMonitor monitor = new PerfMonitor("PopulateAsync"))
            {
                try
                {
                    // Sell tiers, captions and discounts come first because SetupVisibility below
                    // depends on the discount state this leaves.
                    PopulateNormalPrice();

                    _t1.Text = _product.T1;
                    _t2.Text = _product.T2;
                    _t3.Text = _product.T3;
                    _t4.Text = _product.T4;
                    _t5.Text = _product.T5;
                    _t6.Text = _product.T6;
                    _t7.Text = _product.T7;
                    _t8.Text = _product.T8;

                    // N0 prints group separators and no decimals in the current culture; for
                    // example, 1250000 becomes 1,250,000 where the separator is a comma.
                    _buy1.Text = _product.Buy1.ToString("N0");
                    _buy2.Text = _product.Buy2.ToString("N0");
                    _buy3.Text = _product.Buy3.ToString("N0");

                    // Buy captions come from local settings, so every product shows the same three
                    // names.
                    _b1Label.Text = LocalSettingBusiness.Settings.Products.Buy1Name + ":";
                    _b2Label.Text = LocalSettingBusiness.Settings.Products.Buy2Name + ":";
                    _b3Label.Text = LocalSettingBusiness.Settings.Products.Buy3Name + ":";

                    // Captions use the product's own titles. A null title still gives ":" because
                    // string concatenation treats null as empty.
                    _t1Label.Text = _product.TechnicalInfoTitle1 + ":";
                    _t2Label.Text = _product.TechnicalInfoTitle2 + ":";
                    _t3Label.Text = _product.TechnicalInfoTitle3 + ":";
                    _t4Label.Text = _product.TechnicalInfoTitle4 + ":";
                    _t5Label.Text = _product.TechnicalInfoTitle5 + ":";
                    _t6Label.Text = _product.TechnicalInfoTitle6 + ":";
                    _t7Label.Text = _product.TechnicalInfoTitle7 + ":";
                    _t8Label.Text = _product.TechnicalInfoTitle8 + ":";

                    // Must follow the T1 to T8 assignments because it decides from the view texts,
                    // not from _product.
                    SetTechnicalInfoVisibility();

                    _vName.Text = _product.VahedName;
                    _v2Name.Text = _product.V2Name;
                    // V2Qt uses default ToString, unlike the N0-formatted prices.
                    _v2Qt.Text = _product.V2Qt.ToString();
                    _name.Text = _product.Name;
                    // The fixed prefix is always added, so this view is never empty even when
                    // Description is null.
                    _description.Text = "شرح کالا:" + _product.Description;

                    // Without a picture path no load starts and no click handler is attached, so
                    // the image cannot open the full-screen viewer.
                    if (string.IsNullOrEmpty(_product.PicFullPath) == false)
                    {
                        // Thumbnail(0.1f) has Glide show the picture at a tenth of its size while
                        // the full image loads.
                        Glide.With(Context).Load(_product.PicFullPath).Thumbnail(0.1f).Into(_image);
                        // Detach before attach: OnStart can run several times for the same view.
                        // Without the removal, each run would add another handler and a tap would
                        // open the viewer once per run.
                        _image.Click -= _image_Click;
                        _image.Click += _image_Click;
                    }

                    // The same detach-then-attach pattern keeps a single edit handler across
                    // repeated OnStart calls.
                    _prdEdit.Click -= _prdEdit_Click;
                    _prdEdit.Click += _prdEdit_Click;

                    // Both branches set all four second-unit views explicitly, so a repeated pass
                    // reflects the current product instead of an earlier state.
                    if (_product.V2Guid != Guid.Empty)
                    {
                        _v2Name.Visibility = ViewStates.Visible;
                        _v2Qt.Visibility = ViewStates.Visible;
                        _v2QtLabel.Visibility = ViewStates.Visible;
                        _v2NameLabel.Visibility = ViewStates.Visible;
                    }
                    else
                    {
                        _v2Name.Visibility = ViewStates.Gone;
                        _v2Qt.Visibility = ViewStates.Gone;
                        _v2QtLabel.Visibility = ViewStates.Gone;
                        _v2NameLabel.Visibility = ViewStates.Gone;
                    }

                    // Runs after PopulateNormalPrice so the discount views it hides for zero-price
                    // tiers stay hidden.
                    SetupVisibility();


                    // Buy rows start collapsed on every start; a click on buyContainer reveals
                    // them.
                    SetBuyVisibility(ViewStates.Gone);

                    buyContainer.Click -= BuyContainer_Click;
                    buyContainer.Click += BuyContainer_Click;

                    // Without Product_SeeMojoodi the list is hidden and no relations are loaded at
                    // all.
                    if (UserAccBusiness.CurrentUser.UserAccess.Product.Product_SeeMojoodi == false)
                    {
                        _recyclerView.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        // Vertical, non-reversed linear layout, set up before the adapter arrives
                        // so items can be laid out as soon as it is attached.
                        _recyclerView.SetItemAnimator(new DefaultItemAnimator());
                        var manager = new LinearLayoutManager(Context, LinearLayoutManager.Vertical, false);
                        _recyclerView.SetLayoutManager(manager);
                        // Everything below this point, including the window resize, runs only
                        // after this load completes.
                        var list = await _product.GetAnbarRelationsAsync();

                        // Only relations with Status true are listed. A null list makes actveItems
                        // null through the null-conditional.
                        var actveItems = list?.Where(w => w.Status == true).ToList();


                        // When the load returned null, no adapter is set and the list shows
                        // nothing.
                        if (actveItems != null)
                            _recyclerView.SetAdapter(new ProductAnabrAdapter(actveItems));

                    }



                    // -1 is the value of Android's MATCH_PARENT, so the dialog window is stretched
                    // to fill the screen in both directions.
                    int width = -1;
                    int height = -1;


                    // The resize is posted with RunOnUiThread. If Activity is null, as after the
                    // fragment detaches, the resize is skipped.
                    this.Activity?.RunOnUiThread(() =>
                    {
                        this.Dialog.Window.SetLayout(width, height);
                    });
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }

        }

        /// <summary>
        /// Applies one visibility to the three buy values and their three captions, so values and
        /// captions change as a unit.
        /// </summary>
        void SetBuyVisibility(ViewStates states)
        {
            _buy1.Visibility = states;
            _buy2.Visibility = states;
            _buy3.Visibility = states;

            _b1Label.Visibility = states;
            _b2Label.Visibility = states;
            _b3Label.Visibility = states;
        }
        /// <summary>
        /// Toggles the buy rows, using _buy1's visibility as the state. If it is Gone, the click
        /// shows all six views and sets the green bullet; otherwise it hides them and sets the pink
        /// bullet. The drawable goes in the left position with no others.
        /// </summary>
        void BuyContainer_Click(object sender, System.EventArgs e)
        {
            try
            {
                this.Activity.RunOnUiThread(() =>
                {
                    if (_buy1.Visibility == ViewStates.Gone)
                    {
                        buyContainer.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.theme_bullet_green, 0, 0, 0);
                        SetBuyVisibility(ViewStates.Visible);
                    }
                    else
                    {
                        buyContainer.SetCompoundDrawablesWithIntrinsicBounds(Resource.Drawable.theme_bullet_pink, 0, 0, 0);
                        SetBuyVisibility(ViewStates.Gone);
                    }
                });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Hides each technical row whose value text is null or empty, then hides the whole
        /// container when all eight are gone. It only ever sets Gone, so nothing hidden here is
        /// shown again by this method on a later pass.
        /// </summary>
        void SetTechnicalInfoVisibility()
        {
            try
            {
                if (string.IsNullOrEmpty(_t1.Text))
                {
                    _t1.Visibility = _t1Label.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(_t2.Text))
                {
                    _t2.Visibility = _t2Label.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(_t3.Text))
                {
                    _t3.Visibility = _t3Label.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(_t4.Text))
                {
                    _t4.Visibility = _t4Label.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(_t5.Text))
                {
                    _t5.Visibility = _t5Label.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(_t6.Text))
                {
                    _t6.Visibility = _t6Label.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(_t7.Text))
                {
                    _t7.Visibility = _t7Label.Visibility = ViewStates.Gone;
                }
                if (string.IsNullOrEmpty(_t8.Text))
                {
                    _t8.Visibility = _t8Label.Visibility = ViewStates.Gone;
                }

                // Checks only the value views; their captions were hidden with them above. If only
                // T3 has text, seven rows are gone and the container stays visible.
                if (_t8.Visibility == ViewStates.Gone
                    && _t7.Visibility == ViewStates.Gone
                    && _t6.Visibility == ViewStates.Gone
                    && _t5.Visibility == ViewStates.Gone
                    && _t4.Visibility == ViewStates.Gone
                    && _t3.Visibility == ViewStates.Gone
                    && _t2.Visibility == ViewStates.Gone
                    && _t1.Visibility == ViewStates.Gone)
                {
                    technical_info_parent.Visibility = ViewStates.Gone;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }


        }
        /// <summary>
        /// Opens the full-screen viewer for the same picture path. This handler is attached only
        /// when PicFullPath is non-empty.
        /// </summary>
        void _image_Click(object sender, EventArgs e)
        {
            FullScreenImgDialogFragment.NewInstance(_product.PicFullPath).Show(this.FragmentManager, "FullScreen");
        }


        /// <summary>
        /// Opens ProductAddActivity for this product. The Guid is parsed again from the arguments
        /// rather than read from _product, so it does not depend on the lookup in OnCreate having
        /// succeeded; an unparsable value is sent as Guid.Empty's string. DismissAllowingStateLoss
        /// closes the dialog even after the host has saved its state, where Dismiss would throw.
        /// </summary>
        void _prdEdit_Click(object sender, System.EventArgs e)
        {
            Intent i = new Intent(this.Context, typeof(Activities.ProductAddActivity));
            Guid.TryParse(Arguments.GetString("SelectedGuid"), out Guid guid);
            i.PutExtra("SelectedGuid", guid.ToString());
            this.Context.StartActivity(i);
            this.DismissAllowingStateLoss();
        }


        /// <summary>
        /// Fills the eight sell tiers with caption, N0 price and discount. It returns early when
        /// _product is null, which leaves captions and discount visibility as the layout defines
        /// them.
        /// </summary>
        void PopulateNormalPrice()
        {
            using (PerfMonitor monitor = new PerfMonitor("PopulateNormalPrice"))
            {
                try
                {
                    if (_product == null) return;


                    // A positive Sell1Qt makes the caption a quantity threshold: with Sell1Qt = 10
                    // it reads the fixed prefix followed by 10. Zero or a negative value falls
                    // back to the tier name from settings plus a colon. The same rule repeats for
                    // tiers 2 to 8.
                    if (_product.Sell1Qt > 0) _s1Label.Text = $"بیشتر از:{_product.Sell1Qt}";
                    else _s1Label.Text = LocalSettingBusiness.Settings.Products.Sell1Name + ":";


                    if (_product.Sell2Qt > 0) _s2Label.Text = $"بیشتر از:{_product.Sell2Qt}";
                    else _s2Label.Text = LocalSettingBusiness.Settings.Products.Sell2Name + ":";


                    if (_product.Sell3Qt > 0) _s3Label.Text = $"بیشتر از:{_product.Sell3Qt}";
                    else _s3Label.Text = LocalSettingBusiness.Settings.Products.Sell3Name + ":";

                    if (_product.Sell4Qt > 0) _s4Label.Text = $"بیشتر از:{_product.Sell4Qt}";
                    else _s4Label.Text = LocalSettingBusiness.Settings.Products.Sell4Name + ":";

                    if (_product.Sell5Qt > 0) _s5Label.Text = $"بیشتر از:{_product.Sell5Qt}";
                    else _s5Label.Text = LocalSettingBusiness.Settings.Products.Sell5Name + ":";

                    if (_product.Sell6Qt > 0) _s6Label.Text = $"بیشتر از:{_product.Sell6Qt}";
                    else _s6Label.Text = LocalSettingBusiness.Settings.Products.Sell6Name + ":";

                    if (_product.Sell7Qt > 0) _s7Label.Text = $"بیشتر از:{_product.Sell7Qt}";
                    else _s7Label.Text = LocalSettingBusiness.Settings.Products.Sell7Name + ":";

                    if (_product.Sell8Qt > 0) _s8Label.Text = $"بیشتر از:{_product.Sell8Qt}";
                    else _s8Label.Text = LocalSettingBusiness.Settings.Products.Sell8Name + ":";





                    // Every discount view and caption is hidden first, so only tiers with a
                    // positive discount end up visible. Without this reset, a discount shown on an
                    // earlier pass would stay.
                    _discount1.Visibility = _discount2.Visibility = _discount3.Visibility =
                      _discount4.Visibility = _discount5.Visibility = _discount6.Visibility =
                      _discount7.Visibility = _discount8.Visibility = ViewStates.Gone;

                    _d1Label.Visibility = _d2Label.Visibility = _d3Label.Visibility =
                       _d4Label.Visibility = _d5Label.Visibility = _d6Label.Visibility =
                       _d7Label.Visibility = _d8Label.Visibility = ViewStates.Gone;



                    // Prices are written for all eight tiers. SetupVisibility later hides
                    // zero-price tiers 2 to 8, and tier 1 stays visible even at 0.
                    _sell1.Text = _product.Sell1.ToString("N0");
                    _sell2.Text = _product.Sell2.ToString("N0");
                    _sell3.Text = _product.Sell3.ToString("N0");
                    _sell4.Text = _product.Sell4.ToString("N0");
                    _sell5.Text = _product.Sell5.ToString("N0");
                    _sell6.Text = _product.Sell6.ToString("N0");
                    _sell7.Text = _product.Sell7.ToString("N0");
                    _sell8.Text = _product.Sell8.ToString("N0");

                    // Discount_Percent is called twice per tier, once for the test and once for
                    // the text. The text is the value plus "%", so 15 gives "15%", and the value
                    // and its caption are shown together.
                    if (_product.Discount_Percent(EnPriceType.Sell1) > 0)
                    {
                        _discount1.Text = _product.Discount_Percent(EnPriceType.Sell1) + "%";
                        _discount1.Visibility = _d1Label.Visibility = ViewStates.Visible;
                    }
                    if (_product.Discount_Percent(EnPriceType.Sell2) > 0)
                    {
                        _discount2.Text = _product.Discount_Percent(EnPriceType.Sell2) + "%";
                        _discount2.Visibility = _d2Label.Visibility = ViewStates.Visible;
                    }
                    if (_product.Discount_Percent(EnPriceType.Sell3) > 0)
                    {
                        _discount3.Text = _product.Discount_Percent(EnPriceType.Sell3) + "%";
                        _discount3.Visibility = _d3Label.Visibility = ViewStates.Visible;
                    }

                    if (_product.Discount_Percent(EnPriceType.Sell4) > 0)
                    {
                        _discount4.Text = _product.Discount_Percent(EnPriceType.Sell4) + "%";
                        _discount4.Visibility = _d4Label.Visibility = ViewStates.Visible;

                    }
                    if (_product.Discount_Percent(EnPriceType.Sell5) > 0)
                    {
                        _discount5.Text = _product.Discount_Percent(EnPriceType.Sell5) + "%";
                        _discount5.Visibility = _d5Label.Visibility = ViewStates.Visible;

                    }
                    if (_product.Discount_Percent(EnPriceType.Sell6) > 0)
                    {
                        _discount6.Text = _product.Discount_Percent(EnPriceType.Sell6) + "%";
                        _discount6.Visibility = _d6Label.Visibility = ViewStates.Visible;

                    }
                    if (_product.Discount_Percent(EnPriceType.Sell7) > 0)
                    {
                        _discount7.Text = _product.Discount_Percent(EnPriceType.Sell7) + "%";
                        _discount7.Visibility = _d7Label.Visibility = ViewStates.Visible;

                    }
                    if (_product.Discount_Percent(EnPriceType.Sell8) > 0)
                    {
                        _discount8.Text = _product.Discount_Percent(EnPriceType.Sell8) + "%";
                        _discount8.Visibility = _d8Label.Visibility = ViewStates.Visible;

                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        /// <summary>
        /// Second visibility pass, run after PopulateNormalPrice. A tier with a price of exactly 0
        /// loses its value, caption, discount and discount caption, which overrides any discount
        /// PopulateNormalPrice just showed. Tier 1 has no such check. Afterwards the buy section is
        /// set from the Buy_Insert permission.
        /// </summary>
        void SetupVisibility()
        {
            using (PerfMonitor monitor = new PerfMonitor("SetupVisibility"))
            {
                try
                {
                    if (_product.Sell2 == 0)
                    {
                        _sell2.Visibility = ViewStates.Gone;
                        _s2Label.Visibility = ViewStates.Gone;
                        _discount2.Visibility = ViewStates.Gone;
                        _d2Label.Visibility = ViewStates.Gone;
                    }
                    if (_product.Sell3 == 0)
                    {
                        _sell3.Visibility = ViewStates.Gone;
                        _s3Label.Visibility = ViewStates.Gone;
                        _discount3.Visibility = ViewStates.Gone;
                        _d3Label.Visibility = ViewStates.Gone;
                    }
                    if (_product.Sell4 == 0)
                    {
                        _sell4.Visibility = ViewStates.Gone;
                        _s4Label.Visibility = ViewStates.Gone;
                        _discount4.Visibility = ViewStates.Gone;
                        _d4Label.Visibility = ViewStates.Gone;
                    }
                    if (_product.Sell5 == 0)
                    {
                        _sell5.Visibility = ViewStates.Gone;
                        _s5Label.Visibility = ViewStates.Gone;
                        _discount5.Visibility = ViewStates.Gone;
                        _d5Label.Visibility = ViewStates.Gone;
                    }
                    if (_product.Sell6 == 0)
                    {
                        _sell6.Visibility = ViewStates.Gone;
                        _s6Label.Visibility = ViewStates.Gone;
                        _discount6.Visibility = ViewStates.Gone;
                        _d6Label.Visibility = ViewStates.Gone;
                    }
                    if (_product.Sell7 == 0)
                    {
                        _sell7.Visibility = ViewStates.Gone;
                        _s7Label.Visibility = ViewStates.Gone;
                        _discount7.Visibility = ViewStates.Gone;
                        _d7Label.Visibility = ViewStates.Gone;
                    }
                    if (_product.Sell8 == 0)
                    {
                        _sell8.Visibility = ViewStates.Gone;
                        _s8Label.Visibility = ViewStates.Gone;
                        _discount8.Visibility = ViewStates.Gone;
                        _d8Label.Visibility = ViewStates.Gone;
                    }


                    // The comparison is true only when every link is non-null and Buy_Insert is
                    // false. If CurrentUser, UserAccess or Buy is null, the left side is null,
                    // null == false is false, and the section is shown.
                    if (UserAccBusiness.CurrentUser?.UserAccess?.Buy?.Buy_Insert == false)
                    {
                        _buyParent.Visibility = ViewStates.Gone;
                    }
                    else
                    {
                        _buyParent.Visibility = ViewStates.Visible;
                    }
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

    }
}
