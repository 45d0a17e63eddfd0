using System;
using EntityCache.Business;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Carries a saved havale item of a receipt or of a payment (only one of the two is set), and
    /// whether it replaces the item at AdapterPositionToEdit.
    /// </summary>
    public class HavaleEventArgs : EventArgs
    {
        public ReceptionHavaleBusiness HavaleReception { get; set; }
        public PardakhtBankBusiness HavalePayment { get; set; }
        public bool WasEditing { get; set; }
        public int AdapterPositionToEdit { get; set; }

        public HavaleEventArgs(ReceptionHavaleBusiness reception, bool wasEditing, int adapterPositionToEdit)
        {
            HavaleReception = reception;
            WasEditing = wasEditing;
            AdapterPositionToEdit = adapterPositionToEdit;
        }

        public HavaleEventArgs(PardakhtBankBusiness payment, bool wasEditing, int adapterPositionToEdit)
        {
            HavalePayment = payment;
            WasEditing = wasEditing;
            AdapterPositionToEdit = adapterPositionToEdit;
        }
    }
}
