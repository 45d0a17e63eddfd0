using Android.Runtime;

namespace Org.Welvoza.Geometry {
	public partial class PolygonGeom {
	}
}
