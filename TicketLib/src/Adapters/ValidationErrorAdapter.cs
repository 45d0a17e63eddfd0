/*
 * Lists the error messages of one ReturnedSaveFuncInfo, with one row per ErrorList entry, each
 * prefixed with a bullet. Every callback is timed by a PerfMonitor disposed in a finally block,
 * and exceptions are logged instead of thrown.
 */
using Android.Views;
using IXRIVAN.ViewAux;
using PacketParser.BusinessLayer;
using System;
using AndroidX.RecyclerView.Widget;
using PacketParser;
using PacketParser.Entities;

namespace TicketLib.Adapters
{
    class ValidationErrorAdapter : RecyclerView.Adapter
    {
        /// <summary>
        /// Kept as given. ItemCount and binding both read ErrorList from it directly each time.
        /// </summary>
        ReturnedSaveFuncInfo validationResult;
        public ValidationErrorAdapter(ReturnedSaveFuncInfo res)
        {
            PerfMonitor perf = new PerfMonitor(".ctor");
            try
            {
                validationResult = res;
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perf.Dispose("");
            }

        }
        
        public override int ItemCount => validationResult.ErrorList.Count;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            PerfMonitor perf = new PerfMonitor(nameof(OnBindViewHolder));
            // The direct cast throws for a holder of another type. The error is logged, and the
            // row keeps its old text.
            try
            {
                ((ValidationErrorViewHolder)holder).Message.Text = "● " + validationResult.ErrorList[position];
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perf.Dispose("");
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            PerfMonitor perf = new PerfMonitor(nameof(OnCreateViewHolder));
            try
            {
                return new ValidationErrorViewHolder(LayoutInflater.From(parent.Context).Inflate(Resource.Layout.recycler_view_validation_error_viewer_item, parent, false));
            }
            catch (Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                // On failure the error is logged and null is returned to RecyclerView.
                return null;
            }
            finally
            {
                perf.Dispose("");
            }
        }

        class ValidationErrorViewHolder : RecyclerView.ViewHolder
        {
            public PersianTextView Message { get; set; }
            public ValidationErrorViewHolder(View itemView) : base(itemView)
            {
                // ItemView is the view passed to the base constructor, so the lookup searches the
                // inflated row.
                Message = ItemView.FindViewById<PersianTextView>(Resource.Id.text);
            }
        }
    }
}
