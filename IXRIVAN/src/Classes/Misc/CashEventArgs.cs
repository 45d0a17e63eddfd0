using System;
using EntityCache.Business;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Carries a saved cash item of a receipt or of a payment (only one of the two is set), and
    /// whether it replaces the item at AdapterPositionToEdit.
    /// </summary>
    public class CashEventArgs : EventArgs
    {
        public ReceptionNaghdBusiness CashReception { get; set; }
        public PardakhtNaghdBusiness CashPayment { get; set; }
        public bool WasEditing { get; set; }
        public int AdapterPositionToEdit { get; set; }

        public CashEventArgs(ReceptionNaghdBusiness reception, bool wasEditing, int adapterPositionToEdit)
        {
            CashReception = reception;
            WasEditing = wasEditing;
            AdapterPositionToEdit = adapterPositionToEdit;
        }

        public CashEventArgs(PardakhtNaghdBusiness payment, bool wasEditing, int adapterPositionToEdit)
        {
            CashPayment = payment;
            WasEditing = wasEditing;
            AdapterPositionToEdit = adapterPositionToEdit;
        }
    }
}
