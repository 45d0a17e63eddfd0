/*
 * Dialog for adding or editing one number entry within a list of TafsilNumberBusiness items that
 * belong to a tafsil GUID. NewInstance packs the customer and tafsil GUIDs, the number to edit and
 * the serialized list into arguments. InitArguments reads them back, loads the list from storage
 * when none was passed, and chooses edit mode when an entry with that number exists. Ok_Click
 * parses the entered number and validates the entry against the whole list. On success it hands
 * the list to the host activity if that activity implements ITafsilNumberSave, then dismisses.
 */
using Android.App;
using Android.Content;
using AndroidX.Fragment.App;
using Android.OS;
using System;
using Android.Views;
using PacketParser.Entities;
using Android.Graphics.Drawables;
using IXRIVAN.ViewAux;
using Android.Graphics;
using Newtonsoft.Json;
using PacketParser;
using IXRIVAN.Classes;
using System.Collections.Generic;
using System.Linq;
using PacketParser.BusinessLayer;
using EntityCache.Business.Accounting;
using TicketLib.Fragments;

namespace IXRIVAN.Fragments
{
    public class TafsilNumberEditDialogFragment : DialogFragment
    {
        private PersianEditText title;
        private PersianEditText number;
        private PersianTextView ok;
        private PersianTextView cancel;
        private List<TafsilNumberBusiness> tafsilNumbers;
        private TafsilNumberBusiness tafsilNumber;
        private Guid tafsilGuid;
        private Guid customerGuid;
        private bool isEdit;

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            try
            {
                // This method and OnCreateDialog each inflate their own copy of the layout and run
                // Initialize and InitArguments on it, so the view fields end up pointing at
                // whichever ran last.
                View view = Activity.LayoutInflater.Inflate(Resource.Layout.tafsil_number_edit_fragment, null);

                Drawable d = new ColorDrawable(Color.Black);
                d.SetAlpha(0);

                WindowManagerLayoutParams layoutParams = Dialog.Window.Attributes;
                layoutParams.Width = ViewGroup.LayoutParams.MatchParent;
                layoutParams.Height = ViewGroup.LayoutParams.WrapContent;
                layoutParams.Gravity = GravityFlags.Center;

                Initialize(view);
                InitArguments();

                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return base.OnCreateView(inflater, container, savedInstanceState);
        }
        public override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);
        }
        public override Dialog OnCreateDialog(Bundle savedInstanceState)
        {
            try
            {
                // The translucent no-title theme plus the fully transparent background below leave
                // only the layout's own content visible, centered and full width.
                Dialog dialog = new Dialog(Activity, Android.Resource.Style.ThemeTranslucentNoTitleBar);

                View view = Activity.LayoutInflater.Inflate(Resource.Layout.tafsil_number_edit_fragment, null);

                Drawable d = new ColorDrawable(Color.Black);
                d.SetAlpha(0);
                dialog.Window.SetBackgroundDrawable(d);

                dialog.Window.SetContentView(view);

                WindowManagerLayoutParams layoutParams = dialog.Window.Attributes;
                layoutParams.Width = ViewGroup.LayoutParams.MatchParent;
                layoutParams.Height = ViewGroup.LayoutParams.WrapContent;
                layoutParams.Gravity = GravityFlags.Center;
                // Touching outside the dialog does not close it.
                dialog.SetCanceledOnTouchOutside(false);


                Initialize(view);
                InitArguments();

                return dialog;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }

            return base.OnCreateDialog(savedInstanceState);
        }

        private void InitArguments()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Without arguments nothing is read and the fields keep their defaults.
                if (Arguments == null)
                    return;

                // Guid.Parse throws if a key is missing or malformed; the catch logs it and the
                // fields after it stay unset.
                tafsilGuid = Guid.Parse(Arguments.GetString("TafsilGuid"));
                customerGuid = Guid.Parse(Arguments.GetString("CustomerGuid"));

                // Defaults to 0 when the key is absent.
                long number = Arguments.GetLong("CustomerNumber", 0);

                // The key includes a trailing space and must match the one written in NewInstance
                // exactly.
                string arg = Arguments.GetString("TafsilNumbers ");

                // NewInstance stores an empty string when no list was passed, which leads to
                // loading the stored entries for tafsilGuid instead.
                if (!string.IsNullOrEmpty(arg))
                    tafsilNumbers = JsonConvert.DeserializeObject<List<TafsilNumberBusiness>>(arg);
                else
                    tafsilNumbers = TafsilNumberBusiness.Get(tafsilGuid);

                if (tafsilNumbers == null)
                    tafsilNumbers = new List<TafsilNumberBusiness>();

                // For example, with entries numbered 100 and 200 and CustomerNumber 200, the entry
                // for 200 is edited; with CustomerNumber 0 and no entry numbered 0, a new one is
                // added.
                tafsilNumber = tafsilNumbers.FirstOrDefault(w => w.OriginalNumber == number);
                isEdit = tafsilNumber != null;
                populate();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void populate()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // In add mode there is no entry, so the fields stay blank.
                if (tafsilNumber == null)
                    return;

                title.Text = tafsilNumber.Title;
                number.Text = tafsilNumber.OriginalNumber.ToString();

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Initialize(View view)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                title = view.FindViewById<PersianEditText>(Resource.Id.title);
                number = view.FindViewById<PersianEditText>(Resource.Id.number);

                ok = view.FindViewById<PersianTextView>(Resource.Id.ok);
                cancel = view.FindViewById<PersianTextView>(Resource.Id.cancel);
                cancel.Click += (s, e) =>
                {
                    Dismiss();
                };
                ok.Click += Ok_Click;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private async void Ok_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {

                // The text goes through Text.FixString before parsing; empty or non-numeric input,
                // or a value outside the long range, shows an error and stops.
                if (!long.TryParse(Text.FixString(number.Text ?? ""), out long queryNumber))
                {
                    ValidationErrorViewerDialogFragment.NewInstance(new ReturnedSaveFuncInfo(ReturnedState.UnsuccessSave, "شماره وارد شده صحیح نیست")).Show(Activity.SupportFragmentManager, "Errors");
                    return;
                }



                // A new entry joins the list before validation so CheckValidationAsync checks it
                // together with the existing entries.
                if (!isEdit)
                {
                    tafsilNumber = new TafsilNumberBusiness();
                    tafsilNumber.TafsilGuid = tafsilGuid;
                    tafsilNumbers.Add(tafsilNumber);
                }

                tafsilNumber.Title = title.Text;
                tafsilNumber.OriginalNumber = queryNumber;

                var result = await tafsilNumber.CheckValidationAsync(tafsilNumbers);
                if (result.HasError)
                {
                    // Removing a rejected new entry lets a later retry add it again without a
                    // duplicate; an edited entry keeps the values just assigned to it.
                    if (!isEdit)
                        tafsilNumbers.Remove(tafsilNumber);
                    ValidationErrorViewerDialogFragment.NewInstance(result).Show(Activity.SupportFragmentManager, "Errors");
                    return;
                }

                // The host receives the whole list, not just this entry; if it does not implement
                // ITafsilNumberSave, the dialog closes without passing anything back.
                if (Context is ITafsilNumberSave save)
                    save.NotifyItemChange(tafsilNumbers, customerGuid);
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
        /// <summary>
        /// GUIDs are stored as strings for InitArguments to parse; a null list is stored as an
        /// empty string so that the dialog loads the stored entries instead.
        /// </summary>
        public static TafsilNumberEditDialogFragment NewInstance(List<TafsilNumberBusiness> items, Guid customerGuid, Guid tafsil, long number)
        {
            TafsilNumberEditDialogFragment fragment = new TafsilNumberEditDialogFragment();
            Bundle bundle = new Bundle();
            bundle.PutString("CustomerGuid", customerGuid.ToString());
            bundle.PutString("TafsilGuid", tafsil.ToString());
            bundle.PutLong("CustomerNumber", number);

            if (items != null)
                bundle.PutString("TafsilNumbers ", JsonConvert.SerializeObject(items));
            else
                bundle.PutString("TafsilNumbers ", "");

            fragment.Arguments = bundle;
            return fragment;
        }
    }
}
