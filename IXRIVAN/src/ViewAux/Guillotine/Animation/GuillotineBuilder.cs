using System;
using Android.Views;

namespace IXRIVAN.ViewAux.Guillotine.Animation
{
    /// <summary>
    /// Configures a guillotine menu: a full-screen menu view that drops down over the screen when
    /// the open view is tapped and goes up again when the close view is tapped.
    /// </summary>
    public class GuillotineBuilder
    {
        internal readonly View GuillotineView;
        internal readonly View CloseView;
        internal readonly View OpenView;
        internal int StartDelay;
        internal View ActionBarView;
        internal bool ClosedOnStart;

        public GuillotineBuilder(View guillotineView, View guillotineCloseView, View guillotineOpenView)
        {
            GuillotineView = guillotineView;
            CloseView = guillotineCloseView;
            OpenView = guillotineOpenView;
        }

        public GuillotineBuilder SetStartDelay(int delay)
        {
            StartDelay = delay;
            return this;
        }

        /// <summary>
        /// The action bar that swings along with the menu.
        /// </summary>
        public GuillotineBuilder SetActionBarViewForAnimation(View view)
        {
            ActionBarView = view;
            return this;
        }

        public GuillotineBuilder SetClosedOnStart(bool isClosed)
        {
            ClosedOnStart = isClosed;
            return this;
        }

        public GuillotineAnimation Build()
        {
            return new GuillotineAnimation(this);
        }
    }
}
