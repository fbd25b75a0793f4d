/*
 * Lets Revit lines be used as keys in hashed collections, delegating equality to LineUtils and
 * hashing the joined text of both end points.
 */
using Autodesk.Revit.DB;
using System.Collections.Generic;

namespace TormeTo.Geometry
{
    public class LineComparer : IEqualityComparer<Line>
    {
        public bool Equals(Line x, Line y)
        {
            return LineUtils.AreLinesEqual(x, y);
        }

        public int GetHashCode(Line obj)
        {
            try
            {
                return (CurveUtils.GetEndPoint(obj, 0).ToString() +
                    CurveUtils.GetEndPoint(obj, 1).ToString()).GetHashCode();
            }
            catch { }

            // Reached only when reading either end point throws.
            return obj.GetHashCode();
        }
    }
}
