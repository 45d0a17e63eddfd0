/*
 * Holds an ordered set of pages for a ViewPager, kept as two parallel lists so a fragment and its
 * title share the same index. AddFragment appends to both lists, Count and GetItem(int) read the
 * fragments, GetPageTitleFormatted reads the titles, and GetItem(string) finds a page through its
 * title's index.
 */
using System;
using System.Collections.Generic;
using AndroidX.Fragment.App;
using AndroidX.ViewPager.Widget;
using Java.Lang;
using PacketParser.Entities;

namespace IXRIVAN.Adapters
{
    class ViewPagerAdapter : FragmentPagerAdapter
    {
        List<Fragment> fragmentList = new List<Fragment>();

        List<string> titleList = new List<string>();
        /// <summary>
        /// With this behavior, only the visible fragment is moved to the resumed state; the other
        /// pages stay started.
        /// </summary>
        public ViewPagerAdapter(FragmentManager fm) : base(fm, FragmentPagerAdapter.BehaviorResumeOnlyCurrentFragment)
        {

        }

        public override int Count
        {
            get
            {
                return fragmentList.Count;
            }
        }

        public void AddFragment(Fragment fragment, string title)
        {
            PerfMonitor perfMonitor = new PerfMonitor("AddFragment");
            try
            {
                fragmentList.Add(fragment);
                titleList.Add(title);

            }
            catch (Java.Lang.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        /// <summary>
        /// A null or empty title throws ArgumentNullException before any lookup. IndexOf returns
        /// the first match, so with duplicate titles the earliest added fragment is returned. An
        /// unknown title returns null.
        /// </summary>
        public Fragment GetItem(string title)
        {
            if (string.IsNullOrEmpty(title))
                throw new ArgumentNullException(nameof(title));
            PerfMonitor perfMonitor = new PerfMonitor("GetItem");
            try
            {
                if (fragmentList == null || titleList == null)
                {
                    return null;
                }

                int index = titleList.IndexOf(title);

                if (index < 0 || index > fragmentList.Count)
                    return null;
                return fragmentList[index];

            }
            catch (Java.Lang.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public override Fragment GetItem(int position)
        {
            PerfMonitor perfMonitor = new PerfMonitor("GetItem");
            try
            {
                return fragmentList[position];

            }
            catch (Java.Lang.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }

        public override ICharSequence GetPageTitleFormatted(int position)
        {
            PerfMonitor perfMonitor = new PerfMonitor("GetPageTitleFormatted");
            try
            {
                // Wraps the stored .NET string in a Java string, because the pager reads titles as
                // ICharSequence.
                return new Java.Lang.String(titleList[position]);

            }
            catch (Java.Lang.Exception ex)
            {
                WebErrorLog.ErrorLogInstance.StartLog(ex);
                return null;
            }
            finally
            {
                perfMonitor.Dispose();
            }
        }
    }
}
