/*
 * Collects a cheque payment's due date (as Persian day, month and year), amount, serial,
 * description and bank account in a form, and hands the result to the host through the Save event.
 * The arguments bundle sets the starting mode: either a new entry, or an edit of a payment rebuilt
 * from JSON. The host can also switch the form into edit mode later through Edit. Bank accounts
 * load asynchronously in OnCreate into two parallel lists that back the spinner, so the spinner is
 * filled by whichever of OnCreate or OnCreateView finds the data ready. After each save or cancel
 * the form is cleared and returns to add mode. Each lifecycle and handler method catches and logs
 * its own exceptions.
 */
using AndroidX.Fragment.App;
using Android.OS;
using Android.Views;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using System;
using System.Collections.Generic;
using System.Linq;
using IXRIVAN.Classes.Misc;
using Newtonsoft.Json;
using PacketParser.BusinessLayer;
using Android.Widget;

namespace IXRIVAN.Fragments.PaymentAndReception
{
    /// <summary>
    /// Implements ICheck so the host list can push an existing payment into the form through Edit.
    /// </summary>
    class PaymentCheckShFragment : Fragment, ICheck
    {
        private PersianButton save;
        private PersianButton escape;
        private PersianEditText day;
        private PersianEditText month;
        private PersianEditText year;
        private PersianEditText price;
        private PersianEditText description;
        private PersianEditText serial;
        private Spinner bank;
        /// <summary>
        /// Holds the payment being edited, or the last one created; in edit mode Save_Click changes
        /// this object in place before raising Save.
        /// </summary>
        private PardakhtCheckShBusiness pay;
        private bool isEditing;
        /// <summary>
        /// -1 means no list row is being edited; the value is passed to the host in CheckEventArgs
        /// so it knows which row to replace.
        /// </summary>
        private int adapterPositionToEdit = -1;
        private List<TafsilBusiness> bankHesabs;
        /// <summary>
        /// Parallel to banksNameList: spinner position i shows banksNameList[i] and stands for
        /// banksHesabIdList[i]. PopulateBanks appends without clearing, so both lists must be
        /// filled only once.
        /// </summary>
        private List<Guid> banksHesabIdList = new List<Guid>();
        private List<string> banksNameList = new List<string>();
        public event EventHandler<CheckEventArgs> Save;
        /// <summary>
        /// async void: OnCreate returns at the await, so OnCreateView can run before bankHesabs is
        /// loaded; the bank list is then filled once loading finishes.
        /// </summary>
        public override async void OnCreate(Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
                if (Arguments != null)
                {
                    isEditing = Arguments.GetBoolean("isEditing");
                    if (isEditing)
                        pay = JsonConvert.DeserializeObject<PardakhtCheckShBusiness>(Arguments.GetString("paymentForEdit"));
                }
                bankHesabs = await TafsilBusiness.GetAllAsync(HesabType.Bank);
                // If OnCreateView already ran while bankHesabs was still null, it built an empty
                // spinner and the lists stayed empty; this call fills it now. The empty-list check
                // stops a second fill from duplicating entries.
                if (View != null && bank != null && !banksHesabIdList.Any() && bankHesabs != null && bankHesabs.Any())
                    PopulateBanks();
            }
            catch
                (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                View view = inflater.Inflate(Resource.Layout.PaymentCheckShFragment, container, false);
                Initialize(view);
                // Populate runs PopulateBanks, which ends in Fill, so an edit started from the
                // arguments shows its values as soon as the banks are loaded.
                Populate();
                return view;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }
        /// <summary>
        /// New-entry factory: isEditing is false, so OnCreate leaves pay null and Fill does
        /// nothing.
        /// </summary>
        public static PaymentCheckShFragment NewInstance()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                var frag = new PaymentCheckShFragment();
                var bundle = new Bundle();
                bundle.PutBoolean("isEditing", false);
                frag.Arguments = bundle;
                return frag;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }
        /// <summary>
        /// Edit-mode factory: the payment travels as a JSON string in the arguments bundle, so
        /// OnCreate rebuilds its own object from it and the arguments survive fragment recreation.
        /// </summary>
        public static PaymentCheckShFragment NewInstance(PardakhtCheckShBusiness pay)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                var frag = new PaymentCheckShFragment();
                var bundle = new Bundle();
                bundle.PutBoolean("isEditing", true);
                bundle.PutString("paymentForEdit", JsonConvert.SerializeObject(pay));
                frag.Arguments = bundle;
                return frag;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }
        private void Initialize(View view)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                save = view.FindViewById<PersianButton>(Resource.Id.saveCheckShButton);
                escape = view.FindViewById<PersianButton>(Resource.Id.cancelButton);
                day = view.FindViewById<PersianEditText>(Resource.Id.dayDigits);
                month = view.FindViewById<PersianEditText>(Resource.Id.monthDigits);
                year = view.FindViewById<PersianEditText>(Resource.Id.yearDigits);
                description = view.FindViewById<PersianEditText>(Resource.Id.descriptionEditText);
                serial = view.FindViewById<PersianEditText>(Resource.Id.serialDigits);
                price = view.FindViewById<PersianEditText>(Resource.Id.priceDigits);
                bank = view.FindViewById<Spinner>(Resource.Id.cashBanksPaymentCheckSh);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        private void Populate()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                PopulateBanks();
                // Handlers attached here are detached in OnDestroyView, keeping one subscription
                // per created view.
                save.Click += Save_Click;
                escape.Click += Escape_Click;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        private void PopulateBanks()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                if (bankHesabs != null && bankHesabs.Any())
                    foreach (var item in bankHesabs)
                    {
                        banksHesabIdList.Add(item.Guid);
                        banksNameList.Add(item.Name);
                    }
                ArrayAdapter<string> adapter = new ArrayAdapter<string>(Activity, Resource.Layout.spinnerItem, banksNameList.ToArray());
                adapter.SetDropDownViewResource(Resource.Layout.spinnerDropDownItem);
                bank.Adapter = adapter;
                // Fill runs after the adapter is set so the Bank setter can select the matching
                // spinner position.
                Fill();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        /// <summary>
        /// Copies pay into the fields; with no payment it returns and leaves the form as it is.
        /// </summary>
        private void Fill()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                if (pay == null)
                    return;

                Price = pay.Price;
                Bank = pay.Guidbank;
                Serial = pay.Number;
                DateSarresid = pay.DateSaresid;
                Description = pay.Description;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        /// <summary>
        /// Getter parses the three fields with the fa-IR culture and converts the Persian date to a
        /// Gregorian DateTime. For example, month 12 day 31 is outside the Persian calendar, so
        /// ToDateTime throws; the fields are blanked and the exception is rethrown for
        /// CheckValidation to report. Empty text makes int.Parse throw a FormatException, which is
        /// not caught here.
        /// </summary>
        private DateTime DateSarresid
        {
            get
            {
                DateTime miladi;
                var PC = new System.Globalization.PersianCalendar();
                var info = System.Globalization.CultureInfo.CreateSpecificCulture("fa-IR");
                var textDay = day.Text;
                var textMonth = month.Text;
                var textYear = year.Text;
                int dayy = int.Parse(textDay, System.Globalization.NumberStyles.Number, info);
                int monthh = int.Parse(textMonth, System.Globalization.NumberStyles.Number, info);
                int yearr = int.Parse(textYear, System.Globalization.NumberStyles.Number, info);
                try
                {
                    miladi = PC.ToDateTime(yearr, monthh, dayy, 0, 0, 0, 0);
                }
                catch (ArgumentOutOfRangeException)
                {
                    day.Text = month.Text = year.Text = "";
                    throw;
                }
                return miladi;
            }
            // Splits a DateTime into its Persian day, month and year with no zero padding, so day
            // 5 shows as 5.
            set
            {
                var PC = new System.Globalization.PersianCalendar();
                var miladi = value;
                day.Text = PC.GetDayOfMonth(miladi).ToString();
                month.Text = PC.GetMonth(miladi).ToString();
                year.Text = PC.GetYear(miladi).ToString();
            }
        }
        private string Description
        {
            get { return description.Text; }
            set { description.Text = value; }
        }
        /// <summary>
        /// A failed parse yields 0, which CheckValidation rejects as a missing amount. The setter's
        /// "N" format adds group separators following the fa-IR number format, and
        /// NumberStyles.Number accepts them when the text is read back.
        /// </summary>
        private decimal Price
        {
            get
            {
                decimal.TryParse(price.Text, System.Globalization.NumberStyles.Number,
    System.Globalization.CultureInfo.CreateSpecificCulture("fa-IR"), out decimal result);
                return result;
            }
            set
            { price.Text = value.ToString("N", System.Globalization.CultureInfo.CreateSpecificCulture("fa-IR")); }
        }

        private string Serial
        {
            get { return serial.Text; }
            set { serial.Text = value; }
        }
        /// <summary>
        /// Getter maps the spinner position to its id through the parallel list. Setter selects the
        /// matching position, or the first entry when the Guid is not among the loaded banks.
        /// </summary>
        private Guid Bank
        {
            get
            {
                return banksHesabIdList[bank.SelectedItemPosition];
            }
            set
            {
                if (banksHesabIdList.Contains(value))
                    bank.SetSelection(banksHesabIdList.IndexOf(value));
                else
                    bank.SetSelection(0);
            }
        }
        /// <summary>
        /// Discards the form and leaves edit mode without raising Save; Post queues the label
        /// change on the button's message queue.
        /// </summary>
        private void Escape_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                ClearForm();
                isEditing = false;
                adapterPositionToEdit = -1;
                save.Post(() =>
                {
                    save.Text = "اضافه کردن";
                });
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// Validation runs first; on an error a toast is shown and the entered values stay in the
        /// form for correction.
        /// </summary>
        private void Save_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                var check = CheckValidation();
                if (check.HasError)
                    Toast.MakeText(Activity, check.ErrorMessage, ToastLength.Long).Show();
                else
                {
                    // A new payment takes the chosen bank, and an edit updates the stored Guidbank
                    // to the chosen bank.
                    if (!isEditing)
                        pay = new PardakhtCheckShBusiness { DateSaresid = DateSarresid, Price = Price, Number = Serial, Description = Description, Guidbank = Bank };
                    else
                    {
                        pay.DateSaresid = DateSarresid;
                        pay.Price = Price;
                        pay.Number = Serial;
                        pay.Description = Description;
                        pay.Guidbank = Bank;
                    }
                    // Raised before ClearForm so the host gets the filled values; in edit mode
                    // this is the same instance that was passed to Edit.
                    OnSave(new CheckEventArgs(pay, isEditing, adapterPositionToEdit));
                    ClearForm();
                    isEditing = false;
                    adapterPositionToEdit = -1;
                    save.Post(() =>
                    {
                        save.Text = "اضافه کردن";
                    });
                }
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        private void OnSave(CheckEventArgs checkEventArgs)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                Save?.Invoke(this, checkEventArgs);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        /// <summary>
        /// Blanking day, month and year is overwritten by the DateSarresid setter, so the date
        /// fields end up showing today's Persian date. The bank resets to the first entry; with no
        /// banks loaded that indexing throws, and because it is the last step it is only logged.
        /// </summary>
        private void ClearForm()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                day.Text = "";
                month.Text = "";
                year.Text = "";
                Price = 0;
                Serial = "";
                DateSarresid = DateTime.Now;
                Description = "";
                Bank = banksHesabIdList[0];
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        /// <summary>
        /// Checks run in order and the first failure returns, moving focus to the offending field
        /// where one exists.
        /// </summary>
        private ReturnedSaveFuncInfo CheckValidation()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                if (Price <= 0)
                {
                    price.RequestFocus();
                    return new ReturnedSaveFuncInfo { HasError = true, ErrorMessage = "مبلغ مشخص نشده" };
                }
                if (Serial.Trim() == "")
                {
                    serial.RequestFocus();
                    return new ReturnedSaveFuncInfo { HasError = true, ErrorMessage = "سریال چک را وارد کنید" };
                }
                // The bank must be non-empty and must look up as a Bank-type account; a failed
                // lookup gives a null HType, which also counts as an error.
                if (Bank == Guid.Empty || TafsilBusiness.Get(Bank)?.HType != HesabType.Bank)
                    return new ReturnedSaveFuncInfo { HasError = true, ErrorMessage = "بانک را انتخاب کنید" };
                try
                {
                    // The range is checked on the Gregorian year after conversion. An impossible
                    // Persian date surfaces as ArgumentOutOfRangeException and gets the same
                    // message, while empty date fields throw FormatException and reach the outer
                    // catch.
                    if (DateSarresid.Year > 2050 || DateSarresid.Year < 1900)
                        return new ReturnedSaveFuncInfo { HasError = true, ErrorMessage = "تاریخ وارد شده صحیح نمیباشد" };
                }
                catch (ArgumentOutOfRangeException)
                {
                    return new ReturnedSaveFuncInfo { HasError = true, ErrorMessage = "تاریخ وارد شده صحیح نمیباشد" };
                }
                return new ReturnedSaveFuncInfo();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return new ReturnedSaveFuncInfo(e);
            }
        }

        /// <summary>
        /// Entry point from the host list: the cast throws for anything but
        /// PardakhtCheckShBusiness, and that exception is logged.
        /// </summary>
        public void Edit(object item, int adapterPosition)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                pay = (PardakhtCheckShBusiness)item;
                isEditing = true;
                Fill();
                adapterPositionToEdit = adapterPosition;
                save.Post(() =>
                {
                    save.Text = "ویرایش";
                });
                // Only the loaded source list is dropped; ids and names were already copied into
                // the parallel lists, so the spinner and Bank keep working.
                bankHesabs?.Clear();
                bankHesabs = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
        public override void OnDestroyView()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                base.OnDestroyView();
                save.Click -= Save_Click;
                escape.Click -= Escape_Click;
                // Save is kept, so a save from the recreated view still reaches the host, which
                // unsubscribes in its OnDestroy.
                if (!isEditing)
                    pay = null;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }
    }
}
