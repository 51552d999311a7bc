/*
 * Stores a source and a destination RoutesContext passed in by the caller, and declares
 * ActionResult, the Created, Updated and Skipped codes that TransferObservation returns.
 */
using RouteLib.DataContracts;
using System;
using System.Data.Entity;

namespace RouteLib.DB
{
    public class ObjectCopier
    {
        RoutesContext srcContext;
        RoutesContext dstContext;

        public ObjectCopier(RoutesContext source, RoutesContext destination)
        {
            srcContext = source;
            dstContext = destination;
        }


        public enum ActionResult { Created = 1, Updated = 2, Skipped = 3 }
        public ActionResult TransferObservation(Guid id)
        {
            return ActionResult.Created;
        }
    }
}
