/*
 * Holds a script record with its scheduling and execution fields; the three text properties store
 * the FixString result of each assigned value, and the rest are plain storage.
 */
using System;
using PacketParser;
using PacketParser.Entities;


namespace EntityCache.Business
{
    public class ScriptBusiness : Serializable<ScriptBusiness>, IScript, IHasGuid

    {

        #region Default

        public Guid Guid{ get; set; }
        public DateTime Modified{ get; set; }
        public DateTime DateM{ get; set; }
        public int ExecSt{ get; set; }
        public DateTime? ExecTime{ get; set; }
        public DateTime NextTime{ get; set; }
        public bool Status{ get; set; }

        #endregion

        /// <summary>
        /// Assigning through the properties below stores the FixString form of the value in these
        /// fields.
        /// </summary>
        private string _description;
        private string _ExecDesc;
        private string _Script;

        #region Property setter

        public string Description
        {
            get { return _description; }
            set { _description = value.FixString(); }
        }

        public string ExecDesc
        {
            get { return _ExecDesc; }
            set { _ExecDesc = value.FixString(); }
        }

        public string Script
        {
            get { return _Script; }
            set { _Script = value.FixString(); }
        }

        #endregion
    }
}
