/*
 * Holds one error state, an optional icon index and the ids of the states allowed to follow it,
 * with one-letter properties forwarding to the named ones.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities
{
    [Serializable]
    public class WebErrorState
    {
        public short Id { get; set; }
        public string Name { get; set; }
        public string Description { get; set; }
        public bool Status { get; set; }
        public short? IconIndex { get; set; }

       

        /// <summary>
        /// Starts empty. NextStates and Z both return copies, so callers change it only by
        /// assigning a new list, and assigning null makes both getters return null.
        /// </summary>
        private List<short> listNextStates = new List<short>();

        public List<short> NextStates
        {
            get => listNextStates?.ToList();
            set => listNextStates = value;
        }

        public short I
        {
            get => Id;
            set => Id = value;
        }

        public string N
        {
            get => Name;
            set => Name = value;
        }

        public string D
        {
            get => Description;
            set => Description = value;
        }

        public bool S
        {
            get => Status;
            set => Status = value;
        }

        public short? X
        {
            get => IconIndex;
            set => IconIndex = value;
        }

        public List<short> Z
        {
            get => listNextStates?.ToList();
            set => listNextStates = value;
        }
    }
}
