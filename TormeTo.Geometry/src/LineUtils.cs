using Autodesk.Revit.DB;

namespace TormeTo.Geometry
{
    public static class LineUtils
    {
        /// <summary>
        /// Compares the end points in order, start with start and end with end, so that a reversed
        /// line is not equal; this agrees with LineComparer.GetHashCode.
        /// </summary>
        public static bool AreLinesEqual(Line line1, Line line2)
        {
            return CurveUtils.GetEndPoint(line1, 0).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 0)) &&
                CurveUtils.GetEndPoint(line1, 1).IsAlmostEqualTo(CurveUtils.GetEndPoint(line2, 1));
        }
    }
}
