using System;
using System.Collections.Generic;
using EntityCache.Business;
using PacketParser.Entities;
using PacketParser.Mapping;

namespace EntityCache.Mapping.BusinessMappers
{
    /// <summary>
    /// Three-way mapper for scheduled-script records. The ten copied fields are identical across
    /// all directions and must stay in step.
    /// </summary>
    public class ScriptMapper :
      IItemMapper <ScriptBusiness , WebScript> ,
      IItemMapper <ScriptBusiness , ScriptBusiness> ,
      IItemMapper <WebScript , ScriptBusiness>
    {

        /// <summary>
        /// Single shared instance with no per-call state kept between calls.
        /// </summary>
        public static ScriptMapper Instance { get; private set; } = new ScriptMapper();

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public WebScript Map(ScriptBusiness source, WebScript destination = null)
        {
            // Exceptions are logged and not rethrown, so the returned object can be half copied.
            try
            {
                // A null source yields null, whatever destination was supplied.
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // When a destination is given, its fields are overwritten in place rather than a
                // new object being built.
                destination = destination ?? new WebScript();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.DateM = source.DateM;

                destination.Description = source.Description;

                destination.ExecDesc = source.ExecDesc;

                destination.ExecSt = source.ExecSt;

                destination.ExecTime = source.ExecTime;

                destination.NextTime = source.NextTime;

                // The script body is handed over as the same reference, not duplicated.
                destination.Script = source.Script;

                destination.Status = source.Status;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<WebScript> MapList(IEnumerable<ScriptBusiness> source, List<WebScript> destination = null)
        {
            // Per-item mapping is delegated to the shared utility, with this instance as the item
            // mapper.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public ScriptBusiness Map(ScriptBusiness source, ScriptBusiness destination = null)
        {
            // Business-to-business copy of a script record. It uses the same field list and the
            // same error handling as the web mappings.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                // A new business object is created only when the caller supplied none.
                destination = destination ?? new ScriptBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.DateM = source.DateM;

                destination.Description = source.Description;

                destination.ExecDesc = source.ExecDesc;

                destination.ExecSt = source.ExecSt;

                destination.ExecTime = source.ExecTime;

                destination.NextTime = source.NextTime;

                destination.Script = source.Script;

                destination.Status = source.Status;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<ScriptBusiness> MapList(IEnumerable<ScriptBusiness> source, List<ScriptBusiness> destination = null)
        {
            // Copies a sequence of business scripts through the shared list utility.
            return MapperUtilities.MapList(source, this, destination);
        }

        /// <summary>
        /// Convert an instance to another.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">Instance to which the converted value will be assigned.</param>
        public ScriptBusiness Map(WebScript source, ScriptBusiness destination = null)
        {
            // Web-to-business direction. A failure partway through leaves later fields holding
            // their previous values.
            try
            {
                if (source == null)
                {
                    destination = null;
                    return destination;
                }

                destination = destination ?? new ScriptBusiness();


                destination.Guid = source.Guid;

                destination.Modified = source.Modified;

                destination.DateM = source.DateM;

                destination.Description = source.Description;

                destination.ExecDesc = source.ExecDesc;

                destination.ExecSt = source.ExecSt;

                destination.ExecTime = source.ExecTime;

                destination.NextTime = source.NextTime;

                destination.Script = source.Script;

                destination.Status = source.Status;


            }
            catch (Exception exp)
            {
                WebErrorLog.ErrorLogInstance.StartLog(exp);
            }

            return destination;
        }

        /// <summary>
        /// Convert a sequence of items to a list.
        /// </summary>
        /// <param name="source">Instance to be converted.</param>
        /// <param name="destination">List to which the converted value will be assigned.
        /// This argument can be null, in which case a new list will be created.</param>
        public List<ScriptBusiness> MapList(IEnumerable<WebScript> source, List<ScriptBusiness> destination = null)
        {
            // Converts web scripts into business scripts through the shared utility.
            return MapperUtilities.MapList(source, this, destination);
        }
    }

}
