using System;
using Org.Welvoza.UI;

namespace IXRIVAN.Classes.Misc
{
    /// <summary>
    /// Raises Moved whenever the map is panned, zoomed or rotated.
    /// </summary>
    class CustomerMapEventListener : MapEventListener
    {
        public event EventHandler Moved;

        public override void OnMapMoved()
        {
            Moved?.Invoke(this, EventArgs.Empty);
            base.OnMapMoved();
        }
    }
}
