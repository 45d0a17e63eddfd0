/*
 * Contract for a person record in attendance, covering ids for group and title, names, contact
 * details, dates, codes and enrollment data. Most members are settable. The DateSh* strings,
 * GroupName, DefPersonNo and DefDeviceNo have only getters, so implementers supply them
 * themselves.
 */
using System;

namespace PacketParser.Attendance.InterFaces
{
    // ReSharper disable once InconsistentNaming
    // ReSharper disable once InconsistentNaming
    public interface IPerson
    {
        bool Checked { get; set; }

        int Id { get; set; }

        short GroupId { get; set; }


        short TitleId { get; set; }

        string FullCode { get; set; }

        short Type { get; set; }

        string Name { get; set; }

        string Family { get; set; }

        string FullName { get; set; }

        string FatherName { get; set; }


        /// <summary>
        /// Each DateM* DateTime is paired with a get-only DateSh* string, so callers can write only
        /// the DateTime side.
        /// </summary>
        DateTime DateMStartWork { get; set; }

        string DateShStartWork { get; }

        DateTime DateMBirthday { get; set; }

        string DateShBirthday { get; }

        string CodeMeli { get; set; }

        long CodeTafsil { get; set; }

        string ZipCode { get; set; }


        string Mob1 { get; set; }

        string Mob2 { get; set; }
        string Tel1 { get; set; }

       
        string Tel2 { get; set; }

        string Address { get; set; }

        bool St { get; set; }

        Guid Guid { get; set; }

        int Hid { get; set; }

        short HType { get; set; }

        string PicPath { get; set; }

        string Description { get; set; }

        string SodorSh { get; set; }

        string NoBimeh { get; set; }

        long CodeMoein { get; set; }

        string MTavalod { get; set; }


        DateTime DateMFinishW { get; set; }

        string DateShFinishW { get; }

        short EisarId { get; set; }

        string Shsh { get; set; }
        string SerialSh { get; set; }
        short Jensiat { get; set; }
        string MadrakTahsili { get; set; }

        string GroupName { get; }
        /// <summary>
        /// Check is separate from Checked; the interface does not tie the two together.
        /// </summary>
        bool Check { get; set; }

        string StrEnrollDatas { get; set; }
        int DefPersonNo { get; }
        int DefDeviceNo { get; }
    }
}
