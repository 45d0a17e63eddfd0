// Stand-in for the map engine's layer lists: the map's layers and the vector elements of a vector
// element layer are kept as plain lists.
using System;
using System.Collections.Generic;
using Android.Runtime;
using Org.Welvoza.Layers;
using Org.Welvoza.Vectorelements;

namespace Org.Welvoza.UI
{
    class MapLayers : Org.Welvoza.Components.Layers
    {
        public readonly List<Layer> All = new List<Layer>();

        public MapLayers() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }

        public override void Add(Layer layer) => All.Add(layer);

        public override void Insert(int index, Layer layer) => All.Insert(index, layer);

        public override bool Remove(Layer layer) => All.Remove(layer);
    }
}

namespace Org.Welvoza.Services
{
    /// <summary>A tile layer (base map or traffic); there are no tiles here.</summary>
    class TileLayer : Layer
    {
        public readonly string Kind;

        public TileLayer(string kind) : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
            Kind = kind;
        }
    }

    class ElementLayer : VectorElementLayer
    {
        public readonly List<Element> Elements = new List<Element>();

        public ElementLayer() : base(IntPtr.Zero, JniHandleOwnership.DoNotTransfer)
        {
        }

        public override void Add(Element element) => Elements.Add(element);

        public override bool Remove(Element element) => Elements.Remove(element);

        public override void Clear() => Elements.Clear();
    }
}
