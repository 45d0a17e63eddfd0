/*
 * Holds an ordered list of fragments for a view pager, where Count and GetItem read straight from
 * that list. AddFragment does not notify the pager, so a fragment added after the pager has read
 * Count does not appear until the data set is notified.
 */
using Android.App;
using AndroidX.Fragment.App;
using IXRIVAN.Fragments;
using System.Collections.Generic;

namespace IXRIVAN.Adapters
{
    public class DatabaseManagerPagerAdapter : FragmentStatePagerAdapter
    {
        private Activity context;
        private System.Collections.Generic.List<AndroidX.Fragment.App.Fragment> list;
        private AndroidX.Fragment.App.FragmentManager frm;

        /// <summary>
        /// With BehaviorResumeOnlyCurrentFragment, only the visible page's fragment reaches the
        /// resumed state.
        /// </summary>
        public DatabaseManagerPagerAdapter(AndroidX.Fragment.App.FragmentManager frm,
            Activity context) : base(frm, FragmentStatePagerAdapter.BehaviorResumeOnlyCurrentFragment)
        {
            this.context = context;
            this.frm = frm;

            list = new List<AndroidX.Fragment.App.Fragment>();
        }

        public override int Count 
            => list?.Count ?? default(int);

        public override AndroidX.Fragment.App.Fragment GetItem(int position)
            => list[position];

        public void AddFragment(AndroidX.Fragment.App.Fragment frag)
            => list.Add(frag);
    }
}
