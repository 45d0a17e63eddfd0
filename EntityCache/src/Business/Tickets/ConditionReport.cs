/*
 * Holds the filter choices for ticket reports: a report kind plus user and customer-group ids.
 */
using PacketParser.Entities;
using System;
using System.Collections.Generic;

namespace EntityCache.Business.Tickets
{
    public class ConditionReport
    {
        public enum ReportType : short
        {
            None = 0,
            RptTickets,
            RptEnterPerson,
            RptFollowUp
        }

        /// <summary>
        /// These lists start empty, so they are not null unless reassigned.
        /// </summary>
        public List<Guid> LstUsersId = new();
        public List<Guid> LstCustGroupsId = new();

    }
}
