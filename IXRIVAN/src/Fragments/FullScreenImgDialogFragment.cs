using System;
using Android.OS;
using Android.Views;
using Android.Widget;
using Bumptech.Glide;
using PacketParser.Entities;
using DialogFragment = AndroidX.Fragment.App.DialogFragment;

namespace IXRIVAN.Fragments
{
    /// <summary>
    /// Shows one picture file over the whole screen; a tap closes it.
    /// </summary>
    public class FullScreenImgDialogFragment : DialogFragment
    {
        public static FullScreenImgDialogFragment NewInstance(string path)
        {
            var fragment = new FullScreenImgDialogFragment();
            var bundle = new Bundle();
            bundle.PutString("path", path);
            fragment.Arguments = bundle;
            return fragment;
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var image = new ImageView(Activity);
                    var path = Arguments?.GetString("path");
                    if (!string.IsNullOrEmpty(path))
                        Glide.With(image).Load(path).Into(image);
                    else
                        image.SetImageResource(Resource.Drawable.placeholder);
                    image.Click += (s, e) => Dismiss();
                    return image;
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                    return null;
                }
            }
        }
    }
}
