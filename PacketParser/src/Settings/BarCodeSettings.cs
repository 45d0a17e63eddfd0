/*
 * Stores two barcode lists and three flags, each exposed under a long name and a one-letter alias
 * that share the same field.
 */
using PacketParser.Settings.Accounting;
using PacketParser.Entities;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;

namespace PacketParser.Settings
{
    public class BarCodeSettings
    {

        private List<TotalBarcodes> totalBarcodes;
        private List<OffLineBarCodes> offLineBarcodes;

        /// <summary>
        /// The getters hand out a ToList copy, so adding or removing items on the result leaves the
        /// field unchanged, though the items themselves are shared. A null field yields null, and
        /// the setters keep the caller's list reference as it is.
        /// </summary>
        public List<TotalBarcodes> TotalBarcodes { get => totalBarcodes?.ToList(); set => totalBarcodes = value; }
        public List<TotalBarcodes> A { get => totalBarcodes?.ToList(); set => totalBarcodes = value; }

        public List<OffLineBarCodes> OffLineBarcodes { get => offLineBarcodes?.ToList(); set => offLineBarcodes = value; }
        public List<OffLineBarCodes> B { get => offLineBarcodes?.ToList(); set => offLineBarcodes = value; }

        public bool BarcodeEnableNEW { get; set; }
        public bool C { get => BarcodeEnableNEW; set => BarcodeEnableNEW = value; }

        public bool BarcodeAlarmIfNotDefined { get; set; }
        public bool D { get => BarcodeAlarmIfNotDefined; set => BarcodeAlarmIfNotDefined = value; }

        /// <summary>
        /// Only this flag starts true; BarcodeEnableNEW and BarcodeAlarmIfNotDefined start false.
        /// </summary>
        [DefaultValue(true)]
        public bool BarcodeAlarmIfWithOutPrice { get; set; } = true;
        [DefaultValue(true)]
        public bool E { get => BarcodeAlarmIfWithOutPrice; set => BarcodeAlarmIfWithOutPrice = value; }
    }
}
