using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using EntityCache.Business;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using TicketLib.Classes;

namespace TicketLib.Fragments
{
    /// <summary>
    /// Asks for one customer (or product) by typing: the field completes "code name" entries, OK
    /// hands the matching Guid to the hosting activity (IEntityPickable.SetEntity), Cancel tells it
    /// the pick was cancelled.
    /// </summary>
    public class PickEntityDialogFragment : DialogFragment
    {
        private PersianAutoCompleteTextView edit;
        private PickType entityType;
        private Document factorType;
        /// <summary>
        /// The entries offered, "code name" to Guid.
        /// </summary>
        private Dictionary<string, Guid> entries = new Dictionary<string, Guid>();

        public static PickEntityDialogFragment NewInstance(PickType type, Document factorType)
        {
            var frag = new PickEntityDialogFragment { Arguments = new Bundle() };
            frag.Arguments.PutInt("pickType", (int)type);
            frag.Arguments.PutInt("FactorType", (int)factorType);
            return frag;
        }

        public override void OnCreate(Bundle savedInstanceState)
        {
            using var perfMonitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
                entityType = (PickType)Arguments.GetInt("pickType");
                factorType = (Document)Arguments.GetInt("FactorType");
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using var perfMonitor = new PerfMonitor();
            try
            {
                var view = inflater.Inflate(Resource.Layout.pick_entity_view, container, false);
                view.FindViewById<PersianTextView>(Resource.Id.text_view_fragment_name).Text = entityType == PickType.Product ? "لطفا نام کالا را وارد کنید" : "لطفا طرف حساب را وارد کنید";
                edit = view.FindViewById<PersianAutoCompleteTextView>(Resource.Id.edit_text_fragment_name);
                edit.SetSingleLine(true);
                var ok = view.FindViewById<PersianButton>(Resource.Id.text_view_fragment_name_ok);
                var cancel = view.FindViewById<PersianButton>(Resource.Id.text_view_fragment_name_cancel);
                ok.Text = "قبول";
                cancel.Text = "لغو";
                ok.Click += Ok_Click;
                cancel.Click += Cancel_Click;
                _ = PopulateAsync();
                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
        }

        private async Task PopulateAsync()
        {
            using var perfMonitor = new PerfMonitor();
            try
            {
                if (entityType == PickType.Product)
                    entries = (await ProductCompactBusiness.GetAllAsync("", default, new OrderBusiness() { FactorType = factorType }))
                        .GroupBy(x => x.IdProduct + " " + x.Name).ToDictionary(g => g.Key, g => g.First().Guid);
                else
                    entries = (await CusCompactBusiness.GetAllAsync())
                        .GroupBy(x => x.Code + " " + x.FullName).ToDictionary(g => g.Key, g => g.First().Guid);

                Activity?.RunOnUiThread(() =>
                    edit.Adapter = new ArrayAdapter<string>(Activity, Android.Resource.Layout.SimpleSpinnerDropDownItem, entries.Keys.ToList()));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Ok_Click(object sender, EventArgs e)
        {
            using var perfMonitor = new PerfMonitor();
            try
            {
                if (!entries.TryGetValue(edit.Text ?? "", out var guid))
                {
                    Toast.MakeText(Activity, entityType == PickType.Product ? "نام محصول کامل نشده است" : "طرف حساب کامل نشده است", ToastLength.Long).Show();
                    return;
                }
                ((IEntityPickable)Activity).SetEntity(guid);
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Cancel_Click(object sender, EventArgs e)
        {
            using var perfMonitor = new PerfMonitor();
            try
            {
                ((IEntityPickable)Activity).Cancel();
                Dismiss();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
