/*
 * Plain data record with ids, guids, flags and contact text, plus one derived FullName, for its
 * ICusCompact and IHasGuid contracts.
 */
using System;

namespace PacketParser.Entities
{
    public class WebCusCompact : ICusCompact, IHasGuid
    {

        public Int16 IdGroup { get; set; }

        public Int32 VisitorId { get; set; }

        public Int16 Title { get; set; }

        public String Name { get; set; }

        public String Family { get; set; }

        public Boolean Status { get; set; }

        public String Code { get; set; }

        public Decimal Account { get; set; }

        public Boolean Special { get; set; }

        public String PicFace { get; set; }

        public String PicSign { get; set; }

        public Int32 TafsilId { get; set; }

        public Guid Guid { get; set; }

        public DateTime Modified { get; set; }

        public Int32 Id { get; set; }

        public Guid GroupGuid { get; set; }

        public Guid VisitorGuid { get; set; }

        public Guid TafsilGuid { get; set; }

		public Guid TitleGuid { get; set; }

		public Boolean IsBazaryab { get; set; }

		public Boolean IsSupervisor { get; set; }

		public Boolean IsEtebari { get; set; }

		public String Tell1 { get; set; }

        /// <summary>
        /// FullName is built on every read as Name, a space, then Family; the setter discards its
        /// value. With Name "Sam" and Family null the result is "Sam ", since null concatenates as
        /// empty.
        /// </summary>
        public String FullName { get => this.Name + " " + this.Family; set { } }

    }
}
