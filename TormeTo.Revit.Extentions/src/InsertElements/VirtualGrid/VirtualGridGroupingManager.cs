/*
 * Fulfils IGroupingManager by forwarding group-member lookups for a space to RvtGroup, and holds
 * no state of its own.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using TormeTo.Revit.Extentions.InsertElements.VirtualGrid.Grouping;

namespace TormeTo.Revit.Extentions.InsertElements.VirtualGrid
{
    public class VirtualGridGroupingManager : IGroupingManager
    {
        public List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            // Arguments pass through unchanged, and no null or empty checks happen here.
            return InsertElements.Grouping.RvtGroup.GetGroupElementsVG(space, groupID);
        }
    }
}
