/*
 * Holds one shared AutoMapper IMapper in a settable static property.
 */
using AutoMapper;

namespace TicketLib.Classes {
    public class Mappings {
        /// <summary>
        /// Null until some caller assigns it; the constructor never sets it.
        /// </summary>
        public static IMapper Default { get; set; }

        public Mappings() {

        }

    }


}
