// Stand-in for android.app.ProgressDialog (TicketLib's ticket save shows one): a dialog with a
// progress bar; the host shows it as text like any dialog.
using Android.Content;
using Android.Widget;

namespace Android.App
{
    public class ProgressDialog : AlertDialog
    {
        public ProgressDialog(Context context) : base(context)
        {
            SetContentView(new ProgressBar(context));
        }
    }
}
