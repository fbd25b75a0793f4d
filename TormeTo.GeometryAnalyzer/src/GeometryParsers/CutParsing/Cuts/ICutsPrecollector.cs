using TormeTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TormeTo.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    /// <summary>
    /// Collects the possible cuts of a parsed element from its faces.
    /// </summary>
    public interface ICutsPrecollector
    {
        List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur);
    }
}
