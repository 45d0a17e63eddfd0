/*
 * Provides a form for entering or editing one cash receipt or cash payment, with an amount, a
 * description and a cash box chosen from a spinner, and hands the result to whoever subscribes to
 * its Save event. OnCreate loads the cash-box list and reads the bundle built by NewInstance.
 * OnCreateView then binds the views and calls Fill to copy any record under edit into the form.
 * The Edit overloads can switch a live form into edit mode later. On a valid save, the rec or pay
 * object is built or updated from the form and sent in the event, and the form is reset to add
 * mode. The isReception flag, fixed at creation, decides which of the two record fields every step
 * reads and writes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using EntityCache.Business;
using EntityCache.Business.Accounting;
using Newtonsoft.Json;
using IXRIVAN.Classes;
using IXRIVAN.Classes.Misc;
using PacketParser;
using PacketParser.Entities.Accounting;
using PacketParser.Entities;
using Fragment = AndroidX.Fragment.App.Fragment;

namespace IXRIVAN.Fragments.PaymentAndReception
{
    class ReceptionCashFragment : Fragment
    {
        /// <summary>
        /// View references are bound in FindObjectsAndHandleEvents, so they stay null until
        /// OnCreateView has run.
        /// </summary>
        private Button _btn_naghd_save;
        private Button _btn_naghd_escape;
        private EditText _reception_naghd_description_val;
        private TextView _reception_naghd_horofi_lbl;
        private EditText _reception_naghd_price_val;
        /// <summary>
        /// The cash box that is currently selected. It stays empty until a spinner selection or
        /// Fill sets it, and CheckValidation refuses to save while it is empty.
        /// </summary>
        private Guid _SandoghGuid = Guid.Empty;
        Spinner sandogh;
        private bool isEditing;
        /// <summary>
        /// This is the list position of the item under edit and is passed through in CashEventArgs.
        /// It is -1 for a new entry.
        /// </summary>
        private int adapterPositionToEdit;
        /// <summary>
        /// Chooses between the rec and pay paths in Fill and Save_Clicked. It is only set from the
        /// arguments bundle.
        /// </summary>
        private bool isReception;
        private ReceptionNaghdBusiness rec;
        private PardakhtNaghdBusiness pay;
        /// <summary>
        /// Loaded once in OnCreate. Its order is the order of the spinner items, so a spinner
        /// position indexes into this list.
        /// </summary>
        private List<TafsilBusiness> sandoghs;

        /// <summary>
        /// Raised once per successful save with the built or updated record, the editing flag and
        /// the list position, so the host can add or replace the row.
        /// </summary>
        public event EventHandler<CashEventArgs> Save;

        public ReceptionCashFragment()
        {

        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using var mon = new PerfMonitor();
            try
            {
                // Views must be bound before Fill, because Fill writes into them through Price and
                // Description.
                View view = inflater.Inflate(Resource.Layout.fragment_reception_cash, container, false);
                FindObjectsAndHandleEvents(view);
                Fill();
                return view;
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                // Returning null leaves the fragment without a view.
                return null;
            }
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using var mon = new PerfMonitor();
            // This counter records how far OnCreate got, so a logged exception shows which step
            // failed.
            int line = 0;
            try
            {
                base.OnCreate(savedInstanceState);
                // The list must be loaded before OnCreateView, because FindObjectsAndHandleEvents
                // builds the spinner adapter from it.
                sandoghs = TafsilBusiness.GetAll(HesabType.Sandogh);
                line++;
                if (Arguments != null)
                {
                    isEditing = Arguments.GetBoolean("isEditing");
                    isReception = Arguments.GetBoolean("isReception");
                    line++;
                    if (isEditing)
                    {
                        // The record under edit arrives as JSON in the bundle and is rebuilt here
                        // as a new object, separate from the caller's instance.
                        if (isReception)
                            rec = JsonConvert.DeserializeObject<ReceptionNaghdBusiness>(Arguments.GetString("receptionForEdit"));
                        else
                            pay = JsonConvert.DeserializeObject<PardakhtNaghdBusiness>(Arguments.GetString("paymentForEdit"));
                        line++;
                    }

                    // The position starts at -1 because a bundle never carries a list position. A
                    // later Edit call supplies the real one.
                    adapterPositionToEdit = -1;
                    line++;
                }
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc, $"line:{line}");
            }
        }

        /// <summary>
        /// Creates a form for a new entry. Because isEditing is false, no record is deserialized
        /// and Fill leaves the fields empty.
        /// </summary>
        public static ReceptionCashFragment NewInstance(bool isReception)
        {
            using var mon = new PerfMonitor();
            try
            {
                var fragment = new ReceptionCashFragment();

                Bundle b = new Bundle();
                b.PutBoolean("isEditing", false);
                b.PutBoolean("isReception", isReception);
                fragment.Arguments = b;

                return fragment;
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                return null;
            }
        }

        /// <summary>
        /// Creates a form that opens in edit mode with the given record serialized into the bundle
        /// under the receptionForEdit key.
        /// </summary>
        public static ReceptionCashFragment NewInstance(ReceptionNaghdBusiness rec, bool isReception)
        {
            using var mon = new PerfMonitor();
            try
            {
                var fragment = new ReceptionCashFragment();

                Bundle b = new Bundle();
                b.PutBoolean("isEditing", true);
                b.PutBoolean("isReception", isReception);
                b.PutString("receptionForEdit", JsonConvert.SerializeObject(rec));
                fragment.Arguments = b;

                return fragment;
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                return null;
            }
        }

        private void FindObjectsAndHandleEvents(View view)
        {
            using var mon = new PerfMonitor();
            try
            {
                _btn_naghd_save = view.FindViewById<Button>(Resource.Id.btn_naghd_save);
                _btn_naghd_escape = view.FindViewById<Button>(Resource.Id.btn_naghd_escape);

                _reception_naghd_description_val = view.FindViewById<EditText>(Resource.Id.reception_naghd_description_val);
                _reception_naghd_horofi_lbl = view.FindViewById<TextView>(Resource.Id.reception_naghd_horofi_lbl);
                _reception_naghd_price_val = view.FindViewById<EditText>(Resource.Id.reception_naghd_price_val);
                // This spinner is the cash-box selector that fills _SandoghGuid.
                sandogh = view.FindViewById<Spinner>(Resource.Id.reception_naghd_safha);

                // Keeps the amount label in step with every keystroke in the price field.
                _reception_naghd_price_val.TextChanged += (object sender, Android.Text.TextChangedEventArgs e) =>
                {
                    RefreshSum();
                };
                _btn_naghd_save.Click += Save_Clicked;
                // The escape button clears the inputs only. The edit state, the selected cash box
                // and the save button caption stay as they are.
                _btn_naghd_escape.Click += (object sender, EventArgs e) =>
                {
                    ClearForm();
                };
                // Items are the cash-box names in sandoghs order, which is what lets
                // Sandogh_ItemSelected map a position back to a Guid.
                var adapterSandoghs = new ArrayAdapter<string>(Activity, Resource.Layout.support_simple_spinner_dropdown_item, sandoghs?.Select(x => x.Name).ToList());
                adapterSandoghs.SetDropDownViewResource(Resource.Layout.spinner_item);
                sandogh.Adapter = adapterSandoghs;
                sandogh.ItemSelected += Sandogh_ItemSelected;
                // Preselects the current user's default cash box when one is set. That selection
                // fires ItemSelected, which fills _SandoghGuid.
                var defualtSandogh = UserAccBusiness.CurrentUser?.SandoghGuid;
                if (defualtSandogh != null)
                {
                    sandogh.SetSelection(sandoghs.IndexOf(sandoghs.SingleOrDefault(x => x.Guid == defualtSandogh)));
                }
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Copies the record under edit into the form, using rec or pay depending on isReception.
        /// With no record it returns and leaves the form as it is.
        /// </summary>
        private void Fill()
        {
            using var mon = new PerfMonitor();
            try
            {
                if (isReception)
                {
                    if (rec == null) return;
                    Price = rec.Price;
                    Description = rec.Description;
                    _SandoghGuid = rec.TafsilGuid;
                    // FindIndex returns -1 when the record's cash box is not in the loaded list.
                    sandogh.SetSelection(sandoghs.FindIndex(x => x.Guid == _SandoghGuid));
                    if (!isEditing)
                        TafsilBusiness.Get(_SandoghGuid);
                    else
                        TafsilBusiness.Get(rec.TafsilGuid);
                }
                else
                {
                    if (pay == null) return;
                    Price = pay.Price;
                    Description = pay.Description;
                    _SandoghGuid = pay.TafsilGuid;
                    sandogh.SetSelection(sandoghs.FindIndex(x => x.Guid == _SandoghGuid));
                    if (!isEditing)
                        TafsilBusiness.Get(_SandoghGuid);
                    else
                        TafsilBusiness.Get(pay.TafsilGuid);
                }
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }



        /// <summary>
        /// Turns the spinner position into a cash-box Guid by indexing a freshly loaded list, which
        /// assumes it has the same order as sandoghs. A position past the end of that list leaves
        /// _SandoghGuid unchanged.
        /// </summary>
        private void Sandogh_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            using var mon = new PerfMonitor();
            try
            {
                var lst = TafsilBusiness.GetAll(HesabType.Sandogh).ToList();
                if (sandogh.SelectedItemPosition >= lst.Count) return;
                _SandoghGuid = lst[sandogh.SelectedItemPosition].Guid;
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Reads the amount straight from the price field, so it always reflects what is typed.
        /// </summary>
        public decimal Price
        {
            get
            {
                try
                {
                    // Group separators are stripped before parsing. For example "1,250,000"
                    // becomes 1250000. Text that still fails to parse makes TryParse yield 0,
                    // which CheckValidation then rejects.
                    decimal.TryParse(_reception_naghd_price_val.Text.Replace(",", ""), out decimal p);
                    return p;
                }

                catch (System.Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return decimal.Zero;
                }
            }
            set
            {
                try
                {
                    // Zero or negative amounts show as an empty field rather than "0". The text
                    // change also raises TextChanged, which refreshes the label.
                    if (value <= decimal.Zero)
                        _reception_naghd_price_val.SetText("", TextView.BufferType.Normal);
                    else
                        _reception_naghd_price_val.SetText(value.ToString(), TextView.BufferType.Normal);
                    RefreshSum();
                }
                catch (System.Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                }
            }
        }

        /// <summary>
        /// Always reports the current time. The setter discards its value, so a saved receipt is
        /// stamped with the moment of saving.
        /// </summary>
        public DateTime DateM
        {
            get { return DateTime.Now; }
            set { }
        }

        public string Description
        {
            get
            {
                try
                {
                    // The text goes through PacketParser.Text.FixString and is then trimmed of
                    // surrounding whitespace.
                    return PacketParser.Text.FixString(_reception_naghd_description_val.Text).Trim();
                }
                catch (System.Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                    return "";
                }
            }
            set
            {
                try
                {
                    _reception_naghd_description_val.SetText(value.ToString(), TextView.BufferType.Normal);
                }
                catch (System.Exception exc)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exc);
                }
            }
        }

        /// <summary>
        /// Shows the parsed amount as whole digits with group separators and the currency suffix.
        /// For example 1250000 becomes "1,250,000 ریال", with the separator chosen by the current
        /// culture.
        /// </summary>
        private void RefreshSum()
        {
            using var mon = new PerfMonitor();
            try
            {
                _reception_naghd_horofi_lbl.Text = Price.ToString("N0") + " ریال";
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// The record is built from the form before ClearForm empties it, so this order must be
        /// kept. The edit state is reset afterwards so the next save creates a new record.
        /// </summary>
        private void Save_Clicked(object sender, System.EventArgs e)
        {
            using var mon = new PerfMonitor();
            try
            {
                if (CheckValidation())
                {
                    if (isReception)
                        SaveReception();
                    else
                        SavePayment();
                    ClearForm();
                    isEditing = false;
                    adapterPositionToEdit = -1;
                    if (_btn_naghd_save != null)
                        _btn_naghd_save.Post(() => _btn_naghd_save.Text = "اضافه کردن");
                }
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        private void SaveReception()
        {
            using var mon = new PerfMonitor();
            try
            {
                // A new entry gets a fresh object. In edit mode the existing rec is changed in
                // place, so a host holding the same instance sees the new values.
                if (!isEditing)
                    rec = new ReceptionNaghdBusiness
                    {
                        DateM = DateM,
                        Description = Description,
                        TafsilGuid = _SandoghGuid,
                        Price = Price,
                    };
                else
                {
                    rec.DateM = DateM;
                    rec.Description = Description;
                    rec.TafsilGuid = _SandoghGuid;
                    rec.Price = Price;
                }
                OnSave(new CashEventArgs(rec, isEditing, adapterPositionToEdit));
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Works like SaveReception, except that no date is assigned to the payment record.
        /// </summary>
        private void SavePayment()
        {
            using var mon = new PerfMonitor();
            try
            {
                if (!isEditing)
                    pay = new PardakhtNaghdBusiness
                    {
                        Description = Description,
                        TafsilGuid = _SandoghGuid,
                        Price = Price,
                    };
                else
                {
                    pay.Description = Description;
                    pay.TafsilGuid = _SandoghGuid;
                    pay.Price = Price;
                }
                OnSave(new CashEventArgs(pay, isEditing, adapterPositionToEdit));
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        private void OnSave(CashEventArgs cashEventArgs)
        {
            using var mon = new PerfMonitor();
            try
            {
                // Nothing happens when there is no subscriber. An exception thrown by a handler is
                // logged here and does not reach Save_Clicked.
                Save?.Invoke(this, cashEventArgs);
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        private void ClearForm()
        {
            using var mon = new PerfMonitor();
            try
            {
                _reception_naghd_description_val.Text = "";
                _reception_naghd_horofi_lbl.Text = "0 ریال";
                // Emptying the price raises TextChanged, and RefreshSum then rewrites the label
                // from a parsed amount of 0.
                _reception_naghd_price_val.Text = "";
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Checks the cash box first, then the amount, and stops at the first failure. It shows a
        /// toast, moves focus to the field at fault and returns false. An exception also counts as
        /// invalid.
        /// </summary>
        private bool CheckValidation()
        {
            using var mon = new PerfMonitor();
            try
            {
                if (_SandoghGuid == Guid.Empty)
                {
                    Toast.MakeText(Activity, "کد صندوق مشخص نشده است", ToastLength.Long).Show();
                    sandogh.RequestFocus();
                    return false;
                }
                if (Price <= 0)
                {
                    Toast.MakeText(Activity, "مبلغ مشخص نشده", ToastLength.Long).Show();
                    _reception_naghd_price_val.RequestFocus();
                    return false;
                }
                return true;
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
                return false;
            }
        }

        /// <summary>
        /// Switches a live form to editing this item. The item must be assigned before Fill, which
        /// reads rec, and the save button caption changes to the edit label.
        /// </summary>
        public void Edit(ReceptionNaghdBusiness item, int adapterPosition)
        {
            using var mon = new PerfMonitor();
            try
            {
                rec = item;
                isEditing = true;
                Fill();
                adapterPositionToEdit = adapterPosition;
                if (_btn_naghd_save != null)
                    _btn_naghd_save.Post(() => _btn_naghd_save.Text = "ویرایش");
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }
        /// <summary>
        /// This is the payment counterpart of the receipt Edit. It works the same way through pay.
        /// </summary>
        public void Edit(PardakhtNaghdBusiness item, int adapterPosition)
        {
            using var mon = new PerfMonitor();
            try
            {
                pay = item;
                isEditing = true;
                Fill();
                adapterPositionToEdit = adapterPosition;
                if (_btn_naghd_save != null)
                    _btn_naghd_save.Post(() => _btn_naghd_save.Text = "ویرایش");
            }
            catch (System.Exception exc)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exc);
            }
        }

        /// <summary>
        /// Only the named handlers are detached here. Any failure while detaching is ignored, and
        /// the finally block still runs base.OnDestroyView.
        /// </summary>
        public override void OnDestroyView()
        {
            using var mon = new PerfMonitor();
            try
            {
                sandogh.ItemSelected -= Sandogh_ItemSelected;
                _btn_naghd_save.Click -= Save_Clicked;
            }
            catch (Exception)
            {
            }
            finally
            {
                base.OnDestroyView();
            }
        }
    }
}
