using AndroidX.RecyclerView.Widget;
using Google.Android.Material.FloatingActionButton;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Hides the floating button while the list scrolls and shows it again when the list stops.
    /// </summary>
    public class RecyclerOnScrollStateChanged : RecyclerView.OnScrollListener
    {
        private readonly FloatingActionButton button;

        public RecyclerOnScrollStateChanged(FloatingActionButton button)
        {
            this.button = button;
        }

        public override void OnScrollStateChanged(RecyclerView recyclerView, int newState)
        {
            if (newState == RecyclerView.ScrollStateIdle)
                button?.Show();
            else
                button?.Hide();
            base.OnScrollStateChanged(recyclerView, newState);
        }
    }
}
