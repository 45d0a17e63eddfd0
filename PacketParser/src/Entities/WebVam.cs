/*
 * Holds one record's values as plain settable properties, with no logic, validation or shared
 * state, and implements IVam and IHasGuid so other code can handle it through those interfaces.
 */
using System;
using PacketParser.Entities.Interfaces.Accounting.Aghsat;

namespace PacketParser.Entities
{
    public class WebVam : IVam, IHasGuid
    {
        public Guid Guid
        {
            get;set;
        }

        public DateTime Modified
        {
            get;set;
        }

        public int Id2
        {
            get;set;
        }

        /// <summary>
        /// DateSh holds text and DateM holds a DateTime; they are set independently and nothing
        /// here keeps them in agreement, so code that writes one should update the other.
        /// </summary>
        public string DateSh
        {
            get;set;
        }

        /// <summary>
        /// Zarib is a float and so carries binary rounding, unlike Sum, which is a decimal.
        /// </summary>
        public float Zarib
        {
            get;set;
        }

        public string Description
        {
            get;set;
        }

        public DateTime DateM
        {
            get;set;
        }

        public Guid PardakhtGuid
        {
            get;set;
        }

        public Guid HGuid_Vam
        {
            get;set;
        }

        public Guid HGuid_Seporde
        {
            get;set;
        }

        public Guid MoeinGuid
        {
            get;set;
        }

        public bool ST
        {
            get;set;
        }

        public Guid AghsatGuid
        {
            get;set;
        }

        public decimal Sum
        {
            get;set;
        }

        /// <summary>
        /// The guarantor slots are four fixed, separate properties rather than a collection.
        /// </summary>
        public Guid ZamenGuid1
        {
            get;set;
        }

        public Guid ZamenGuid2
        {
            get;set;
        }

        public Guid ZamenGuid3
        {
            get;set;
        }

        public Guid ZamenGuid4
        {
            get;set;
        }

        /// <summary>
        /// Nothing enforces an order between Date1 and Date2, and any DateTime property that is
        /// never set holds DateTime.MinValue.
        /// </summary>
        public DateTime Date1
        {
            get;set;
        }

        public DateTime Date2
        {
            get;set;
        }
    }
}
