using System;
using Android.Views;

namespace IXRIVAN.ViewAux.Guillotine.Animation
{
    /// <summary>
    /// Opens and closes a guillotine menu built by GuillotineBuilder. The open and close views are
    /// wired to it; the menu is shown or hidden without the swing animation.
    /// </summary>
    public class GuillotineAnimation
    {
        private readonly GuillotineBuilder builder;
        private bool isOpened;

        internal GuillotineAnimation(GuillotineBuilder builder)
        {
            this.builder = builder;
            if (builder.OpenView != null)
                builder.OpenView.Click += (s, e) => Open();
            if (builder.CloseView != null)
                builder.CloseView.Click += (s, e) => Close();
            if (builder.ClosedOnStart)
                Close();
            else
                Open();
        }

        public bool IsOpened() => isOpened;

        public void Open()
        {
            isOpened = true;
            builder.GuillotineView.Visibility = ViewStates.Visible;
        }

        public void Close()
        {
            isOpened = false;
            builder.GuillotineView.Visibility = ViewStates.Gone;
        }
    }
}
