// Stand-in for the POS terminal SDK's entry point (NeptuneLite): hands out the terminal's device
// library (IDAL) for an application context.
using Android.Content;
using Com.Jalrera.Dal;

namespace Com.Jalrera.Neptunelite.Api
{
    public class NeptuneLiteUser
    {
        public static NeptuneLiteUser Instance { get; } = new NeptuneLiteUser();

        TerminalDal dal;

        NeptuneLiteUser()
        {
        }

        /// <summary>
        /// One device library per process, bound to the first context asked for.
        /// </summary>
        public IDAL GetDal(Context context)
        {
            lock (this)
                return dal ??= new TerminalDal(context);
        }
    }
}
