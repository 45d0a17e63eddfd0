/*
 * Lists saved LoginRemember entries by user name and shows a marker on the one flagged as last
 * logged in. The adapter subscribes to the LoginRememberModel singleton when it is built and
 * unsubscribes in Dispose. The model's ValueUpdated callbacks replace the held collection and
 * redraw every row. A tap looks up the login by position in the model's Logins, flags it and
 * passes it to SetItemLastItem. The adapter does not redraw on the click itself: changes appear
 * only when a ValueUpdated call arrives.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.Classes.Misc;
using IXRIVAN.Classes.ViewModels;
using IXRIVAN.Interfaces;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using View = Android.Views.View;

namespace IXRIVAN.Adapters
{
    public class DatabaseManagerAdapter : RecyclerView.Adapter, Interfaces.IObserver<LoginRemember>, View.IOnClickListener
    {
        /// <summary>
        /// Starts as the constructor argument and is replaced whole by either ValueUpdated
        /// overload. ItemCount treats null as empty.
        /// </summary>
        IReadOnlyCollection<LoginRemember> logins;

        private readonly RecyclerView recyclerSavedDatebases;

        public DatabaseManagerAdapter(Context context,
            RecyclerView recyclerSavedDatebases, IReadOnlyCollection<LoginRemember> logins)
        {
            this.recyclerSavedDatebases = recyclerSavedDatebases;
            this.logins = logins;

            LoginRememberModel.Instance.Subscribe(this);
        }

        /// <summary>
        /// Ids follow positions, so an item that moves in the list gets a different id.
        /// </summary>
        public override long GetItemId(int position)
        {
            return position;
        }

        protected override void Dispose(bool disposing)
        {
            LoginRememberModel.Instance.UnSubscribe(this);

            base.Dispose(disposing);
        }

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            try
            {
                var loginItem = logins.ElementAt(position);
                var viewHolder = holder as DatabaseManagerAdapterViewHolder;

                viewHolder.Name.Text = loginItem.User;
                // Gone rather than Invisible, so the hidden icon takes no space in the row.
                viewHolder.IsDefault.Visibility = loginItem.IsLastLogedIn ?
                    ViewStates.Visible : ViewStates.Gone;
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder
            (ViewGroup parent, int viewType)
        {
            try
            {
                var itemView = LayoutInflater.From(parent.Context)
                    .Inflate(Resource.Layout.databasemanager_row, parent, false);

                // One listener, the adapter itself, serves every row. The position is worked out
                // when the click happens.
                itemView.SetOnClickListener(this);

                return new DatabaseManagerAdapterViewHolder(itemView);
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
                return null;
            }
        }

        public void OnClick(View v)
        {
            using (PerfMonitor monitor = new PerfMonitor())
            {

                try
                {
                    // A row that is being removed yields -1. ElementAt then throws, and the catch
                    // below logs it.
                    int pos = recyclerSavedDatebases.GetChildAdapterPosition(v);

                    // Reads the model's current list, not the adapter's copy, so positions only
                    // line up while both are in the same order.
                    var item = LoginRememberModel
                        .Instance.Logins.ElementAt(pos);

                    item.IsLastLogedIn = true;

                    LoginRememberModel.Instance.SetItemLastItem(item);
                }
                catch (Exception exp)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(exp);
                }
            }
        }

        /// <summary>
        /// The argument is ignored and the full list is reloaded from the model. With no await, the
        /// method runs synchronously and returns a completed task.
        /// </summary>
        public async Task ValueUpdated(LoginRemember item)
        {
            try
            {
                logins = LoginRememberModel.Instance.Logins;

                NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }


        public async Task ValueUpdated(IEnumerable<LoginRemember> items)
        {
            try
            {
                // ToList takes a snapshot, so later changes to the source do not show until the
                // next update.
                this.logins = items.ToList();
                this.NotifyDataSetChanged();
            }
            catch (Exception e)
            {
                WebErrorLog.ErrorLogInstance.StartLog(e);
            }
        }

        public override int ItemCount
        {
            get
            {
                return logins?.Count ?? default(int);
            }
        }
    }

    class DatabaseManagerAdapterViewHolder : RecyclerView.ViewHolder
    {
        public PersianTextView Name { get; set; }
        public ImageView IsDefault { get; set; }

        public DatabaseManagerAdapterViewHolder(View itemView) : base(itemView)
        {
            Name = itemView.FindViewById<PersianTextView>(Resource.Id.databasemanager_username);
            IsDefault = itemView.FindViewById<ImageView>(Resource.Id.databasemanager_isdefault);
        }
    }
}
