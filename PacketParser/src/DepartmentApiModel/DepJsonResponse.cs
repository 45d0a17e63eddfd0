/*
 * Pairs a result flag with a message list that starts empty, so callers can append at once.
 */
using System.Collections.Generic;

namespace PacketParser.DepartmentApiModel
{
	 public class DepJsonResponse
	{
		public bool Result { get; set; }
		public List<string> Message { get; set; } = new List<string>();
	}
}
