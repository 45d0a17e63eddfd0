/*
 * Holds one process-wide, settable Ninject kernel for resolving dependencies.
 */
using EntityCache.Download;
using Ninject;

namespace EntityCache
{
    public static class DI
    {
        public static StandardKernel Kernel { get; set; }
    }
}
