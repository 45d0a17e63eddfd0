/*
 * Routes each map click to one of three events by its click type (single, long or double), passing
 * the clicked position. Any other click type raises no event. The base listener still receives
 * every click after the event.
 */
using Org.Welvoza.UI;
using System;

namespace IXRIVAN.Classes.Misc
{
    class MapListener : MapEventListener
    {
        public event EventHandler<Org.Welvoza.Core.LngLat> MapClicked;
        public event EventHandler<Org.Welvoza.Core.LngLat> MapLongClicked;
        public event EventHandler<Org.Welvoza.Core.LngLat> MapDoubleClicked;
        public override void OnMapClicked(ClickData mapClickInfo)
        {
            if (mapClickInfo.ClickType == ClickType.ClickTypeSingle)
            {
                MapClicked?.Invoke(this, mapClickInfo.ClickPos);
            }
            else if (mapClickInfo.ClickType == ClickType.ClickTypeLong)
            {
                MapLongClicked?.Invoke(this, mapClickInfo.ClickPos);
            }
            else if (mapClickInfo.ClickType == ClickType.ClickTypeDouble)
            {
                MapDoubleClicked?.Invoke(this, mapClickInfo.ClickPos);
            }
            base.OnMapClicked(mapClickInfo);
        }
    }
}
