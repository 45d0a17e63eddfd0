/*
 * Binder that carries a LocationService reference for clients binding to it.
 */
namespace IXRIVAN.Services
{
    class LocalBinder : Android.OS.Binder
    {
        public LocationService Service { get; }

        public LocalBinder(LocationService service)
        {
            Service = service;
        }
    }
    
}
