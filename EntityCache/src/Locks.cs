/*
 * Holds process-wide SemaphoreSlim gates for callers to await when serialising database,
 * file-sync, ticket and order-save work, and exposes one shared Locks instance through
 * LocksInstance.
 */
using PacketParser.Assistance;
using System.Threading;

namespace EntityCache
{
    internal class Locks : BaseLocks
    {
        public static Locks LocksInstance
        {
            get
            {
                return NestedLocks.Instance;
            }
        }

        public Locks()
        {

        }

        #region Semaphores

        /// <summary>
        /// Each gate starts with count 1 and maximum 1, so it admits one holder at a time, and
        /// releasing it more often than it was acquired throws SemaphoreFullException.
        /// </summary>
        public static SemaphoreSlim DbSemaphore { get; private set; } = new SemaphoreSlim(1, 1);
        public static SemaphoreSlim DbReadSemaphore { get; private set; } = new SemaphoreSlim(1, 1);
        public static SemaphoreSlim DbReadUserInfoSemaphore { get; private set; } = new SemaphoreSlim(1, 1);
        public static SemaphoreSlim FileSyncSemaphore { get; private set; } = new SemaphoreSlim(1, 1);
        public static SemaphoreSlim TicketSemaphore { get; private set; } = new SemaphoreSlim(1, 1);
        public static SemaphoreSlim OrderSaveSemaphore { get; private set; } = new SemaphoreSlim(1, 1);

        #endregion

        /// <summary>
        /// The nested class's static constructor runs on first access to LocksInstance, so the
        /// instance is created once, lazily, under the runtime's type-initialisation lock.
        /// </summary>
        private class NestedLocks
        {
            internal static readonly Locks Instance;

            static NestedLocks()
            {
                Instance = new Locks();
            }
        }
    }
}
