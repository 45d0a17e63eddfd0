/*
 * Declares a product adapter contract that also receives view scroll-change callbacks, exposing a
 * settable product list and a refresh call.
 */
using Android.Content;
using Android.Views;
using Android.Widget;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business;
using IXRIVAN.Activities;
using System.Collections.Generic;

namespace IXRIVAN.Interfaces
{
    internal interface IProductAdapter:View.IOnScrollChangeListener
    {
        List<ProductCompactBusiness> OrginItems { get; set; }
        void NotifyDataSetChanged();
    }
}
