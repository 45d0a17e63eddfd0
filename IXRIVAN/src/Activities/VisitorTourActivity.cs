/*
 * Shows the visit-tour screen. OnCreate inflates the layout and installs its toolbar as the action
 * bar. It then waits for the cache between Initialize and Populate. The other overrides only pass
 * through to the base class.
 */
using Android.App;
using Android.Content;
using Android.Content.PM;
using Android.Views;
using Android.Widget;
using Android.OS;
using Android.Runtime;
using Java.Lang;
using System;
using Toolbar = AndroidX.AppCompat.Widget.Toolbar;
using Android.Graphics;
using PacketParser.Entities;
using AndroidX.AppCompat.App;
using IXRIVAN.Interfaces;
using IXRIVAN.Activities;
using AndroidX.AppCompat.Widget;
using AndroidX.Fragment.App;
using IXRIVAN.Fragments;
using IXRIVAN.DAL;

namespace IXRIVAN.Activities
{
    /// <summary>
    /// Visit-tour screen, locked to portrait; the layout resizes when the soft keyboard opens.
    /// </summary>
    [Activity(Label = "تور ویزیت", Theme = "@style/AppTheme", WindowSoftInputMode = SoftInput.AdjustResize, ScreenOrientation = ScreenOrientation.Portrait)]
    class VisitorTourActivity : AppCompatActivity, IEditVisit
    {
        Toolbar toolbar;

        /// <summary>
        /// Unlike the other screens, OnCreate has no try block, so an exception thrown here is not
        /// logged and reaches the framework.
        /// </summary>
        protected override void OnCreate(Bundle savedInstanceState)
        {
            base.OnCreate(savedInstanceState);

            SetContentView(Resource.Layout.activity_visit_tour);
            // The toolbar is looked up only after SetContentView, because FindViewById searches
            // the inflated layout; SetSupportActionBar then needs that instance.
            toolbar = FindViewById<Toolbar>(Resource.Id.toolbar);
            SetSupportActionBar(toolbar);

            Initialize();
            // Waits for the cache after Initialize and before Populate, following the same order
            // as the other screens.
            DAL.Cache.AwaitForCache(this);
            Populate();
        }

        /// <summary>
        /// Only forwards to the base class, which still passes activity results on to hosted
        /// fragments.
        /// </summary>
        protected override void OnActivityResult(int requestCode, [GeneratedEnum] Result resultCode, Intent data)
        {
            base.OnActivityResult(requestCode, resultCode, data);
        }

        private void Initialize()
        {

        }

        private void Populate()
        {
        }

        private void SetupVisit()
        {

        }

        private void Finish_Click(object sender, System.EventArgs e)
        {

        }

        public override bool OnCreateOptionsMenu(IMenu menu)
        {
            return base.OnCreateOptionsMenu(menu);
        }

        protected override void OnDestroy()
        {
            base.OnDestroy();
        }
    }
}
