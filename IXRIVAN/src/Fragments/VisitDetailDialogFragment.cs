/*
 * Declares a plain class with no base type and no members, so it holds no state and has no
 * behavior.
 */
using Android.OS;
using Android.Views;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using Google.Android.Material.Tabs;
using IXRIVAN.Adapters;
using PacketParser.BusinessLayer;
using PacketParser.Entities;

namespace IXRIVAN.Fragments
{
    class VisitDetailDialogFragment
    {
        #region Define
        #endregion
    }
}
