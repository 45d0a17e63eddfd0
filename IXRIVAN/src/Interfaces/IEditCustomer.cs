/*
 * A single Reload hook that callers use to make an implementer refresh itself.
 */
namespace IXRIVAN.Interfaces
{
    interface IEditCustomer
    {
        void Reload();
    } 
}
