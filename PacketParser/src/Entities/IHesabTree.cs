/*
 * One node of the Hesab tree that extends IHasGuid. It holds Kol, Moein and Tafsil codes, guids
 * and names, a parent guid and parent name, HesabType, Mahiat and several flags.
 */
using System;


namespace PacketParser.Entities
{
    public interface IHesabTree : IHasGuid
    {
        decimal Account { get; set; }
        string CodeKol { get; set; }
        string CodeMoein { get; set; }
        string CodeTafsil { get; set; }
        Guid GroupGuid { get; set; }
        Guid KolGuid { get; set; }
        string KolName { get; set; }
        HesabType HType { get; set; }
        ENMahiat Mahiat { get; set; }
        Guid MoeinGuid { get; set; }
        string MoeinName { get; set; }
        string Name { get; set; }
        string ParentName { get; set; }
        bool Status { get; set; }
        Guid TafsilGuid { get; set; }
        short TafsilLevel { get; set; }
        bool Tedadi { get; set; }
        bool Special { get; set; }
        Guid VisitorGuid { get; set; }
        /// <summary>
        /// ParentGuid links a node to its parent, while ParentName is a separate settable string
        /// that can fall out of step with it.
        /// </summary>
        Guid ParentGuid { get; set; }
        string Description { get; set; }
        DateTime DateM { get; set; }
        bool Peygiri { get; set; }
        /// <summary>
        /// A property named System can shadow the System namespace inside an implementing class, so
        /// references there may need global::System.
        /// </summary>
        bool System { get; set; }
    }
}
