/*
 * Declares a contract over IHasGuid for a numbered header with a user link, dates, text and names.
 */
using System;

namespace PacketParser.Entities.Interfaces.Accounting
{
public interface IDepEnteghal : IHasGuid
{
Guid Guid { get; set; }
Guid UserGuid { get; set; }
int No { get; set; }
string Description { get; set; }
DateTime DateM { get; set; }
/// <summary>
/// DateSh is get-only here, so implementers supply it and callers cannot assign it through this
/// interface.
/// </summary>
string DateSh { get; }
DateTime ModifiedM { get; set; }
string MashinNo { get; set; }
string GirandeName { get; set; }
string RanandehName { get; set; }
}
}
