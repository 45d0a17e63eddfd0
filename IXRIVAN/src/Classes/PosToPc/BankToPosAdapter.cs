using System;
using System.Linq;
using Android.Views;
using Android.Widget;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using PacketParser;
using PacketParser.Entities;

namespace IXRIVAN.Classes.PosToPc
{
    /// <summary>
    /// Lists the payment gateways for one bank; tapping one links the bank to it (or removes the
    /// link) and raises ItemChanged with the new link.
    /// </summary>
    public class BankToPosAdapter : RecyclerView.Adapter
    {
        public event Action<object, BankToPos> ItemChanged;

        private readonly AppCompatActivity context;
        private readonly RecyclerView recycler;
        private readonly Guid bankGuid;
        private readonly PaymentGetway[] items = (PaymentGetway[])System.Enum.GetValues(typeof(PaymentGetway));

        public BankToPosAdapter(AppCompatActivity context, RecyclerView recycler, Guid bankGuid)
        {
            this.context = context;
            this.recycler = recycler;
            this.bankGuid = bankGuid;
        }

        public override int ItemCount => items.Length;

        public override void OnBindViewHolder(RecyclerView.ViewHolder holder, int position)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    var text = (TextView)holder.ItemView;
                    text.Text = items[position].GetDisplay();
                    var current = BankToPos.Get(bankGuid);
                    text.SetBackgroundColor(current != null && current.Getway == items[position] ? Android.Graphics.Color.LightGray : Android.Graphics.Color.Transparent);
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        public override RecyclerView.ViewHolder OnCreateViewHolder(ViewGroup parent, int viewType)
        {
            var text = new TextView(parent.Context);
            text.Click += Item_Click;
            return new BankToPosViewHolder(text);
        }

        private void Item_Click(object sender, EventArgs e)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    int position = recycler.GetChildAdapterPosition((View)sender);
                    if (position < 0 || position >= items.Length)
                        return;
                    ItemChanged?.Invoke(this, BankToPos.Set(bankGuid, items[position]));
                }
                catch (Exception ex)
                {
                    WebErrorLog.ErrorLogInstance.StartLog(ex);
                }
            }
        }

        class BankToPosViewHolder : RecyclerView.ViewHolder
        {
            public BankToPosViewHolder(View itemView) : base(itemView)
            {
            }
        }
    }
}
