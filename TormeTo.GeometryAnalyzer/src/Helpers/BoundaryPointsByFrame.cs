/*
 * An empty class: no fields, members or behaviour of its own.
 */
namespace TormeTo.GeometryAnalyzer.Helpers
{
    public class BoundaryPointsByFrame
    {
    }
}
