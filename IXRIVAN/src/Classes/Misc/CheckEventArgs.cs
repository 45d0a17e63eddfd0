using System;
using EntityCache.Business;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Carries a saved check item of a receipt or of a payment (only one of the two is set), and
    /// whether it replaces the item at AdapterPositionToEdit.
    /// </summary>
    public class CheckEventArgs : EventArgs
    {
        public ReceptionCheckBusiness CheckReception { get; set; }
        public PardakhtCheckShBusiness CheckPayment { get; set; }
        public bool WasEditing { get; set; }
        public int AdapterPositionToEdit { get; set; }

        public CheckEventArgs(ReceptionCheckBusiness reception, bool wasEditing, int adapterPositionToEdit)
        {
            CheckReception = reception;
            WasEditing = wasEditing;
            AdapterPositionToEdit = adapterPositionToEdit;
        }

        public CheckEventArgs(PardakhtCheckShBusiness payment, bool wasEditing, int adapterPositionToEdit)
        {
            CheckPayment = payment;
            WasEditing = wasEditing;
            AdapterPositionToEdit = adapterPositionToEdit;
        }
    }
}
