/*
 * Shows the server delivery status of one order, payment or reception in a dialog. A NewInstance
 * overload stores the record's Guid and a type tag in the arguments, and OnCreate reads them back
 * into entityGuid and entityType. OnCreateView inflates the layout, binds the four text views in
 * Initialize, then starts Populate, which looks the record up by that tag and fills the views.
 * Populate is async void, so the view is returned before the lookup ends and the texts appear
 * later. Every method wraps its work in a PerfMonitor and logs exceptions rather than throwing
 * them.
 */
using EntityCache.Business;
using AndroidX.Fragment.App;
using IXRIVAN.Classes.Misc;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;
using System;
using System.Runtime.InteropServices;
using System.Text;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;

namespace IXRIVAN.Fragments
{
    class SendStatusDialogFragment : DialogFragment
    {
        /// <summary>
        /// These defaults stay when there are no arguments: an empty Guid and an empty type, which
        /// matches none of the Populate branches.
        /// </summary>
        Guid entityGuid = Guid.Empty;
        string entityType = "";
        /// <summary>
        /// Set by Populate from whichever report lookup matches entityType.
        /// </summary>
        IDeliverable entity;
        PersianTextView date;
        PersianTextView message;
        PersianTextView shortMessage;
        PersianTextView status;

        public override void OnCreate(Bundle savedInstanceState)
        {
            var monitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);


                if (Arguments != null)
                {
                    // Guid.Parse throws on a malformed string; the catch logs it, entityGuid keeps
                    // Guid.Empty, and entityType keeps its default because the next line is not
                    // reached. A missing key yields Guid.Empty and "Order".
                    entityGuid = Guid.Parse(Arguments.GetString("EntityGuid", Guid.Empty.ToString()));
                    entityType = Arguments.GetString("EntityType", "Order");
                }

            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        /// <summary>
        /// Only forwards to the base class, with the same timing and error logging as the other
        /// overrides.
        /// </summary>
        public override void OnDestroy()
        {
            var monitor = new PerfMonitor();
            try
            {
                base.OnDestroy();
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            var monitor = new PerfMonitor();
            try
            {
                var view = inflater.Inflate(ixrivan.Resource.Layout.sendstatusdialogfragment, container, false); //Set your layout here

                // Initialize must run first, since Populate writes to the fields it sets.
                Initialize(view);
                // Not awaited: Populate runs to its first await and returns, so the dialog shows
                // while the lookup continues.
                Populate();
                return view;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        public static SendStatusDialogFragment NewInstance(OrderReportBusiness order)
        {
            var monitor = new PerfMonitor();
            try
            {
                var edit = new SendStatusDialogFragment();
                Bundle bundle = new Bundle();

                // The tag must be one of the strings Populate compares against; the three
                // overloads differ only in that tag and in the record the Guid comes from.
                bundle.PutString("EntityGuid", order.Guid.ToString());
                bundle.PutString("EntityType", "Order");
                edit.Arguments = bundle;

                return edit;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        public static SendStatusDialogFragment NewInstance(PardakhtReportBusiness par)
        {
            var monitor = new PerfMonitor();
            try
            {
                var edit = new SendStatusDialogFragment();
                Bundle bundle = new Bundle();

                bundle.PutString("EntityGuid", par.Guid.ToString());
                bundle.PutString("EntityType", "Pardakht");
                edit.Arguments = bundle;

                return edit;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        public static SendStatusDialogFragment NewInstance(ReceptionReportBusiness rec)
        {
            var monitor = new PerfMonitor();
            try
            {
                var edit = new SendStatusDialogFragment();
                Bundle bundle = new Bundle();

                bundle.PutString("EntityGuid", rec.Guid.ToString());
                bundle.PutString("EntityType", "Reception");
                edit.Arguments = bundle;

                return edit;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                monitor.Dispose();
            }
        }

        private void Initialize(View view)
        {
            var monitor = new PerfMonitor();
            try
            {
                date = view.FindViewById<PersianTextView>(ixrivan.Resource.Id.date);
                message = view.FindViewById<PersianTextView>(ixrivan.Resource.Id.message);
                shortMessage = view.FindViewById<PersianTextView>(ixrivan.Resource.Id.shortMessage);
                status = view.FindViewById<PersianTextView>(ixrivan.Resource.Id.status);
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                monitor.Dispose();
            }
        }
        /// <summary>
        /// Fetches the record for entityGuid through the business class chosen by entityType and
        /// writes its delivery fields to the views. Because it is async void, its errors reach only
        /// the log.
        /// </summary>
        private async void Populate()
        {
            var monitor = new PerfMonitor();
            // line holds the last completed step so the log shows where it stopped: an exception
            // while setting message.Text is logged as line:4 or line:5, depending on which date
            // branch ran.
            int line = 0;
            try
            {
                if (entityType == "Order")
                {
                    entity = await OrderBusiness.GetReportAsync(entityGuid);
                    line = 1;
                }
                else if (entityType == "Pardakht")
                {
                    entity = await PardakhtBusiness.GetReportAsync(entityGuid);
                    line = 2;
                }
                else if (entityType == "Reception")
                {
                    entity = await ReceptionBusiness.GetReportAsync(entityGuid);
                    line = 3;
                }

                // When no branch matched, entity is still null here, and the exception this raises
                // is logged as line:0.
                if (entity.ServerStatus == ServerStatusForClient.Transfered || entity.ServerStatus == ServerStatusForClient.DeliveredToCustomer)
                {
                    date.Text = entity.DeliveryDate.ToString();
                    line = 4;
                }
                else
                {
                    // Invisible keeps the date's space in the layout, unlike Gone.
                    date.Visibility = ViewStates.Invisible;
                    line = 5;
                }
                message.Text = entity.DeliveryMessage;
                line = 6;
                shortMessage.Text = entity.DeliveryShortMessage;
                line = 7;
                status.Text = entity.DeliveryShortMessageForAndroid;
                line = 8;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex, $"line:{line}");
            }
            finally
            {
                // Runs only after the awaited lookup, so the measured time includes the fetch.
                monitor.Dispose();
            }
        }
    }
}
