/*
 * Grid layout manager for RecyclerView that always reports a right-to-left layout, so spans fill
 * from the right edge whatever the device's layout direction is. Its constructors only forward to
 * GridLayoutManager.
 */
using Android.Content;
using Android.Util;
using Widget = AndroidX.RecyclerView.Widget;

namespace IXRIVAN.ViewAux
{
    public class RtlGridLayoutManager : Widget.GridLayoutManager
    {
        public RtlGridLayoutManager(Context context, int spanCount) : base(context, spanCount)
        {

        }

        public RtlGridLayoutManager(Context context, IAttributeSet attrs, int defStyleAttr, int defStyleRes) :
            base(context, attrs, defStyleAttr, defStyleRes)
        {

        }

        public RtlGridLayoutManager(Context context, int spanCount, int orientation, bool reverseLayout) :
            base(context, spanCount, orientation, reverseLayout)
        {

        }

        protected override bool IsLayoutRTL => true;
    }
}
