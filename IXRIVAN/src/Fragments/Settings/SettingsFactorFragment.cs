/*
 * Shows three numeric fields bound to the current user's order settings and writes each valid edit
 * back to that user. OnCreateView inflates the layout, Initialize finds the three fields, and
 * Populate fills them from the cached user's First, Sencond and Third values before attaching one
 * shared TextChanged handler to all three. The handler parses the text as a short, picks the
 * setting by comparing the sender with the stored fields, stamps Modified and starts a save. Each
 * step logs its exceptions to the web error log instead of rethrowing.
 */
using System;
using Android.Content;
using Android.OS;
using Android.Views;
using AndroidX.Fragment.App;

namespace IXRIVAN.Fragments.Settings
{
    class SettingsFactorFragment : Fragment
    {
        /// <summary>
        /// Assigned in Initialize and compared by reference in IncDec_TextChanged to tell which
        /// setting an edit belongs to.
        /// </summary>
        private ViewAux.PersianEditText incDecFirst;
        private ViewAux.PersianEditText incDecSecond;
        private ViewAux.PersianEditText incDecThird;

        public override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public override View OnCreateView(LayoutInflater inflater, ViewGroup container, Bundle savedInstanceState)
        {
            try
            {
                // Initialize must run before Populate, which writes to and subscribes on the
                // fields it assigns; on any exception null is returned instead of a view.
                View view = inflater.Inflate(Resource.Layout.fragment_settings_factor, container, false);
                Initialize(view);
                Populate();
                return view;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); return null;

            }
        }

        public static SettingsFactorFragment NewInstance()
        {
            try
            {
                return new SettingsFactorFragment();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); return null;
            }
        }

        private void Initialize(View view)
        {
            try
            {
                incDecFirst = view.FindViewById<ViewAux.PersianEditText>(Resource.Id.settings_factor_incdec1);
                incDecSecond = view.FindViewById<ViewAux.PersianEditText>(Resource.Id.settings_factor_incdec2);
                incDecThird = view.FindViewById<ViewAux.PersianEditText>(Resource.Id.settings_factor_incdec3);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Populate()
        {
            // i records the last step reached so the log names where it failed: an exception while
            // setting the second field's text logs Line:2, one before the null check logs Line:0.
            int i = 0;
            try
            {
                var prefs = Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);

                PacketParser.Settings.Accounting.UserSettings.UserOrderSettings orderSettings =
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Order;

                // With no user, settings or order settings, a toast is shown and no handler is
                // attached, so edits on this screen save nothing.
                if (orderSettings == null)
                {
                    Android.Widget.Toast.MakeText(Context, "خطایی رخ داده است لطفا این صفحه را بسته و مجددا باز نمایید", Android.Widget.ToastLength.Long).Show();
                    return;
                }

                i = 1;
                incDecFirst.Text = orderSettings?.First.ToString();
                i = 2;
                incDecSecond.Text = orderSettings?.Sencond.ToString();
                i = 3;
                incDecThird.Text = orderSettings?.Third.ToString();
                i = 4;
                // Handlers are attached only after the texts are set, so filling the fields does
                // not trigger a save.
                incDecFirst.TextChanged += IncDec_TextChanged;
                i = 5;
                incDecSecond.TextChanged += IncDec_TextChanged;
                i = 6;
                incDecThird.TextChanged += IncDec_TextChanged;
                i = 7;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex, $"Line:{i}");
            }
        }

        private void IncDec_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // "12" gives 12, while "", letters or "40000" (above 32767) fail to parse and
                // return without touching the settings.
                if (!short.TryParse(e.Text.ToString(), out short result))
                {
                    return;
                }
                ViewAux.PersianEditText textView = sender as ViewAux.PersianEditText;

                var prefs = Context.GetSharedPreferences("ixrivan.ixrivan", FileCreationMode.Private);
                var prefEditor = prefs.Edit();

                // A sender matching none of the three fields changes no order value but still
                // reaches the Modified stamp and save below.
                if (textView == incDecFirst)
                {
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Order.First = result;
                }
                else if (textView == incDecSecond)
                {
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Order.Sencond = result;
                }
                else if (textView == incDecThird)
                {
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Order.Third = result;
                }

                EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
                // The save task is not awaited, so the handler returns before the save finishes.
                EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.SaveAsync(true, 10, "");
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }
    }
}
