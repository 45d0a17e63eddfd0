/*
 * Holds an order's type, detail and referenced Guids, shape info, and its list of WebAbad entries.
 */
using PacketParser.Entities.Interfaces;
using System.Collections.Generic;
using System.Linq;

namespace PacketParser.Entities
{
	public class WebOrderAbad : IOrderAbad
	{
		public Document OrderType { get; set; }
		public System.Guid DetailGuid { get; set; }
		public System.Guid RefrencedGuid { get; set; }
		public ShapeInfo ShapeInfo { get; set; }
		private List<WebAbad> _detList;
		public List<WebAbad> ListAbad
		{
			// Each read drops null entries, turns a null list into an empty one and stores that
			// new list, so callers never see null.
			get {return _detList = _detList?.Where(p => p != null)?.ToList()??new List<WebAbad>();}
			set {_detList = value;}
		}
		public System.Guid Guid { get; set; }
		public System.DateTime Modified { get; set; }
	}
}
