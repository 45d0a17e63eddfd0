/*
 * An Android activity that builds a new ticket from a form and saves it together with its first
 * detail entry. OnCreate loads the layout, Initialize binds the views, and PopulateAsync fills the
 * destination and section spinners and then attaches the handlers. Picking a destination clears
 * any chosen customer and shows a colleague spinner, a customer picker button, or neither. The
 * picker dialog reports its choice through SetEntity. On confirm, the form is checked, a
 * TicketBusiness is saved, then a TicketDetBusiness tied to its Guid, and on success the ticket
 * Guid goes back to the caller under "SelectedGuid".
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Threading.Tasks;
using Android.App;
using Android.Content;
using Android.OS;
using Android.Runtime;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.AppCompat.Widget;
using EntityCache.Business;
using EntityCache.Business.Tickets;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using TicketLib.Classes;
using TicketLib.Fragments;
using PacketParser;

namespace TicketLib.Activities
{
    [Activity(Label = "TicketAddActivity", Theme = "@style/AppTheme")]
    public class TicketAddActivity : AppCompatActivity, IEntityPickable
    {
        /// <summary>
        /// Destination choice; the targetType property turns its position into a target.
        /// </summary>
        AppCompatSpinner destinationSpinner;
        AppCompatSpinner sectionSpinner;
        AppCompatSpinner targetSpinner;
        PersianEditText titleEditText;
        PersianTextView sectionLbl;
        PersianTextView targetbl;
        PersianEditText descriptionEditText;
        ImageView doneImageView;
        ImageView cancelImageView;
        PersianButton customerButton;
        /// <summary>
        /// Parts loaded in PopulateAsync; the section spinner lists their names in the same order,
        /// so its position indexes this list when the ticket is saved.
        /// </summary>
        List<TicketPartBusiness> sectionSpinnerValue;
        /// <summary>
        /// Customer chosen in the picker dialog; Guid.Empty means none has been chosen, and every
        /// destination change resets it to that.
        /// </summary>
        Guid customerGuid = Guid.Empty;
        /// <summary>
        /// Maps the destination spinner position to a target. It returns None for no selection, for
        /// any position without a mapping, and when reading the spinner throws.
        /// </summary>
        public TicketTargetEnum targetType
        {
            get
            {
                try
                {
                    if (destinationSpinner.SelectedItemPosition < 0)
                        return TicketTargetEnum.None;
                    if (destinationSpinner.SelectedItemPosition == 0)
                        return TicketTargetEnum.User;
                    // Trace: with the four-entry list, position 2 yields UserAccounting and
                    // position 3 yields Customer; with the two-entry list only positions 0 and 1
                    // can be selected, giving User or UserAccounting.
                    if (destinationSpinner.SelectedItemPosition == 1)
                        return TicketTargetEnum.UserAccounting;
                    // Position 2 exists only when the cache source is UserAccounting, and it maps
                    // to the same target as position 1, so both show the colleague spinner.
                    if (destinationSpinner.SelectedItemPosition == 2)
                        return TicketTargetEnum.UserAccounting;
                    if (destinationSpinner.SelectedItemPosition == 3)
                        return TicketTargetEnum.Customer;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
                
                return TicketTargetEnum.None;
            }
        }
        /// <summary>
        /// Initialize must run before PopulateAsync because it assigns the view fields that
        /// PopulateAsync uses; being async void, exceptions are caught and logged here rather than
        /// returned to a caller.
        /// </summary>
        protected async override void OnCreate(Bundle savedInstanceState)
        {
            try
            {
                base.OnCreate(savedInstanceState);
                SetContentView(Resource.Layout.ActivityTicketAdd);
                Initialize();
                await PopulateAsync();
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        private async Task PopulateAsync()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // The first destination entry is the company title from settings, with a fixed
                // label used when the title is null or empty.
                string title = LocalSettingBusiness.Settings.CompanyInfo.CompanyTitle;
                var source = new List<string> { string.IsNullOrEmpty(title) ? "مرکز دپارتمان" : title
                , "آلفا سیستم" };

                // The two extra destinations are offered only for a UserAccounting source, giving
                // four entries; any other source gets two.
                if(TicketLibCache.Cache.Source == ENSource.UserAccounting)
                    source.AddRange(new string[] { "همکار" , "مشتری" }); 
                destinationSpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item, source); 
                // The parts are awaited before the adapter is built, so sectionSpinnerValue and
                // the section spinner hold the same items in the same order.
                sectionSpinnerValue = await TicketPartBusiness.GetAllAsync();
                sectionSpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item, sectionSpinnerValue.Select(s => s.Name).ToList());
                destinationSpinner.SetSelection(0);

                // Each handler is removed before it is added, so running this setup again does not
                // subscribe it twice.
                destinationSpinner.ItemSelected -= DestinationSpinner_ItemSelected;
                destinationSpinner.ItemSelected += DestinationSpinner_ItemSelected;
                customerButton.Click -= CustomerButton_Click;
                customerButton.Click += CustomerButton_Click;

                cancelImageView.Click -= CancelImageView_Click;
                cancelImageView.Click += CancelImageView_Click;
                doneImageView.Click -= DoneImageView_ClickAsync;
                doneImageView.Click += DoneImageView_ClickAsync;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        private void CustomerButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The dialog returns its choice through SetEntity, which this activity provides as
                // an IEntityPickable.
                PickEntityDialogFragment pickEntity = PickEntityDialogFragment.NewInstance
                    (PickType.Customer, Document.Ticket);
                pickEntity.Show(SupportFragmentManager, "customerSelectionTicket");

            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        private void DestinationSpinner_Click(object sender, EventArgs e)
        {
            Toast.MakeText(this, "ok", Android.Widget.ToastLength.Long).Show();
        }
        private async void DestinationSpinner_ItemSelected(object sender, AdapterView.ItemSelectedEventArgs e)
        {
            try
            {
                // Any earlier customer choice is dropped whenever the destination changes, so a
                // customer picked under a previous selection is not sent.
                customerGuid = Guid.Empty;
                if (targetType == TicketTargetEnum.User)
                {
                    targetbl.Visibility = ViewStates.Gone;
                    targetSpinner.Visibility = ViewStates.Gone;
                    customerButton.Visibility = ViewStates.Gone;
                }
                else if (targetType == TicketTargetEnum.UserAccounting)
                {
                    // The colleague list comes from the current user's UserAccCompacts; the
                    // spinner position later indexes this same list when Destination is set.
                    List<string> source = UserInformationBusiness.Get()
                        .UserAccCompacts.Select(s => s.Username).ToList();
                    targetbl.Visibility = ViewStates.Visible;
                    targetbl.Text = "همکار:";
                    targetSpinner.Visibility = ViewStates.Visible;
                    customerButton.Visibility = ViewStates.Gone;
                    targetSpinner.Adapter = new ArrayAdapter<string>(this, Resource.Layout.spinner_item
                   , source);
                }
                else if (targetType == TicketTargetEnum.Customer)
                {
                    targetbl.Visibility = ViewStates.Visible;
                    targetbl.Text = "مشتری:";
                    // For a customer destination the colleague spinner is hidden and the button
                    // opens the picker; its text goes back to the prompt until SetEntity shows the
                    // chosen customer's name.
                    targetSpinner.Visibility = ViewStates.Gone;
                    customerButton.Visibility = ViewStates.Visible;
                    customerButton.Text = "انتخاب مشتری";

                }

            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        private async void DoneImageView_ClickAsync(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Each check below shows a toast and returns before anything is saved or any
                // dialog is shown.
                if (destinationSpinner.SelectedItemPosition < 0 
                    || destinationSpinner.SelectedItemPosition > destinationSpinner.Count)
                {
                    Toast.MakeText(this, "لطفا مقصد را انتخاب نمایید", ToastLength.Long).Show();
                    return;
                }
                if (sectionSpinner.SelectedItemPosition < 0 
                    || sectionSpinner.SelectedItemPosition > sectionSpinner.Count)
                {
                    Toast.MakeText(this, "لطفا بخش را انتخاب نمایید", ToastLength.Long).Show();
                    return;
                }
                // A colleague destination needs a colleague selected, and a customer destination
                // needs customerGuid set by SetEntity.
                if (targetType == TicketTargetEnum.UserAccounting && targetSpinner.SelectedItemPosition < 0)
                {
                    Toast.MakeText(this, "لطفا همکار مورد نظر را انتخاب نمایید", ToastLength.Long).Show();
                    return;
                }
                if (targetType == TicketTargetEnum.Customer && customerGuid == Guid.Empty)
                {
                    Toast.MakeText(this, "لطفا مشتری مورد نظر را انتخاب نمایید", ToastLength.Long).Show();
                    return;
                }

                //Set ProgressBar
                ProgressDialog nDialog = new ProgressDialog(this);
                // The progress dialog can be cancelled, so the user can dismiss it while the saves
                // go on.
                nDialog.SetCancelable(true);
                nDialog.Show();

                // SourceType starts as UserAccounting and changes only when the cache source is
                // Customer.
                TicketBusiness ticketBusiness = new TicketBusiness
                {
                    SourceType = TicketTargetEnum.UserAccounting,
                    DestinationType = targetType
                };

                if (TicketLibCache.Cache.Source == ENSource.Customer)
                {
                    // Source is the user's Guid as a string, or the Guid.Empty string when there
                    // is no user; for any other cache source it stays unset.
                    ticketBusiness.Source = (UserInformationBusiness.Get()?.TafsilGuid ?? Guid.Empty).ToString();
                    ticketBusiness.SourceType = TicketTargetEnum.Customer;
                }
                else if(TicketLibCache.Cache.Source == ENSource.UserAccounting)
                    ticketBusiness.Source = (UserInformationBusiness.Get()?.UserAccountingGuid ?? Guid.Empty).ToString();

                ticketBusiness.Title = titleEditText.Text;
                ticketBusiness.Desc = descriptionEditText.Text;
                // Indexes the parts list by the section spinner position, which relies on the
                // order matching the adapter built in PopulateAsync.
                ticketBusiness.PartGuid = sectionSpinnerValue[sectionSpinner.SelectedItemPosition].Guid;
                ticketBusiness.TicketStatus = TicketStatusEnum.ToDo;
                // The User target keeps this single-space Destination, since neither branch below
                // replaces it.
                ticketBusiness.Destination = " ";
                if (targetType == TicketTargetEnum.UserAccounting)
                    ticketBusiness.Destination = UserInformationBusiness.Get().UserAccCompacts[targetSpinner.SelectedItemPosition].Guid.ToString();
                else if (targetType == TicketTargetEnum.Customer)
                    ticketBusiness.Destination = customerGuid.ToString();

                // The first detail entry copies the description and all four routing fields from
                // the ticket.
                TicketDetBusiness ticketDetBusiness = new TicketDetBusiness
                {
                    Desc = descriptionEditText.Text,
                    Source = ticketBusiness.Source,
                    InsertDate = DateTime.Now,
                    SourceType = ticketBusiness.SourceType,
                    Destination = ticketBusiness.Destination,
                    DestinationType = ticketBusiness.DestinationType

                };

                // The ticket is saved first because the detail save is passed ticketBusiness.Guid;
                // only the detail save's result decides between the error and success paths.
                await ticketBusiness.SaveAsync(true, TicketLibCache.Cache.Context, "", "",
                    60000, false, 10, "");
                var res = await ticketDetBusiness.SaveAsync(ticketBusiness.Guid, true, "", "",
                    60000
                    , false, 10, "");

                // On error, the dialog lists the errors in res and the activity stays open so the
                // form can be corrected.
                if (res.HasError)
                {
                    nDialog.Dismiss();
                    Fragments.ValidationErrorViewerDialogFragment.NewInstance(res)
                        .Show(SupportFragmentManager, "Error");
                    return;
                }
                else
                {
                    nDialog.Dismiss();
                    // On success the caller gets the ticket Guid as a string under "SelectedGuid"
                    // with Result.Ok, and the activity closes.
                    Intent returnIntent = new Intent();
                    returnIntent.PutExtra("SelectedGuid", ticketBusiness.Guid.ToString());
                    SetResult(Result.Ok, returnIntent);
                    Finish();
                    return;
                }


            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        /// <summary>
        /// Closes the activity without setting a result.
        /// </summary>
        private void CancelImageView_Click(object sender, EventArgs e)
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                
                Finish();

            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
        private void Initialize()
        {
            using PerfMonitor monitor = new PerfMonitor();
            try
            {
                // Each field is looked up by its layout id; the layout must already be set by
                // OnCreate, or these lookups find nothing.
                destinationSpinner = FindViewById<AppCompatSpinner>(Resource.Id.destinationTypeSpinner);
                sectionSpinner = FindViewById<AppCompatSpinner>(Resource.Id.sectionSpinner);
                targetSpinner = FindViewById<AppCompatSpinner>(Resource.Id.targetSpinner);
                titleEditText = FindViewById<PersianEditText>(Resource.Id.titleEditTxt);
                sectionLbl = FindViewById<PersianTextView>(Resource.Id.sectionLbl);
                customerButton = FindViewById<PersianButton>(Resource.Id.targetCustomer);
                targetbl = FindViewById<PersianTextView>(Resource.Id.targetLbl);
                descriptionEditText = FindViewById<PersianEditText>(Resource.Id.descriptionEditTxt);
                doneImageView = FindViewById<ImageView>(Resource.Id.done);
                cancelImageView = FindViewById<ImageView>(Resource.Id.cancel);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Callback from the customer picker: the Guid is stored even when no compact record is
        /// found, and only a found record updates the button with the customer's full name.
        /// </summary>
        public void SetEntity(Guid itemGuid)
        {
            try
            {
                customerGuid = itemGuid;
                CusCompactBusiness cusCompactBusiness = CusCompactBusiness.Get(itemGuid);
                if(cusCompactBusiness != null)
                    customerButton.Text = cusCompactBusiness.FullName;
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        /// <summary>
        /// Required by IEntityPickable; when the picker is cancelled, the form keeps its current
        /// state.
        /// </summary>
        public void Cancel()
        {

        }
    }
}
