/*
 * Shows a pre-save summary dialog for one order: its totals, balances before and after, the same
 * customer's latest earlier invoice, credit and cheque limits, and validation messages.
 * NewInstance stores the order Guid in the arguments. OnCreateDialog builds the window and
 * Initialize binds the views, and these must run before OnStart calls PopulateAsync, which fills
 * them. PopulateAsync sends messages through SetErrorMessage, SetWarningMessage and SetOkMessage,
 * which share the _hasError flag, so the order of those calls decides what shows. Ok asks the
 * hosting FactorActivity to save the order, and Cancel closes the dialog.
 */
using System;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using EntityCache.Business;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN.Fragments.Factor
{
    public class FactorWarningsDialogFragment : DialogFragment
    {
        /// <summary>
        /// Filled by PopulateAsync from the "SelectedGuid" argument that NewInstance writes.
        /// </summary>
        private Guid orderGuid;

        /// <summary>
        /// Loaded again on every PopulateAsync run. While the method runs it is marked
        /// non-temporary, and its finally sets it back to temporary.
        /// </summary>
        private OrderBusiness orderBusiness;

        private TextView sumFactor;
        private TextView sumReception;
        private TextView remainedBefore;
        private TextView remainedFaktor;
        private TextView remainedAfterFaktor;
        private TextView lastFactor;
        private TextView creditLimit;
        private TextView chequeLimit;
        private TextView message;
        private TextView warnings;


        private Button ok;
        private Button cancel;
        private LinearLayout title;

        /// <summary>
        /// Uses a plain Dialog with a translucent no-title theme instead of an AlertDialog. If
        /// building it throws, the error is logged and the base dialog is returned, so Initialize
        /// may not have bound the views.
        /// </summary>
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            var p = new PerfMonitor(nameof(OnCreateDialog));
            try
            {

                var builder = new Dialog(Activity, Android.Resource.Style.ThemeTranslucentNoTitleBar);
                var alertDialog = Activity.LayoutInflater.Inflate(Resource.Layout.Factor_AlertDialogFragment, null);
            
                var back = new Android.Graphics.Drawables.ColorDrawable(Android.Graphics.Color.Black);
              
                // Alpha 0 makes the black drawable fully transparent, so only the inflated
                // layout's own background is visible.
                back.SetAlpha(0);
                builder.Window.SetBackgroundDrawable(back);
                builder.Window.SetContentView(alertDialog);
                WindowManagerLayoutParams wmlp = builder.Window.Attributes;
                // The dialog spans the screen width, grows to fit its content and stays centred.
                wmlp.Width = WindowManagerLayoutParams.MatchParent;
                wmlp.Height = WindowManagerLayoutParams.WrapContent;
                wmlp.Gravity = GravityFlags.Center; 
                // A tap outside the dialog does not close it, so the Cancel button is the shown
                // way to close it.
                builder.SetCanceledOnTouchOutside(false);
                Initialize(alertDialog);
                return builder;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                p.Dispose();
            }

            return base.OnCreateDialog(savedInstanceState);
        }

        /// <summary>
        /// Binds every view field used later. PopulateAsync and the Set*Message methods dereference
        /// these fields, so this must succeed first.
        /// </summary>
        private void Initialize(View view)
        {
            var p = new PerfMonitor(nameof(Initialize));
            try
            {
                sumFactor = view.FindViewById<TextView>(Resource.Id.tvSumFakMab);
                sumReception = view.FindViewById<TextView>(Resource.Id.tvSumVasool);
                remainedBefore = view.FindViewById<TextView>(Resource.Id.tvBeforFaktorMandeh);
                remainedFaktor = view.FindViewById<TextView>(Resource.Id.tvOrderAmount);
                remainedAfterFaktor = view.FindViewById<TextView>(Resource.Id.tvAfterFaktorMandeh);
                lastFactor = view.FindViewById<TextView>(Resource.Id.tvLastPriceForCustomer);
                creditLimit = view.FindViewById<TextView>(Resource.Id.tvEtebarGharardadi);
                chequeLimit = view.FindViewById<TextView>(Resource.Id.tvEtebarCheck);

                message = view.FindViewById<TextView>(Resource.Id.message);
                warnings = view.FindViewById<TextView>(Resource.Id.warnings);
                cancel = view.FindViewById<Button>(Resource.Id.btnCancel);
                ok = view.FindViewById<Button>(Resource.Id.btnOk);
                title = view.FindViewById<LinearLayout>(Resource.Id.titleLayout);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally { p.Dispose(); }
        }

        /// <summary>
        /// As an async void override, any exception from PopulateAsync is caught and logged here
        /// rather than crashing the app. OnStart can run again when the fragment returns to view,
        /// which is why PopulateAsync resets its views and re-wires its handlers.
        /// </summary>
        public override async void OnStart()
        {
            try
            {
                base.OnStart();
                await PopulateAsync();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }


        private async Task PopulateAsync()
        {
            var p = new PerfMonitor(nameof(PopulateAsync));
            // Records the last step reached, so the logged exception carries "Line:n" to show
            // roughly where population failed.
            int line = 0;
            try
            {
                // A missing or malformed argument throws here and is logged with Line:0.
                if (!Guid.TryParse(Arguments.GetString("SelectedGuid"), out orderGuid))
                    throw new Exception("Guid ارسال شده اشتباه است");

                line = 1;
                orderBusiness = OrderBusiness.Get(orderGuid);
                if (orderBusiness == null)
                {
                    Toast.MakeText(Context, "خطا در دریافت اطلاعات فاکتور", ToastLength.Long).Show();
                    return;
                }

                // The query is copied with ToList first, so disposing rows does not happen while
                // ListKala itself is being enumerated. Rows with zero or negative quantity are
                // disposed.
                var delRows = orderBusiness.ListKala.Where(w => w.Quantity <= 0).ToList();
                if(delRows.Any())
                {
                    foreach (var row in delRows)
                    {
                        row?.Dispose();
                    }
                }

                orderBusiness.IsTemp = false;

                line = 2;
                sumFactor.Text = orderBusiness.TotalSum.ToString("N0");
                line = 3;
                sumReception.Text = orderBusiness.ReceptionSum.ToString("N0");
                line = 4;
                // The absolute amount is printed and the sign is expressed only through the suffix
                // from GetTashkhisValue. For example, -1500000 prints as "1,500,000" with the
                // suffix chosen for a negative value.
                remainedBefore.Text = Math.Abs(orderBusiness.BeforeAccount).ToString("N0") + Utilities.GetTashkhisValue(orderBusiness.BeforeAccount);
                line = 5;
                remainedAfterFaktor.Text = Math.Abs(orderBusiness.AfterAccount)
                    .ToString("N0") + Utilities.GetTashkhisValue(orderBusiness.AfterAccount);
                line = 6;
                remainedFaktor.Text = Math.Abs(orderBusiness.Rem).ToString("N0") + Utilities.GetTashkhisValue(orderBusiness.Rem);

                line = 7;
                // The query keeps only non-temporary orders of the same factor type and customer,
                // newest first. The query reads the stored rows, so the current order is left out
                // by its Guid.
                var lastFactorCustomer = OrderBusiness.GetAll(orderBusiness.FactorType, orderBusiness.TafsilGuid)
                        .Where(w => w.IsTemp == false && w.Guid != orderBusiness.Guid).OrderByDescending(o => o.Date);

                line = 8;
                // Any and First enumerate the ordered query, so First returns the newest earlier
                // invoice by Date.
                if (lastFactorCustomer == null || !lastFactorCustomer.Any())
                {
                    lastFactor.Text = "فاکتوری برای این مشتری ثبت نشده است";

                }
                else
                {
                    lastFactor.Text = $"مبلغ اخرین فاکتور {orderBusiness.FactorType.GetDisplay()} {lastFactorCustomer.First().TotalSum.ToString("N0")} در تاریخ {lastFactorCustomer.First().DateSh} می باشد. ";
                }

                line = 9;
                // A limit of 0 is shown as an unlimited text rather than as the number 0, and the
                // same rule applies to the cheque limit below.
                creditLimit.Text = orderBusiness.CusInfo.Etebar == 0 ? "بی نهایت" : orderBusiness.CusInfo.Etebar.ToString("N0");

                line = 10;
                chequeLimit.Text = orderBusiness.CusInfo.EtebarCheck == 0 ? "بی نهایت" : orderBusiness.CusInfo.EtebarCheck.ToString("N0");

                line = 11;
                var rem = orderBusiness.AfterAccount;
               

                // Clears and hides both message views before validation, so a repeated OnStart
                // does not append to the previous run's text.
                message.Text = "";
                warnings.Text = "";
                message.Visibility = ViewStates.Gone;
                warnings.Visibility = ViewStates.Gone;
                var result = await orderBusiness.CheckValidationAsync();

                if (result.HasError)
                    SetErrorMessage(string.Join(System.Environment.NewLine, result.ErrorList));
                if (result.HasInformation)
                    SetWarningMessage(string.Join(System.Environment.NewLine, result.InformationList));

                // SetOkMessage does nothing once _hasError is set, so OK text appears only while
                // no error or warning has been added. EtebarRemin and ChekRemin are nullable, and
                // a lifted comparison with null is false, so a null value skips both its < 0 and >
                // 0 branches. For example, EtebarRemin = -200000 adds a warning with 200,000 and
                // blocks later OK text, while EtebarRemin = 500000 with no messages shows the
                // remaining 500,000.
                if (orderBusiness.EtebarRemin == null && orderBusiness.ChekRemin == null)
                {
                    SetOkMessage("شما مجاز به ثبت این فاکتور می باشید");
                }
                if (orderBusiness.EtebarRemin < 0)
                {
                    // The negative remainder is negated, so the overrun is shown as a positive
                    // amount.
                    SetWarningMessage($"با صدور این فاکتور حد اعتبار طرف حساب به مبلغ {(-orderBusiness.EtebarRemin.Value).ToString("N0")} بیش از مقدار تعیین شده میشود .");
                }

                if (orderBusiness.ChekRemin < 0)
                {
                    SetWarningMessage($"با صدور این فاکتور حد اعتبار چک به مبلغ {(-orderBusiness.ChekRemin.Value).ToString("N0")} بیش از مقدار تعیین شده میشود .");
                }


                if (orderBusiness?.EtebarRemin > 0)
                {
                    SetOkMessage("باقیمانده اعتبار:" + orderBusiness.EtebarRemin.Value.ToString("N0"));
                }

                if (orderBusiness?.ChekRemin > 0)
                {
                    SetOkMessage("باقیمانده اعتبار چک:" + orderBusiness.ChekRemin.Value.ToString("N0"));

                }

                line = 12;
                // Unsubscribing before subscribing keeps exactly one handler when OnStart runs
                // more than once, so one tap on Ok triggers only one Save.
                cancel.Click -= Cancel_Click;
                cancel.Click += Cancel_Click;

                line = 13;
                ok.Click -= Ok_Click;
                ok.Click += Ok_Click;
                line = 14;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
            finally
            {
                p.Dispose();
                // Runs on every exit after the order has loaded, including exceptions, so the
                // order is marked temporary again.
                if (orderBusiness != null)
                    orderBusiness.IsTemp = true;
            }
        }

        /// <summary>
        /// Set by both errors and warnings, and used only to suppress OK messages. Only this class
        /// sets it, and only ever to true.
        /// </summary>
        private bool _hasError = false;
        /// <summary>
        /// Appends to the shared message view on a new line and colours the whole view dark red,
        /// including any earlier text in it.
        /// </summary>
        private void SetErrorMessage(string errorMsg)
        {
            try
            {
                _hasError = true;
                message.Visibility = ViewStates.Visible;
                if (message.Text != "")
                {
                    message.Text += System.Environment.NewLine;
                }
                message.Text += errorMsg;
                message.SetTextColor(Android.Graphics.Color.DarkRed);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Warnings use their own view in dark orange, but they still set _hasError, so a warning
        /// also blocks every later OK message.
        /// </summary>
        private void SetWarningMessage(string WarningMsg)
        {
            var p = new PerfMonitor(nameof(SetWarningMessage));
            try
            {
                _hasError = true;
                warnings.Visibility = ViewStates.Visible;
                if (warnings.Text != "")
                {
                    warnings.Text += System.Environment.NewLine;
                }
                warnings.Text += WarningMsg;
                warnings.SetTextColor(Android.Graphics.Color.DarkOrange);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                p.Dispose();
            }
        }

        /// <summary>
        /// Writes to the same view as errors. It also swaps the title and both buttons to the named
        /// drawables, so those restyles happen only when no error or warning was added first.
        /// </summary>
        private void SetOkMessage(string Message)
        {
            var p = new PerfMonitor(nameof(SetOkMessage));
            try
            {
                if (_hasError)
                {
                    return;
                }
                message.Visibility = ViewStates.Visible;
                if (message.Text != "")
                {
                    message.Text += System.Environment.NewLine;
                }
                message.Text += Message;
                title.SetBackgroundResource(Resource.Drawable.KolBtnGreen);
                ok.SetBackgroundResource(Resource.Drawable.OkBtn);
                cancel.SetBackgroundResource(Resource.Drawable.EbtaleBasketBtn);

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                p.Dispose();
            }
        }

        /// <summary>
        /// Disables Ok during the save to block repeated taps, and the finally re-enables it. The
        /// host Context must be a FactorActivity, otherwise the cast throws and the error is
        /// logged. SetAvtivityResult is called only when Save returns true, and this handler does
        /// not dismiss the dialog.
        /// </summary>
        private async void Ok_Click(object sender, System.EventArgs e)
        {
            var monitor = new PerfMonitor(nameof(Ok_Click));
            int line = 0;
            try
            {
                ok.Enabled = false;

                line = 1;
                var result = await ((Activities.FactorActivity)Context).Save();
                line = 2;
                if (result)
                {
                    line = 3;
                    var activity = (Activities.FactorActivity)Context;
                    line = 4;

                    activity?.SetAvtivityResult();

                    line = 5;
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{line}");
            }
            finally
            {
                ok.Enabled = true;
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Closes the dialog without saving.
        /// </summary>
        private void Cancel_Click(object sender, System.EventArgs e)
        {
            Dismiss();
        }
        /// <summary>
        /// Writes the Guid as a string under "SelectedGuid", the key PopulateAsync parses. If
        /// creation fails, the error is logged and null is returned, so callers receive no
        /// fragment.
        /// </summary>
        public static FactorWarningsDialogFragment NewInstance(Guid orderGuid)
        {
            var p = new PerfMonitor(nameof(NewInstance));
            try
            {
                var frag = new FactorWarningsDialogFragment
                {
                    Arguments = new Bundle(),
                };
                frag.Arguments.PutString("SelectedGuid", orderGuid.ToString());
                return frag;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                p.Dispose();
            }
        }

    }
}
