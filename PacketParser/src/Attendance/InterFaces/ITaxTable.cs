/*
 * Contract for one tax table row: a Year, start and end dates held both as DateTime and as string,
 * a FromPrice to ToPrice band, a TaxPercentage and an InitialValue.
 */
using System;
using PacketParser.Entities;

namespace PacketParser.Attendance.InterFaces
{
    public interface ITaxTable : IHasGuid
    {
        short Year { get; set; }
        string Description { get; set; }
        DateTime StartDateM { get; set; }
        string StartDateSh { get; set; }
        DateTime EndDateM { get; set; }
        string EndDateSh { get; set; }
        decimal FromPrice { get; set; }
        decimal ToPrice { get; set; }
        decimal TaxPercentage { get; set; }
        decimal InitialValue { get; set; }


    }
}
