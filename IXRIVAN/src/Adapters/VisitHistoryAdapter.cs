/*
 * Declares VisitHistoryAdapter as an empty class with no members or behavior.
 */
namespace IXRIVAN.Adapters
{
    class VisitHistoryAdapter
    {
    }
}
