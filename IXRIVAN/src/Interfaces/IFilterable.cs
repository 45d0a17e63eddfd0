/*
 * Marks a type that hands out its IFilter through a read-only property.
 */
namespace IXRIVAN.Interfaces
{
    public interface IFilterable<T>
    {
        IFilter<T> Filter { get;}
    }
}
