/*
 * Shows a dialog for editing one product row of an order. OnCreate reads the order and product
 * guids that NewInstance put in the arguments bundle, finds the row, snapshots its business object
 * and subscribes to the row's change events. OnCreateView then finds the views, wires input
 * handlers that push focused-field text into the row model, fills the labels, and locks inputs as
 * the user's permissions and the order state require. Row change events and the first load all go
 * through RefreshForm, which copies model values back into fields the user is not typing in. Save
 * validates the row and hands it to the host Activity; any other way of closing restores the
 * snapshot in OnDestroyView.
 */
using Android.App;
using Android.OS;
using Android.Provider;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using EntityCache.Business.OrderDepot;
using EntityCache.Mapping.BusinessMappers.OrderDepot;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.BusinessLayer;
using PacketParser.Entities;
using System;
using System.Threading.Tasks;
using PacketParser;

namespace IXRIVAN.Fragments.Factor
{
    public class FactorItemDialogFragment : DialogFragment
    {
        /// <summary>
        /// Live row being edited. It stays null when OnCreate bails out early, and Populate,
        /// RefreshForm, EnableEvents and OnStart each check for that null first.
        /// </summary>
        private OrderDetModel factorItem = null;
        /// <summary>
        /// Copy of the row's business object taken in OnCreate before any edit. OnDestroyView maps
        /// it back onto the row unless the save went through.
        /// </summary>
        private OrderDetailBusiness factorItem_Original;

        /// <summary>
        /// Set to true only by Save, after the row has been handed to the Activity. While it is
        /// false, OnDestroyView rolls the edits back.
        /// </summary>
        private bool SaveOk = false;
        // Views
        private PersianTextView save;
        private PersianTextView cancel;
        private PersianTextView name;
        private PersianTextView code;
        private PersianTextView v1name_label;
        private PersianTextView v2name_label;
        private PersianTextView sumValue;
        private Spinner priceLevelLabel;

        private PersianEditText discountPercentValue;
        private PersianEditText discountValue;
        private PersianEditText quantity1Value;
        private PersianEditText quantity2Value;
        private PersianEditText priceValue;
        private PersianEditText descriptionValue;

        /// <summary>
        /// Order that owns the row, looked up from the SelectedGuid argument. Its document type,
        /// price type, IsTemp flag and edit permissions decide which inputs stay editable.
        /// </summary>
        private OrderBusiness Factor; //OrderDepot/OrderList/opened
        /// <summary>
        /// Passed to NewInstance and kept only in this field, not in the arguments bundle, so it is
        /// null if Android recreates the fragment. Save_Click reaches it only through
        /// null-conditional calls.
        /// </summary>
        private RecyclerView recycler;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using PerfMonitor perfMonitor = new("OnCreateView");
            // Any failure is logged and null is returned, which leaves the dialog without content.
            try
            {
                // Inflate without attaching; the dialog adds the returned view itself.
                View view = inflater.Inflate(Resource.Layout.factor_item, container, false);
                // Initialize must run before Populate, because it finds the views that Populate
                // writes to and attaches the input handlers.
                Initialize(view);
                Populate();

                // Populate sets the labels and fixed values; this call fills the price, discount,
                // quantity and sum fields from the model. Going through Activity?. means nothing
                // runs if the fragment has no Activity.
                Activity?.RunOnUiThread(() =>
                {
                    RefreshForm();
                });
                return view;
            }
            catch (Exception ex) { ex.StartLog(); return null; }
        }

        public override void OnStart()
        {
            base.OnStart();
            try
            {
                // Same second-unit test as Populate: a V2 unit exists and V2Qt is positive and not
                // 1 (e.g. 12). Only then is the second quantity row visible, so the window is
                // stretched to full width only in that case.
                if (factorItem != null && factorItem.orderDetBusiness.PrdInfo.V2Guid != Guid.Empty && factorItem.orderDetBusiness.PrdInfo.V2Qt > 0 && factorItem.orderDetBusiness.PrdInfo.V2Qt != 1)
                {
                    int width = ViewGroup.LayoutParams.MatchParent;
                    int height = ViewGroup.LayoutParams.WrapContent;
                    Dialog.Window.SetLayout(width, height);
                }
            }
            catch (Exception ex) { ex.StartLog(); }
        }


        /// <summary>
        /// Resolves the row before any view exists. Each early return leaves factorItem null, which
        /// the later view methods treat as nothing to show.
        /// </summary>
        public override void OnCreate(Bundle savedInstanceState)
        {
            using PerfMonitor perfMonitor = new("OnCreate");
            // Progress marker written into the log on failure, so the log shows which lookup step
            // threw.
            int line = 0;
            try
            {
                line = 1;
                base.OnCreate(savedInstanceState);

                line = 2;
                // Without arguments there is nothing to look up, and factorItem stays null.
                if (Arguments == null)
                {
                    return;
                }

                line = 4;
                Guid parsedGuid = Guid.Empty;
                // A missing or malformed SelectedGuid leaves parsedGuid empty and the order lookup
                // decides the outcome. A null order shows a toast and stops.
                Guid.TryParse(Arguments.GetString("SelectedGuid", Guid.Empty.ToString()), out parsedGuid);
                Factor = OrderBusiness.Get(parsedGuid);
                if (Factor == null)
                {
                    Toast.MakeText(Context, "فاکتور یافت نشد", ToastLength.Long).Show();
                    return;
                }

                line = 5;
                // Same parse pattern for the product. An empty guid, whether missing, malformed or
                // passed empty to NewInstance, is rejected below with a toast.
                Guid.TryParse(Arguments.GetString("ProductGuid"), out Guid prdGuid);

                if (prdGuid == Guid.Empty)
                {
                    Toast.MakeText(Context, "کالایی انتخاب نشده است", ToastLength.Long).Show();
                    return;
                }

                line = 7;
                var foundItem = Factor.Get(prdGuid, decimal.Zero);
                // No matching row in the order: show a toast and leave factorItem null.
                if (foundItem == null)
                {
                    Toast.MakeText(Context, "کالایی پیدا نشد", ToastLength.Long).Show();
                    return;
                }

                line = 8;
                factorItem = foundItem;

                line = 12;
                // Snapshot taken before any input handler runs, so it holds the row as it was when
                // the dialog opened. OnDestroyView restores from it.
                factorItem_Original = OrderDetMapper.Instance.Map(factorItem.orderDetBusiness, factorItem_Original);

                line = 12;
                // Unsubscribing before subscribing means a second OnCreate on the same row object
                // does not attach the handler twice. Otherwise every change would refresh the form
                // twice.
                factorItem.OnQuantityChanged -= FactorItem_OnQuantityChanged;
                factorItem.OnQuantityChanged += FactorItem_OnQuantityChanged;

                factorItem.OnRowSumChanged -= FactorItem_OnRowSumChanged;
                factorItem.OnRowSumChanged += FactorItem_OnRowSumChanged;
            }
            catch (Exception ex) { ex.StartLog($"Line:{line}"); return; }
        }



        /// <summary>
        /// The row total changed in the model. The form is redrawn through RunOnUiThread so view
        /// updates happen on the UI thread, whichever thread raises the event. No async work is
        /// done, so a finished task is returned. Exceptions are dropped silently here.
        /// </summary>
        private Task FactorItem_OnRowSumChanged(object sender, EventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("FactorItem_OnRowSumChanged");
            try
            {
                Activity?.RunOnUiThread(() =>
                {
                    RefreshForm();
                });
            }
            catch (Exception) { }
            return Task.CompletedTask;
        }

        private void RefreshForm()
        {
            using PerfMonitor perfMonitor = new PerfMonitor("RefreshForm");
            int line = 0;
            if (factorItem == null)
            {
                return;
            }

            try
            {
                // Each field is written only when it is not focused and its text differs. The
                // focus test keeps a half-typed value from being replaced while the user types.
                // The input handlers push text only from focused fields, so these programmatic
                // SetText calls never echo back into the model.
                if (!priceValue.HasFocus && priceValue.Text != factorItem.PriceString)
                {
                    priceValue.SetText(factorItem.PriceString, TextView.BufferType.Normal);
                }

                line = 1;
                if (!discountPercentValue.HasFocus && discountPercentValue.Text != factorItem.DiscountPercentString)
                {
                    discountPercentValue.SetText(factorItem.DiscountPercentString, TextView.BufferType.Normal);
                }

                line = 2;
                if (!discountValue.HasFocus && discountValue.Text != factorItem.DiscountString)
                {
                    discountValue.SetText(factorItem.DiscountString, TextView.BufferType.Normal);
                }

                line = 3;
                if (!quantity2Value.HasFocus && quantity2Value.Text != factorItem.Quantity2String)
                {
                    quantity2Value.SetText(factorItem.Quantity2String, TextView.BufferType.Normal);
                }

                line = 4;
                if (!quantity1Value.HasFocus && quantity1Value.Text != factorItem.QuantityString)
                {
                    quantity1Value.SetText(factorItem.QuantityString, TextView.BufferType.Normal);
                }

                line = 6;
                // The sum is always rewritten. N0 gives a whole number with group separators, e.g.
                // 1234.6 shows as 1,235 under a comma-grouping culture.
                sumValue.Text = factorItem.RowSum.ToString("N0");

                line = 7;

                line = 8;
            }
            catch (Exception ex) { ex.StartLog($"line={line}"); }
        }

        /// <summary>
        /// This method only disables the price-level spinner and never re-enables it. The test is
        /// true for the five listed document types when the user's matching edit-price flag is not
        /// exactly true, so a missing user, access object or section also disables it. Example: for
        /// a Sell factor with CurrentUser null, null != true is true, so the spinner is disabled.
        /// Any other document type leaves the spinner as it was.
        /// </summary>
        private void SetEnablePriceLevel()
        {
            try
            {
                if ((Factor.FactorType == Document.Sell && UserAccBusiness.CurrentUser?.UserAccess?.Sell?.Sell_EditPrice != true)
                   || (Factor.FactorType == Document.ReturnSell && UserAccBusiness.CurrentUser?.UserAccess?.BackSell?.BackSell_EditPrice != true)
                   || (Factor.FactorType == Document.ReturnBuy && UserAccBusiness.CurrentUser?.UserAccess?.BackBuy?.BackBuy_EditPrice != true)
                   || (Factor.FactorType == Document.Buy && UserAccBusiness.CurrentUser?.UserAccess?.Buy?.Buy_EditPrice != true)
                   || (Factor.FactorType == Document.PreFactorSell && UserAccBusiness.CurrentUser?.UserAccess?.PishFacotr?.PishFactor_EditPrice != true))
                {
                    // لیست فیمت غیر فعال
                    priceLevelLabel.Enabled = false;
                }
            }

            catch (Exception ex)
            {
                ex.StartLog();
            }
        }


        /// <summary>
        /// Same redraw as the row-sum handler, except that exceptions here are logged instead of
        /// dropped.
        /// </summary>
        private Task FactorItem_OnQuantityChanged(object sender, EventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("FactorItem_OnQuantityChanged");
            try
            {
                Activity?.RunOnUiThread(() =>
                {
                    RefreshForm();
                });
            }
            catch (Exception ex) { ex.StartLog(); }
            return Task.CompletedTask;
        }


        /// <summary>
        /// The guids go into the arguments bundle as strings, which Android keeps across fragment
        /// recreation. An empty orderGuid throws inside the try, so the caller gets null instead of
        /// an exception. An empty prdGuid is accepted here and rejected later in OnCreate.
        /// </summary>
        public static FactorItemDialogFragment NewInstance(Guid orderGuid, Guid prdGuid
            , RecyclerView recyclerView = null)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("NewInstance");
            try
            {
                if (orderGuid == Guid.Empty)
                {
                    throw new ArgumentNullException(nameof(orderGuid));
                }

                FactorItemDialogFragment instance = new FactorItemDialogFragment();

                Bundle arguments = new Bundle();
                arguments.PutString("SelectedGuid", orderGuid.ToString());
                arguments.PutString("ProductGuid", prdGuid.ToString());
                instance.Arguments = arguments;
                instance.recycler = recyclerView;
                return instance;
            }
            catch (Exception ex) { ex.StartLog(); return null; }

        }

        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("OnCreateDialog");
            try
            {
                Dialog dialog = base.OnCreateDialog(savedInstanceState);
                // The title bar must be turned off before the dialog's content is set, and that
                // happens after this method returns.
                dialog.Window.RequestFeature(WindowFeatures.NoTitle);
                return dialog;
            }
            catch (Exception ex) { ex.StartLog(); return null; }
        }


        private void Initialize(View view)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("Initialize");
            try
            {
                save = view.FindViewById<PersianTextView>(Resource.Id.save);
                cancel = view.FindViewById<PersianTextView>(Resource.Id.cancel);
                code = view.FindViewById<PersianTextView>(Resource.Id.code_value);
                name = view.FindViewById<PersianTextView>(Resource.Id.name_value);
                quantity1Value = view.FindViewById<PersianEditText>(Resource.Id.quantity_value);
                quantity2Value = view.FindViewById<PersianEditText>(Resource.Id.quantity2_value);
                v1name_label = view.FindViewById<PersianTextView>(Resource.Id.v1name_label);
                v2name_label = view.FindViewById<PersianTextView>(Resource.Id.v2name_label);
                priceValue = view.FindViewById<PersianEditText>(Resource.Id.price_value);
                discountValue = view.FindViewById<PersianEditText>(Resource.Id.discount_value);
                discountPercentValue = view.FindViewById<PersianEditText>(Resource.Id.discountPercent_value);
                sumValue = view.FindViewById<PersianTextView>(Resource.Id.sum_value);
                descriptionValue = view.FindViewById<PersianEditText>(Resource.Id.description_value);
                priceLevelLabel = view.FindViewById<Spinner>(Resource.Id.price_level_label);

                // EnableEvents needs both the views found above and the factorItem set in
                // OnCreate. When factorItem is null it returns without wiring anything.
                EnableEvents();
            }
            catch (Exception ex) { ex.StartLog(); }
        }
        private void Populate()
        {
            using PerfMonitor perfMonitor = new("Populate");
            int line = 0;
            try
            {
                if (factorItem == null)
                {
                    return;
                }
                line = 1;

                // Second-unit test shared with OnStart. When it holds, the row's unit is switched
                // to the second unit and both unit labels and the second quantity field are shown.
                // Otherwise the second label and field are hidden. The unit switch is written on
                // open, so it survives only if the row is saved.
                if (factorItem != null && factorItem.orderDetBusiness.PrdInfo.V2Guid != Guid.Empty && factorItem.orderDetBusiness.PrdInfo.V2Qt > 0 && factorItem.orderDetBusiness.PrdInfo.V2Qt != 1)
                {
                    factorItem.orderDetBusiness.VGuid = factorItem.orderDetBusiness.PrdInfo.V2Guid;
                    line = 2;
                    v2name_label.SetText(factorItem.orderDetBusiness.PrdInfo.V2Name, TextView.BufferType.Normal);

                    line = 3;
                    v1name_label.SetText(factorItem.orderDetBusiness.PrdInfo.VahedName, TextView.BufferType.Normal);

                    line = 4;
                    v2name_label.Visibility = ViewStates.Visible;

                    line = 5;
                    quantity2Value.Visibility = ViewStates.Visible;

                    line = 6;
                }
                else
                {
                    line = 7;
                    v2name_label.SetText("", TextView.BufferType.Normal);

                    line = 8;
                    v1name_label.SetText(factorItem.orderDetBusiness.PrdInfo.VahedName, TextView.BufferType.Normal);

                    line = 9;
                    v2name_label.Visibility = ViewStates.Gone;

                    line = 10;
                    quantity2Value.Visibility = ViewStates.Gone;
                    line = 11;
                }


                line = 12;
                name.Text = factorItem.Name;

                line = 13;
                code.Text = factorItem.Code;

                line = 14;
                descriptionValue.Text = factorItem.Description;

                line = 15;
                quantity1Value.Text = factorItem.Quantity2String;

                line = 18;
                quantity2Value.Text = factorItem.Quantity.ToString("{0:0.0000}");

                line = 19;

                line = 20;
                line = 21;
                line = 22;
                line = 23;
                line = 24;
                line = 25;
                line = 26;
                // Click handlers are attached here and detached in OnDestroyView. Populate runs
                // only from OnCreateView, so they are attached once per created view.
                save.Click += Save_Click;

                line = 27;
                cancel.Click += Cancel_Click;

                line = 28;
                line = 29;
                // The permission check on the price-level spinner runs only when the product has a
                // non-zero sell price for the order's price type. With a zero price, the spinner
                // keeps whatever state EnableEvents left it in.
                if (factorItem.orderDetBusiness.PrdInfo.Sell(Factor.PriceType) != 0)
                {
                    SetEnablePriceLevel();
                }

                // Preselects the spinner entry matching the row's own price type, using the index
                // PriceLevelHelper gives for it.
                priceLevelLabel.SetSelection(PriceLevelHelper.GetIndexPriceTypeSell(factorItem.orderDetBusiness.PriceType));

                // A non-temp order is shown read-only: save and every input are disabled, and most
                // inputs are also made non-clickable. Cancel stays enabled so the dialog can still
                // be closed.
                if (!Factor.IsTemp)
                {
                    save.Enabled = false;
                    code.Enabled = false;
                    code.Clickable = false;
                    quantity1Value.Clickable = false;
                    quantity1Value.Enabled = false;
                    quantity2Value.Clickable = false;
                    quantity2Value.Enabled = false;
                    priceValue.Clickable = false;
                    priceValue.Enabled = false;
                    discountValue.Clickable = false;
                    discountValue.Enabled = false;
                    discountPercentValue.Clickable = false;
                    discountPercentValue.Enabled = false;
                    descriptionValue.Enabled = false;
                    priceLevelLabel.Enabled = false;
                }
            }
            catch (Exception ex) { ex.StartLog($"Line:{line}"); }
        }


        private void Cancel_Click(object sender, EventArgs e)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("Cancel_Click");
            try
            {
                // Closing this way leaves SaveOk false, so OnDestroyView rolls the row back to its
                // snapshot.
                Dismiss();
            }
            catch (Exception ex) { ex.StartLog(); }
        }


        /// <summary>
        /// This is async void because it is a click handler. Every exception, including one from
        /// the awaited validation, is caught and logged here because no caller could observe it.
        /// </summary>
        private async void Save_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new("Save_Click");
            try
            {
                ReturnedSaveFuncInfo ret = await factorItem.CheckValidationAsync();
                if (!ret.HasError)
                {
                    // Save hands the row to the Activity and sets SaveOk before Dismiss, so
                    // OnDestroyView sees the flag and keeps the edits. If the Activity is not an
                    // ICustomProductItem, Save logs the failed cast and SaveOk stays false. The
                    // dialog still closes, but the edits are rolled back.
                    Save();

                    Dismiss();

                    // Redraws the list that opened the dialog so it shows the new values. This is
                    // skipped when no RecyclerView was passed or it has no adapter.
                    recycler?.GetAdapter()?.NotifyDataSetChanged();
                }
                else
                {
                    Toast.MakeText(Context, ret.ErrorMessage, ToastLength.Long).Show();
                }

                // Warnings are shown whether or not validation failed, so one attempt can show
                // both an error and a warning toast.
                if (ret.HasWarning)
                {
                    Toast.MakeText(Context, ret.WarningMessage, ToastLength.Long).Show();
                }
            }
            catch (Exception ex) { ex.StartLog(); }
        }

        /// <summary>
        /// Sets the unit price to the value PriceLevelHelper maps from the selected spinner text.
        /// It is attached in EnableEvents only when price editing is allowed. A product with an
        /// empty guid leaves the price unchanged.
        /// </summary>
        private void PriceLevelLabel_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                var product = factorItem?.orderDetBusiness?.PrdInfo;
                if (product.Guid == Guid.Empty)
                {
                    return;
                }

                factorItem.UnitPrice = PriceLevelHelper.GetPriceByLevelWithValue(product, priceLevelLabel.SelectedItem.ToString());
            }
            catch (Exception ex) { ex.StartLog(); }
        }

        /// <summary>
        /// Cycles the unit price through the product's sell levels. The first level equal to the
        /// current price, checked from Sell1 upward, moves to the next level if that level is
        /// positive, otherwise back to Sell1. Sell8, or a price that matches no level, goes to
        /// Sell1, and from Sell1 a zero Sell2 leaves the price as it is. Example: with Sell1 = 100,
        /// Sell2 = 120 and Sell3 = 0, a price of 120 matches Sell2; Sell3 is 0, so the price
        /// becomes 100.
        /// </summary>
        private void PriceLevelLabel_Click(object sender, EventArgs ea)
        {
            using PerfMonitor perfMonitor = new PerfMonitor("PriceLevelLabel_Click");
            try
            {
                var product = factorItem.orderDetBusiness.PrdInfo;

                if (product.Guid == Guid.Empty)
                {
                    return;
                }

                if (product.Sell1 == factorItem.UnitPrice)
                {
                    if (product.Sell2 > 0)
                    {
                        factorItem.UnitPrice = product.Sell2;
                    }
                }
                else if (product.Sell2 == factorItem.UnitPrice)
                {
                    if (product.Sell3 > 0)
                    {
                        factorItem.UnitPrice = product.Sell3;
                    }
                    else
                    {
                        factorItem.UnitPrice = product.Sell1;
                    }
                }
                else if (product.Sell3 == factorItem.UnitPrice)
                {
                    if (product.Sell4 > 0)
                    {
                        factorItem.UnitPrice = product.Sell4;
                    }
                    else
                    {
                        factorItem.UnitPrice = product.Sell1;
                    }
                }
                else if (product.Sell4 == factorItem.UnitPrice)
                {
                    if (product.Sell5 > 0)
                    {
                        factorItem.UnitPrice = product.Sell5;
                    }
                    else
                    {
                        factorItem.UnitPrice = product.Sell1;
                    }
                }
                else if (product.Sell5 == factorItem.UnitPrice)
                {
                    if (product.Sell6 > 0)
                    {
                        factorItem.UnitPrice = product.Sell6;
                    }
                    else
                    {
                        factorItem.UnitPrice = product.Sell1;
                    }
                }
                else if (product.Sell6 == factorItem.UnitPrice)
                {
                    if (product.Sell7 > 0)
                    {
                        factorItem.UnitPrice = product.Sell7;
                    }
                    else
                    {
                        factorItem.UnitPrice = product.Sell1;
                    }
                }
                else if (product.Sell7 == factorItem.UnitPrice)
                {
                    if (product.Sell8 > 0)
                    {
                        factorItem.UnitPrice = product.Sell8;
                    }
                    else
                    {
                        factorItem.UnitPrice = product.Sell1;
                    }
                }
                else if (product.Sell8 == factorItem.UnitPrice)
                {
                    factorItem.UnitPrice = product.Sell1;
                }
                else
                {
                    factorItem.UnitPrice = product.Sell1;
                }
            }
            catch (Exception ex) { ex.StartLog(); }
        }

        /// <summary>
        /// Passes the edited row to the host Activity, which must implement ICustomProductItem. The
        /// flag is set only after that call returns without throwing.
        /// </summary>
        private void Save()
        {
            using PerfMonitor monitor = new("Save");
            try
            {
                ((ICustomProductItem)Activity).SetCustomProduct(factorItem);
                SaveOk = true;
            }
            catch (Exception ex) { ex.StartLog(); }

        }

        private void EnableEvents()
        {
            using PerfMonitor perfMonitor = new("EnableEvents");
            try
            {
                if (factorItem == null)
                {
                    return;
                }
                // The spinner entries are built from the row through PriceLevelHelper. Their text
                // is what PriceLevelLabel_ItemSelected later maps back to a price.
                priceLevelLabel.Adapter = new ArrayAdapter<string>(Context, Android.Resource.Layout.SimpleSpinnerDropDownItem,
                    new Android.Runtime.JavaList<string>(PriceLevelHelper.GetSellPriceLevelWithValue(factorItem)));

                // Text that does not parse as a float, such as an empty field or a lone sign, is
                // ignored, so clearing a field pushes nothing. Only a focused field writes into
                // the model, which is why RefreshForm's SetText on unfocused fields never loops
                // back.
                quantity1Value.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                {
                    if (!float.TryParse(quantity1Value.Text, out float unit1Qt))
                    {
                        return;
                    }

                    if (quantity1Value.IsFocused)
                    {
                        factorItem.QuantityString = quantity1Value.Text;
                    }
                };

                quantity2Value.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                {
                    if (!float.TryParse(quantity2Value.Text, out float unit2Qt))
                    {
                        return;
                    }

                    if (quantity2Value.IsFocused)
                    {
                        factorItem.Quantity2String = quantity2Value.Text;
                    }
                };


                // The price input and the price-level spinner are wired only when the order allows
                // price edits. Otherwise both are disabled and never write to the row.
                if (Factor.EnableEditPrice())
                {
                    priceValue.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                    {
                        if (!float.TryParse(priceValue.Text, out float price))
                        {
                            return;
                        }

                        if (priceValue.IsFocused)
                        {
                            factorItem.PriceString = priceValue.Text;
                        }
                    };

                    priceLevelLabel.ItemSelected += PriceLevelLabel_ItemSelected;
                }
                else
                {
                    priceValue.Enabled = false;
                    priceLevelLabel.Enabled = false;
                }

                // Same pattern for the per-row discount amount and percent. When the order does
                // not allow row discounts, both fields are disabled and get no handler.
                if (Factor.EnableAghlamDiscount())
                {
                    discountValue.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                    {
                        if (!float.TryParse(discountValue.Text, out float discount))
                        {
                            return;
                        }

                        if (this.discountValue.IsFocused)
                        {
                            factorItem.DiscountString = string.IsNullOrEmpty(this.discountValue.Text) ? "0" : this.discountValue.Text;
                        }
                    };

                    discountPercentValue.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                    {
                        if (!float.TryParse(discountPercentValue.Text, out float discountPercent))
                        {
                            return;
                        }

                        if (this.discountPercentValue.IsFocused)
                        {
                            factorItem.DiscountPercent = string.IsNullOrEmpty(this.discountPercentValue.Text) ? 0F : float.Parse(this.discountPercentValue.Text);
                        }
                    };
                }
                else
                {
                    discountPercentValue.Enabled = false;
                    discountValue.Enabled = false;
                }

                // The description has no parse or focus guard, so every change is written straight
                // to the row, including the initial text that Populate sets.
                descriptionValue.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                {
                    factorItem.Description = descriptionValue.Text;
                };
            }
            catch (Exception ex) { ex.StartLog(); }
        }

        /// <summary>
        /// Runs whenever the dialog's view is torn down. If SaveOk is false, the snapshot from
        /// OnCreate is mapped back onto the row's business object, undoing both typed edits and the
        /// unit switch made in Populate.
        /// </summary>
        public override void OnDestroyView()
        {
            base.OnDestroyView();

            using PerfMonitor perfMonitor = new("OnDestroyView");
            try
            {
                if (!SaveOk)
                {
                    OrderDetMapper.Instance.Map(factorItem_Original, factorItem.orderDetBusiness);
                }

                // Detaches the named handlers attached in Populate and EnableEvents.
                priceLevelLabel.ItemSelected -= PriceLevelLabel_ItemSelected;
                save.Click -= Save_Click;
                cancel.Click -= Cancel_Click;
            }
            catch (Exception ex) { ex.StartLog(); }
        }
    }
}
