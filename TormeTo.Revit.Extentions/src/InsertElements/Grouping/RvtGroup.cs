using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using System.Linq;

namespace TormeTo.Revit.Extentions.InsertElements.Grouping
{
    public static class RvtGroup
    {
        /// <summary>
        /// The family instances of the space's document that stand in that space and belong to the
        /// Revit group whose element id, as text, is groupID.
        /// </summary>
        public static List<FamilyInstance> GetGroupElementsVG(Space space, string groupID)
        {
            return new FilteredElementCollector(space.Document).OfClass(typeof(FamilyInstance)).ToElements()
                .Cast<FamilyInstance>()
                .Where(fi => fi.Space != null && fi.Space.Id == space.Id && fi.GroupId.ToString() == groupID)
                .ToList();
        }
    }
}
