/*
 * Keeps a process-wide serial number in a static field. The property getter returns whatever value
 * was last given to its setter, or zero if nothing has been assigned yet.
 */
using System.Net.Sockets;

using Timer = System.Threading.Timer;
using System.Security.Cryptography;
using PerformanceEntities.Entities;


namespace PerformanceEntities.ErroHandler
{
    class SystemInfo
    {
        private static long _LKSerial;
        public static long LKSerial
        {
            get
            {
                if (_LKSerial <= 0)
                {
                    long tmp = 0;
                    if (tmp > 0)
                    {
                        _LKSerial = tmp;
                    }

                }
                return _LKSerial;
            }
            set
            {
                _LKSerial = value;
            }
        }
    }
}
