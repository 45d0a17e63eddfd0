/*
 * Lists the messages in a ReturnedSaveFuncInfo's ErrorList in a RecyclerView, one bulleted text
 * row per entry. The result object is kept by reference, so ItemCount and binding read its
 * ErrorList at the moment they are called.
 */
using Android.Views;
using AndroidX.RecyclerView.Widget;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    class ValidationErrorAdapter : RecyclerView.Adapter
    {
        ReturnedSaveFuncInfo validationResult;

        public ValidationErrorAdapter(ReturnedSaveFuncInfo res)
        {
            using (new PerfMonitor())
            {
                try
                {
                    // Only the reference is stored; later changes to the same ErrorList show up
                    // when the list is next counted or bound.
                    validationResult = res;
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }
        /// <summary>
        /// Reads ErrorList directly, so the result given to the constructor and its ErrorList must
        /// be non-null when the RecyclerView asks for the count.
        /// </summary>
        public override int ItemCount
        {
            get
            {
                return validationResult.ErrorList.Count;
            }
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var viewholder = ((ValidationErrorViewHolder)holder);
                    // Each message gets a bullet and a space in front of it; an entry "X" shows as
                    // "● X".
                    viewholder.Message.Text = "● " + validationResult.ErrorList[position];
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            using (new PerfMonitor())
            {
                try
                {
                    var itemView = LayoutInflater.From
                        (parent.Context).
                        Inflate
                        (Resource.Layout.item_factor_item_error_list, parent, false);
                    return new ValidationErrorViewHolder(itemView);
                }
                catch (System.Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }

        /// <summary>
        /// Holds a row's single message view, found once when the holder is created.
        /// </summary>
        class ValidationErrorViewHolder : RecyclerView.ViewHolder
        {
            public ValidationErrorViewHolder(View itemView)
                : base(itemView)
            {
                Message = ItemView.FindViewById<ViewAux.PersianTextView>(Resource.Id.message);
            }

            public ViewAux.PersianTextView Message { get; set; }
        }
    }
}
