using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Android.App;
using Android.OS;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using EntityCache.Business.Tickets;
using IXRIVAN.ViewAux;
using PacketParser.Entities;
using TicketLib.Adapters;
using TicketLib.Classes;
using PacketParser;

namespace TicketLib.Activities
{
    /// <summary>
    /// The messages of one ticket (the "SelectedGuid" extra) as a chat, with a box to send a new
    /// message on the ticket. A new message goes between the ticket's own source and destination.
    /// </summary>
    [Activity(Label = "تیکت", Theme = "@style/AppTheme")]
    public class TicketDetActivity : AppCompatActivity
    {
        RecyclerView rcMessages;
        PersianEditText messageEditText;
        PersianButton send;
        TicketChatAdapter chatAdapter;
        TicketBusiness ticket;
        Guid ticketGuid;

        protected override async void OnCreate(Bundle savedInstanceState)
        {
            using var monitor = new PerfMonitor();
            try
            {
                base.OnCreate(savedInstanceState);
                Guid.TryParse(Intent.GetStringExtra("SelectedGuid"), out ticketGuid);

                SetContentView(Resource.Layout.ActivityTicketDet);
                rcMessages = FindViewById<RecyclerView>(Resource.Id.RcTicketChat);
                rcMessages.SetLayoutManager(new LinearLayoutManager(this));
                messageEditText = FindViewById<PersianEditText>(Resource.Id.messageEditTxt);
                send = FindViewById<PersianButton>(Resource.Id.send);
                send.Click += Send_Click;

                ticket = await TicketBusiness.GetAsync(ticketGuid);
                Title = ticket?.Title;
                chatAdapter = new TicketChatAdapter(this, await TicketDetBusiness.GetAllAsync(ticketGuid) ?? new List<TicketDetBusiness>());
                rcMessages.SetAdapter(chatAdapter);
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }

        private async void Send_Click(object sender, EventArgs e)
        {
            using var monitor = new PerfMonitor();
            try
            {
                if (ticket == null || string.IsNullOrWhiteSpace(messageEditText.Text))
                    return;

                var det = new TicketDetBusiness
                {
                    Desc = messageEditText.Text,
                    Source = ticket.Source,
                    InsertDate = DateTime.Now,
                    SourceType = ticket.SourceType,
                    Destination = ticket.Destination,
                    DestinationType = ticket.DestinationType
                };
                var res = await det.SaveAsync(ticket.Guid, true, "", "", 60000, false, 10, "");
                if (res.HasError)
                {
                    Fragments.ValidationErrorViewerDialogFragment.NewInstance(res).Show(SupportFragmentManager, "Error");
                    return;
                }
                messageEditText.Text = "";
                chatAdapter.UpdateItems(await TicketDetBusiness.GetAllAsync(ticket.Guid));
            }
            catch (Exception ex)
            {
                ex.StartLog();
            }
        }
    }
}
