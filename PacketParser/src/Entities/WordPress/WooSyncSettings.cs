/*
 * Defines per-field switches that choose which customer, product group and product fields a sync
 * may change, and gathers them under WooSyncSettings. Every switch starts true. A freshly built or
 * partly deserialized settings object therefore allows all changes until a flag is set false.
 */
using System.ComponentModel;

namespace PacketParser.Entities.WordPress
{
    /// <summary>
    /// Each flag pairs a true initializer with DefaultValue(true). Serializers honoring
    /// DefaultValue can then omit true flags, and a flag missing from the input still reads as
    /// true.
    /// </summary>
    public class WooSyncCustomerSettings
    {
        [DefaultValue(true)]
        public bool ChangeCode { get; set; } = true;
        
        [DefaultValue(true)]
        public bool ChangeName { get; set; } = true;
        
        [DefaultValue(true)]
        public bool ChangeFamily { get; set; } = true;
        
        [DefaultValue(true)]
        public bool ChangePicFace { get; set; } = true;
        
        [DefaultValue(true)]
        public bool ChangePicSign { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeDescription { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeUsername { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangePassword { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeEmail { get; set; } = true;
    }

    public class WooSyncProductGroupSettings
    {
        [DefaultValue(true)]
        public bool ChangeCode { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeName { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeParent { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangePicture { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeDescription { get; set; } = true;
    }

    /// <summary>
    /// Follows the same all-true pattern; the flags are plain switches and hold no logic of their
    /// own here.
    /// </summary>
    public class WooSyncProductSettings
    {
        [DefaultValue(true)]
        public bool ChangeCode { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeName { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeVahed { get; set; } = true;
        
        [DefaultValue(true)]
        public bool ChangeGroup { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeAmount { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangePrice { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeDiscount { get; set; } = true;
        
        [DefaultValue(true)]
        public bool ChangePicture { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeFullContent { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeQuickText { get; set; } = true;

        [DefaultValue(true)]
        public bool ChangeDescription { get; set; } = true;
    }

    /// <summary>
    /// Each section is created up front, so Product, ProductGroup and Customer are non-null on a
    /// new instance, with all their flags true.
    /// </summary>
    public class WooSyncSettings
    {
        public WooSyncProductSettings Product { get; set; } = new WooSyncProductSettings();
        public WooSyncProductGroupSettings ProductGroup { get; set; } = new WooSyncProductGroupSettings();
        public WooSyncCustomerSettings Customer { get; set; } = new WooSyncCustomerSettings();
    }
}
