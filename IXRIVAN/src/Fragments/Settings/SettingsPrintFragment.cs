/*
 * Binds the cached current user's print settings to a screen with two print checkboxes, a print
 * width field and header and body font sizes with preview labels. OnCreateView inflates the
 * layout, Initialize finds the controls, and Populate loads current values through SetupControls
 * before subscribing the change handlers. Each handler writes its value onto
 * CurrentUser.Settings.Print and starts SaveAsync on the thread pool with Task.Run without waiting
 * for it. Exceptions are caught at each level and sent to the web error log.
 */
using System;
using System.Threading.Tasks;
using Android.Content;
using Android.OS;
using Android.Text;
using Android.Views;
using Android.Widget;
using AndroidX.Fragment.App;
using Com.Jalrera.Neptunelite.Api;
using IXRIVAN.Classes;
using IXRIVAN.ViewAux;
using PacketParser;
using PacketParser.Entities;
using PacketParser.Settings.Accounting.UserSettings;

namespace IXRIVAN.Fragments.Settings
{
    class SettingsPrintFragment : Fragment
    {
        PersianEditText printWidth;
        PersianEditText headerFont;
        PersianEditText bodyFont;
        PersianCheckBox printEnabled;
        PersianCheckBox behpardakhtPrintEnable;
        /// <summary>
        /// The previews show the chosen header and body sizes; SetupControls sets them at load and
        /// the font handlers resize them once a value is accepted.
        /// </summary>
        PersianTextView headPreview, bodyPreview;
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
                // Initialize must run before Populate, which reads and subscribes on the controls
                // it assigns; any exception is logged and null is returned instead of a view.
                View view = inflater.Inflate(Resource.Layout.fragment_settings_print, container, false);
                Initialize(view);
                Populate();
                return view;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex); return null;
            }
        }

        public override void OnDestroyView()
        {
            try
            {
                base.OnDestroyView();
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        public static SettingsPrintFragment NewInstance()
        {
            try
            {
                return new SettingsPrintFragment();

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
                printWidth = view.FindViewById<PersianEditText>(Resource.Id.print_width);
                headerFont = view.FindViewById<PersianEditText>(Resource.Id.settings_print_headerFont);
                bodyFont = view.FindViewById<PersianEditText>(Resource.Id.settings_print_bodyFont);
                headPreview = view.FindViewById<PersianTextView>(Resource.Id.settings_print_header_preview);
                bodyPreview = view.FindViewById<PersianTextView>(Resource.Id.settings_print_body_preview);
                printEnabled = view.FindViewById<PersianCheckBox>(Resource.Id.settings_print_enable);
                behpardakhtPrintEnable = view.FindViewById<PersianCheckBox>(Resource.Id.settings_print_enable_behpardakht);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void Populate()
        {
            try
            {
                // Loading stored values happens before the handlers are attached, so filling the
                // controls does not fire any save.
                SetupControls();
                printWidth.TextChanged += PrintWidth_TextChanged;
                behpardakhtPrintEnable.CheckedChange += BehpardakhtPrintEnable_CheckedChange;
                printEnabled.CheckedChange += PrintEnabled_CheckedChange;
                headerFont.TextChanged += HeaderFont_TextChanged;
                bodyFont.TextChanged += BodyFont_TextChanged;
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            };
        }

        private void BehpardakhtPrintEnable_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                // Enabling first initialises the printer through the NeptuneLite device API; any
                // exception there is treated as unsupported, so the box is reset and nothing is
                // stored.
                if (e.IsChecked)
                {
                    try
                    {
                        NeptuneLiteUser.Instance.GetDal(Activity.ApplicationContext).Printer.Init();
                    }
                    catch
                    {
                        Classes.SnackbarHelper.ShowErrorSnackbar(View, "دستگاه شما از پرینتر به پرداخت ملت پشتیبانی نمیکند");
                        // Setting Checked to false raises CheckedChange again with IsChecked
                        // false, and that nested call stores false and saves.
                        behpardakhtPrintEnable.Checked = false;
                        return;
                    }
                }

                EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Print.IsBehpardakhtPrintEnable =
                    e.IsChecked;


                // Task.Run puts the save on the thread pool so the handler returns at once; the
                // returned task is not observed here.
                Task.Run(() => EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.SaveAsync(true, 10, ""));

            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }



        private void BodyFont_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // A failed parse leaves fontSize at 0, so the limit check below passes and the
                // parsed flag alone decides whether anything is stored.
                bool parsed = short.TryParse(e.Text.ToString(), out short fontSize);
                // Text above 50, such as "70", shows a toast and returns before anything is stored
                // or resized.
                if (fontSize > 50)
                {
                    Toast.MakeText(Context, "اندازه فونت نمیتواند بیشتر از 50 باشد", ToastLength.Long).Show();
                    return;
                }

                if (parsed)
                {
                    // The font is stored as the typed text rather than the parsed number, so "024"
                    // is kept as "024" while the preview uses 24.
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Print.BodyFont = e.Text.ToString();
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
                    Task.Run(() => EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.SaveAsync(true, 10, ""));
                    bodyPreview.TextSize = fontSize;
                }
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void HeaderFont_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // Same flow as the body font with a limit of 60: "45" is stored and resizes the
                // header preview, "61" shows a toast, and non-numeric text parses to 0 and is
                // stopped by the parsed check.
                bool parsed = short.TryParse(e.Text.ToString(), out short fontSize);
                if (fontSize > 60)
                {
                    Toast.MakeText(Context, "اندازه فونت نمیتواند بیشتر از 60 باشد", ToastLength.Long).Show();
                    return;
                }
                if (parsed)
                {
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Print.HeadFont = e.Text.ToString();
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
                    Task.Run(() => EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.SaveAsync(true, 10, ""));
                    headPreview.TextSize = fontSize;
                }
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void SetupControls()
        {
            try
            {
                printEnabled.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Print?.IsPrintEnable ?? false;
                behpardakhtPrintEnable.Checked = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Print?.IsBehpardakhtPrintEnable ?? false;
                // If CurrentUser, Settings or Print is null the whole chain yields null and the
                // defaults apply: width 550, body font 20, header font 40, and both checkboxes
                // unchecked.
                printWidth.Text = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Print?.PrintWidth.ToString() ?? "550";
                bodyFont.Text = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Print?.BodyFont ?? "20";
                headerFont.Text = EntityCache.Business.Accounting.UserAccBusiness.CurrentUser?.Settings?.Print?.HeadFont ?? "40";
                // Int32.Parse throws on stored text that is not a whole number; the catch logs it
                // and any preview not yet resized keeps its current size.
                headPreview.TextSize = Int32.Parse(headerFont.Text);
                bodyPreview.TextSize = Int32.Parse(bodyFont.Text);
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void PrintWidth_TextChanged(object sender, Android.Text.TextChangedEventArgs e)
        {
            try
            {
                // Any value that parses as a short is stored without a range check, so "580"
                // becomes 580; empty or non-numeric text leaves the stored width unchanged.
                bool parsed = short.TryParse(e.Text.ToString(), out short width);

                if (parsed)
                {
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Print.PrintWidth = width;
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Modified = DateTime.Now;
                    Task.Run(() => EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.SaveAsync(true, 10, ""));
                }
            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            }
        }

        private void PrintEnabled_CheckedChange(object sender, CompoundButton.CheckedChangeEventArgs e)
        {
            try
            {
                try
                {
                    // Unchecking printing also unchecks the other checkbox, whose own handler then
                    // stores false and saves; checking printing does not re-enable it.
                    EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.Settings.Print.IsPrintEnable = e.IsChecked;
                    if (!e.IsChecked)
                    {
                        behpardakhtPrintEnable.Checked = false;
                    }

                    Task.Run(() => EntityCache.Business.Accounting.UserAccBusiness.CurrentUser.SaveAsync(true, 10, ""));
                }
                catch (Exception ex)
                {
                    PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
                }

            }
            catch (Exception ex)
            {
                PacketParser.Entities.WebErrorLog.ErrorLogInstance.StartLog(ex);
            };
        }
    }
}
