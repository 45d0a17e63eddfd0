/*
 * Names the four kinds of entity a pick screen can select: customer, product, cost and withdraw.
 * As C# enums do by default, their values number from zero in that order.
 */
using Android.Content;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using AndroidX.RecyclerView.Widget;
using Android.App;

using SearchView = AndroidX.AppCompat.Widget.SearchView;

using TicketLib.Activities;
using TicketLib.Classes;

using Fragment = AndroidX.Fragment.App.Fragment;

using PacketParser.Entities;
using IXRIVAN.ViewAux;

using Google.Android.Material.FloatingActionButton;

namespace TicketLib.Fragments
{
    public enum PickType
    {
        Customer,
        Product,
        Cost,
        Withdraw,
    }

}
