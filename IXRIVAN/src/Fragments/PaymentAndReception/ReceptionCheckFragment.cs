/*
 * Collects one received check's fields (price, bank name, HesabNO, serial, a Persian-calendar date
 * split into day, month and year fields, and a description), validates them and hands the
 * resulting ReceptionCheckBusiness to subscribers of the Save event. NewInstance stores an edit
 * flag, and optionally a JSON record, in Arguments. OnCreate reads them back, and OnCreateView
 * binds the views and fills them from that record. Edit can later switch the live form to a given
 * item and remember its adapter position. Pressing save validates the form, builds or updates rec,
 * raises Save with the edit flag and position, then clears the form and returns to add mode; most
 * members log exceptions through WebErrorLog instead of rethrowing them.
 */
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using System;
using PacketParser;
using System.Globalization;
using EntityCache.Business;
using Android.Content;
using Android.Text;
using IXRIVAN.Interfaces;
using IXRIVAN.Classes.Misc;
using AndroidX.Fragment.App;
using Newtonsoft.Json;
using IXRIVAN.ViewAux;

namespace IXRIVAN.Fragments.PaymentAndReception
{
    /// <summary>
    /// The public properties read and write the bound views directly, so they only work after
    /// OnCreateView has run FindObjectsAndHandleEvents; the rest of the form state is rec,
    /// isEditing and adapterPositionToEdit.
    /// </summary>
    internal class ReceptionCheckFragment : Fragment, ICheck
    {
        Button _btn_Check_save;
        Button _btn_Check_escape;
        EditText _reception_check_bank_name_val;
        EditText _reception_check_day_val;
        EditText _reception_check_month_val;
        EditText _reception_check_year_val;
        EditText _reception_check_serial_val;
        EditText _reception_check_price_val;
        EditText _reception_check_hesab_no_val;
        TextView _reception_check_price_hoofi_lbl;
        PersianEditText description;
        /// <summary>
        /// -1 means no list position; Edit sets it, SaveReception passes it in CheckEventArgs, and
        /// a successful save resets it.
        /// </summary>
        int adapterPositionToEdit = -1;
        /// <summary>
        /// Decides whether SaveReception builds a new record or updates rec; it comes from
        /// Arguments in OnCreate or is set by Edit.
        /// </summary>
        bool isEditing;
        /// <summary>
        /// The record being edited or the last one saved; Fill and the DateM setter read from it.
        /// </summary>
        ReceptionCheckBusiness rec;
        public event EventHandler<CheckEventArgs> Save;

        public ReceptionCheckFragment() : base()
        {

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Views must be bound before Fill, because Fill writes through the properties into
                // those views; on failure a null view is returned after logging.
                var view = inflater.Inflate(Resource.Layout.reception_check_layout, container, false);
                FindObjectsAndHandleEvents(view);
                Fill();
                return view;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
                // Arguments is expected to come from NewInstance; if it is missing, the exception
                // is logged and isEditing keeps its default of false.
                isEditing = Arguments.GetBoolean("isEditing");
                if (isEditing)
                {
                    // Fill later writes this deserialized record into the views in OnCreateView.
                    rec = JsonConvert.DeserializeObject<ReceptionCheckBusiness>(Arguments.GetString("receptionForEdit"));
                }
                adapterPositionToEdit = -1;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public static ReceptionCheckFragment NewInstance()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                var fragment = new ReceptionCheckFragment();

                var args = new Bundle();
                // Add mode stores no record key, so rec stays null and Fill leaves the form empty.
                args.PutBoolean("isEditing", false);
                fragment.Arguments = args;
                return fragment;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        public static ReceptionCheckFragment NewInstance(ReceptionBusiness rec)
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                var fragment = new ReceptionCheckFragment();

                var args = new Bundle();
                args.PutBoolean("isEditing", true);
                // The record travels through the Bundle as JSON, and OnCreate deserializes it as
                // ReceptionCheckBusiness.
                args.PutString("receptionForEdit", JsonConvert.SerializeObject(rec));
                fragment.Arguments = args;
                return fragment;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }
        private void FindObjectsAndHandleEvents(View view)
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                _btn_Check_save = view.FindViewById<Button>(Resource.Id.Reception_Check_save);
                _btn_Check_escape = view.FindViewById<Button>(Resource.Id.Reception_Check_escape);
                _reception_check_bank_name_val = view.FindViewById<EditText>(Resource.Id.Reception_Check_bank_name_val);
                _reception_check_serial_val = view.FindViewById<EditText>(Resource.Id.Reception_Check_serial_val);
                _reception_check_price_val = view.FindViewById<EditText>(Resource.Id.Reception_Check_price_val);
                _reception_check_hesab_no_val = view.FindViewById<EditText>(Resource.Id.Reception_Check_hesab_no_val);
                _reception_check_price_hoofi_lbl = view.FindViewById<TextView>(Resource.Id.Reception_Check_price_hoofi_lbl);
                _reception_check_day_val = view.FindViewById<EditText>(Resource.Id.Reception_Check_day_val);
                _reception_check_month_val = view.FindViewById<EditText>(Resource.Id.Reception_Check_month_val);
                _reception_check_year_val = view.FindViewById<EditText>(Resource.Id.Reception_Check_year_val);
                description = view.FindViewById<PersianEditText>(Resource.Id.reception_check_description);

                // Every change to the price text recomputes the formatted amount label.
                _reception_check_price_val.TextChanged += (sender, e) =>
                {
                    RefreshSum();
                };

                _btn_Check_save.Click += Save_clicked;
                // Click handlers run in subscription order, so ClearForm runs before Escape.
                _btn_Check_escape.Click += (sender, e) => ClearForm();
                _btn_Check_escape.Click += (sender, e) => Escape();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Fill()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                if (rec == null)
                {
                    return;
                }

                Price = rec.Price;
                BankName = rec.BankName;
                HesabNO = rec.HesabNum;
                Number = rec.Number;
                // The DateM setter reads rec.Date rather than the assigned value, so it relies on
                // the null check above.
                DateM = rec.Date;
                Description = rec.Description;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        public decimal Price
        {
            get
            {
                try
                {
                    // Commas are stripped as group separators, so "1,250,000" parses as 1250000
                    // (parsing uses the current culture); a failed parse leaves result at 0, which
                    // CheckValidation rejects.
                    decimal.TryParse(_reception_check_price_val.Text.Replace(",", ""), out var result);
                    return result;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return 0;
                }
            }
            set
            {
                try
                {
                    // Zero or a negative amount shows as an empty field rather than "0"; setting
                    // the text also fires TextChanged, which calls RefreshSum once more.
                    if (value <= 0)
                    {
                        _reception_check_price_val.SetText("", TextView.BufferType.Normal);
                    }
                    else
                    {
                        _reception_check_price_val.SetText(value.ToString(), TextView.BufferType.Normal);
                    }
                    RefreshSum();
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        string Description
        {
            // There is no try/catch here, so an exception from the view reaches the caller (for
            // example Fill's catch).
            get => description.Text;
            set => description.Text = value;
        }

        /// <summary>
        /// Each read re-parses the three text fields and, for a bad field, shows its own toast and
        /// moves focus, so callers that read it several times may repeat that.
        /// </summary>
        public DateTime DateM
        {
            get
            {
                try
                {
                    // A field that does not parse becomes 0 and fails the range checks below.
                    int.TryParse(_reception_check_day_val.Text.Trim(), out int day);
                    int.TryParse(_reception_check_month_val.Text.Trim(), out int month);
                    int.TryParse(_reception_check_year_val.Text.Trim(), out int year);

                    // Only the 1 to 31 range is checked here; a day past the month's length, such
                    // as 31 in month 7 (30 days in the Persian calendar), makes ToDateTime throw,
                    // and the catch below handles it.
                    if (day > 31 || day <= 0)
                    {
                        Toast.MakeText(Activity, "روز وارد شده معتبر نمیباشد", ToastLength.Long).Show();
                        _reception_check_day_val.RequestFocus();
                        return DateTime.MinValue;
                    }
                    if (month > 12 || month <= 0)
                    {
                        Toast.MakeText(Activity, "ماه وارد شده معتبر نمیباشد", ToastLength.Long).Show();
                        _reception_check_month_val.RequestFocus();
                        return DateTime.MinValue;
                    }
                    // Two-digit years are read as 13xx: "98" becomes 1398, and "50" becomes 1350,
                    // which the next check rejects.
                    if (year < 100)
                    {
                        year = 1300 + year;
                    }
                    // Accepted Persian years run from 1351 to 1500.
                    if (year > 1500 || year <= 1350)
                    {
                        Toast.MakeText(Activity, "سال وارد شده معتبر نمیباشد", ToastLength.Long).Show();
                        _reception_check_year_val.RequestFocus();
                        return DateTime.MinValue;
                    }
                    var pc = new PersianCalendar();
                    // ToDateTime turns the Persian year, month and day into a Gregorian DateTime
                    // at midnight.
                    DateTime? date = pc.ToDateTime(year, month, day, 0, 0, 0, 0);
                    return date ?? DateTime.MinValue;
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    // A conversion failure returns MinValue, so the year checks in CheckValidation
                    // reject it.
                    return DateTime.MinValue;
                }
            }
            set
            {
                PersianCalendar pc = new PersianCalendar();
                // The stored Gregorian date is split back into Persian day, month and year for the
                // three fields.
                _reception_check_day_val.Text = pc.GetDayOfMonth(rec.Date).ToString();
                _reception_check_month_val.Text = pc.GetMonth(rec.Date).ToString();
                _reception_check_year_val.Text = pc.GetYear(rec.Date).ToString();
            }
        }


        public string BankName
        {
            get
            {
                try
                {
                    // The text is passed through PacketParser.Text.FixString and then trimmed; an
                    // exception gives an empty string.
                    return PacketParser.Text.FixString(_reception_check_bank_name_val.Text).Trim();
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return "";
                }
            }
            set
            {
                try
                {
                    // A null value throws at ToString, and the catch logs it and leaves the field
                    // unchanged.
                    _reception_check_bank_name_val.SetText(value.ToString(), TextView.BufferType.Normal);

                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

		/// <summary>
		/// These two are fixed: the setters discard input, so every saved record gets Personal
		/// false and a PoshtNomreh parsed from an empty string.
		/// </summary>
		public string PoshtNomreh { get => ""; set {} }
		public bool Personal { get => false; set {} }

        public string HesabNO
        {
            get
            {
                try
                {
                    return PacketParser.Text.FixString(_reception_check_hesab_no_val.Text).Trim();
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return "";
                }
            }
            set
            {
                try
                {
                    _reception_check_hesab_no_val.SetText(value.ToString(), TextView.BufferType.Normal);
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        public string Number
        {
            get
            {
                try
                {
                    return PacketParser.Text.FixString(_reception_check_serial_val.Text).Trim();
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return "";
                }
            }
            set
            {
                try
                {
                    _reception_check_serial_val.SetText(value.ToString(), TextView.BufferType.Normal);
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        private void RefreshSum()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // N0 groups thousands with no decimals under the current culture, so a price of
                // 1250000 shows as "1,250,000" followed by the currency suffix.
                _reception_check_price_hoofi_lbl.Text = Price.ToString("N0") + " ریال";
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        void Escape()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        void Save_clicked(object sender, EventArgs e)
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // On failure the form is left as entered so the user can correct the field that
                // got focus.
                if (CheckValidation())
                {
                    // SaveReception reads isEditing and adapterPositionToEdit, so they are reset
                    // only after it has run.
                    SaveReception();
                    ClearForm();
                    isEditing = false;
                    adapterPositionToEdit = -1;
                    // The caption change is posted to the button's message queue, returning the
                    // button to its add-mode text.
                    _btn_Check_save.Post(() => _btn_Check_save.Text = "اضافه کردن");
                }
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

        }

        private void SaveReception()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // In add mode a fresh object is built, so a record handed to subscribers by an
                // earlier save is not modified; in edit mode rec itself is updated field by field.
                if (!isEditing)
                {
                    rec = new ReceptionCheckBusiness
                    {
                        Date = DateM,
                        HesabNum = HesabNO,
                        BankName = BankName,
                        Personal = Personal,
                        PoshtNomreh = PacketParser.Utilities.ParseToLong(PoshtNomreh),
                        Price = Price,
                        Number = Number,
                        Description = Description
                    };
                }
                else
                {
                    rec.Date = DateM;
                    rec.HesabNum = HesabNO;
                    rec.BankName = BankName;
                    rec.Personal = Personal;
                    rec.PoshtNomreh = PacketParser.Utilities.ParseToLong(PoshtNomreh);
                    rec.Price = Price;
                    rec.Number = Number;
                    rec.Description = Description;
                }
                // The args carry the record, whether this was an edit, and the adapter position
                // (-1 for adds).
                OnSave(new CheckEventArgs(rec, isEditing, adapterPositionToEdit));
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void OnSave(CheckEventArgs checkEventArgs)
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // With no subscribers nothing happens; an exception from a subscriber is caught
                // and logged here, so Save_clicked still clears the form.
                Save?.Invoke(this, checkEventArgs);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void ClearForm()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Setting the price text to empty also fires TextChanged, which recomputes this
                // label from a price of 0.
                _reception_check_price_hoofi_lbl.Text = "0 ریال";
                _reception_check_price_val.Text = "";
                _reception_check_hesab_no_val.Text = "";
                _reception_check_serial_val.Text = "";
                _reception_check_day_val.Text = "";
                _reception_check_month_val.Text = "";
                _reception_check_year_val.Text = "";
                _reception_check_bank_name_val.Text = "";
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        bool CheckValidation()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Checks run in the order price, serial, date; the first failure shows a toast,
                // focuses its field and returns false.
                if (Price <= 0)
                {
                    Toast.MakeText(Activity, "مبلغ مشخص نشده", ToastLength.Long).Show();
                    _reception_check_price_val.RequestFocus();
                    return false;
                }
                // The Number getter already trims, so whitespace-only input counts as empty.
                if (Number.Trim() == "")
                {
                    Toast.MakeText(Activity, "سریال چک را وارد کنید", ToastLength.Long).Show();
                    _reception_check_serial_val.RequestFocus();
                    return false;
                }
                // Any bad date field makes DateM return MinValue (year 1), which fails the lower
                // bound; DateM can be evaluated twice in this condition, each time re-parsing and
                // possibly showing its own toast before this one.
                if (DateM.Year > 2050 || DateM.Year < 1900)
                {
                    Toast.MakeText(Activity, "تاریخ وارد شده صحیح نمیباشد", ToastLength.Long).Show();
                    _reception_check_day_val.RequestFocus();
                    return false;
                }
                return true;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                return false;
            }
        }

        /// <summary>
        /// item must be a ReceptionCheckBusiness; otherwise the cast throws, the error is logged
        /// and the form is left unchanged.
        /// </summary>
        public void Edit(object item, int adapterPosition)
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                rec = (ReceptionCheckBusiness)item;
                isEditing = true;
                Fill();
                // The position is stored after Fill and is reported in the next Save event so the
                // subscriber can find the edited row.
                adapterPositionToEdit = adapterPosition;
                _btn_Check_save.Post(() => _btn_Check_save.Text = "ویرایش");
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override void OnDestroy()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Clearing the event and the record drops the fragment's references to subscribers
                // and data when it is destroyed.
                Save = null;
                rec = null;
                base.OnDestroy();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override void OnDestroyView()
        {
            using var performanceMonitor = new PacketParser.Entities.PerfMonitor();
            try
            {
                // Only the save handler is detached, and any failure is ignored so that
                // base.OnDestroyView always runs.
                _btn_Check_save.Click -= Save_clicked;
            }
            catch
            {
            }
            base.OnDestroyView();
        }
    }
}
