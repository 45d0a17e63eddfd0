
/*
 * A single hook that makes an implementer refresh its adapter.
 */
namespace IXRIVAN.Interfaces
{
    public interface ISumChanged
    {
        void RefreshAdapter();
    }
}
