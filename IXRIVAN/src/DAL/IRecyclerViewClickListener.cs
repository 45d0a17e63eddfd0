/*
 * Callback reporting a clicked RecyclerView item view and its position.
 */
using Android.Runtime;
using Android.Util;
using Android.Views;
using AndroidX.RecyclerView.Widget;

namespace IXRIVAN.DAL
{
    public interface IRecyclerViewClickListener
    {
        void RecyclerViewListClicked(View v, int position);
    }
}
