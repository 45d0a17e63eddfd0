using System;
using Android.Content;
using Android.Graphics;
using AndroidX.Core.Content;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser;

namespace IXRIVAN.Classes.Models
{
    /// <summary>
    /// One row of the product group drawer: the group, whether it is selected and the colours that
    /// follow from that. SelectedParentGuid is the group whose children are shown (Empty at the
    /// root).
    /// </summary>
    public class ProductGroupModel
    {
        public static Guid SelectedParentGuid { get; set; } = Guid.Empty;

        private readonly Context context;

        public PrdGroupBusiness GroupBusiness { get; set; }
        private bool isSelected;

        /// <summary>
        /// Selecting a group that has children makes it the opened parent.
        /// </summary>
        public bool IsSelected
        {
            get => isSelected;
            set
            {
                isSelected = value;
                if (value && GroupBusiness?.HasChildren() == true)
                    SelectedParentGuid = GroupBusiness.Guid;
            }
        }
        public int Position { get; set; }

        public Color TextColor => IsSelected ? Color.White : new Color(ContextCompat.GetColor(context, Resource.Color.textColor));
        public Color BackgroundColor => IsSelected ? new Color(ContextCompat.GetColor(context, Resource.Color.colorPrimary)) : Color.Transparent;

        public ProductGroupModel(PrdGroupBusiness groupBusiness, Context context)
        {
            using (var perfMonitor = new PerfMonitor())
            {
                try
                {
                    GroupBusiness = groupBusiness;
                    this.context = context;
                }
                catch (Exception ex)
                {
                    ex.StartLog();
                }
            }
        }
    }
}
