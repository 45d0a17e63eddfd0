/*
 * Describes a product group with codes, display texts, a picture and technical information;
 * ParentGuid points to a parent group and Level is a settable int.
 */
using PacketParser.Settings.Accounting;
using System;

namespace PacketParser.Entities
{
    public interface IPrdGroup : IHasGuid
    {
        long Code { get; set; }        
        string Description { get; set; }        
        long FullCode { get; set; }
        string HtmlFull { get; set; }
        string HtmlQuick { get; set; }
        string Name { get; set; }
        string Pic { get; set; }
        bool Special { get; set; }
        bool Status { get; set; }
        string TechInfoData { get; set; }
        Guid ParentGuid { get; set; }
        /// <summary>
        /// TechInfo has only a getter, whereas the string TechInfoData above can be set through
        /// this interface.
        /// </summary>
        PrdGroupTechnicalInformations TechInfo { get;  } 
        int Level { get;   set; }
    }
}
