/*
 * An empty class; CollectPossibleCuts takes a list of these faces.
 */
namespace TormeTo.GeometryAnalyzer.Models
{
    public class FaceInfo
    {
    }
}
