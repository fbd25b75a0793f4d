/*
 * An empty class; CollectPossibleCuts returns lists of these as possible cuts.
 */
namespace TormeTo.GeometryAnalyzer.Models
{
    public class CutInfo
    {
    }
}
