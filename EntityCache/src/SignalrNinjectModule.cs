/*
 * Binds IConnection to SignalRCoreConnection in transient scope, so each resolution creates a new
 * connection object.
 */
using Ninject.Modules;
using PacketParser.Connection.LowLevel;
using SignalRCoreConnectionCore;

namespace EntityCache
{
    public class SignalrNinjectModule : NinjectModule
    {
        public override void Load()
        {
            Bind<IConnection>().To<SignalRCoreConnection>().InTransientScope();
        }
    }
}
