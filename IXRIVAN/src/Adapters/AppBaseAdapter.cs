using System;
using System.Collections.Generic;
using System.Linq;
using AndroidX.AppCompat.App;
using AndroidX.RecyclerView.Widget;
using IXRIVAN.Interfaces;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Adapters
{
    /// <summary>
    /// Base of the customer and product lists: items is what the list shows, OrginItems the whole
    /// unfiltered list that the Filter searches and restores.
    /// </summary>
    public abstract class AppBaseAdapter<T> : RecyclerView.Adapter, ICustomAdapter<T>, IFilterable<T> where T : class, new()
    {
        protected internal List<T> items;
        protected internal AppCompatActivity context;
        protected internal RecyclerView recycler;

        public List<T> OrginItems { get; set; }

        public abstract IFilter<T> Filter { get; }

        protected AppBaseAdapter(AppCompatActivity context, RecyclerView recycler, IEnumerable<T> items)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    this.context = context;
                    this.recycler = recycler;
                    this.items = items?.ToList() ?? new List<T>();
                    OrginItems = this.items.ToList();
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }

        /// <summary>
        /// Appends a batch to both the shown and the unfiltered list and redraws on the UI thread.
        /// </summary>
        public virtual void AddToItems(List<T> item)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    if (item == null)
                        return;
                    items.AddRange(item);
                    OrginItems.AddRange(item);
                    context.RunOnUiThread(NotifyDataSetChanged);
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }
    }
}
