/*
 * Implements a cut precollector that ignores its inputs and returns the Cuts list, which is empty
 * unless a caller assigns one.
 */
using TormeTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TormeTo.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts
{
    public class CutsPrecollectorEmpty : ICutsPrecollector
    {
        public List<CutInfo> Cuts { get; set; } = new List<CutInfo>();

        public List<CutInfo> CollectPossibleCuts(IParsedElement parsedElement, List<FaceInfo> allFacesCur)
        {          
            // Returns the same list instance on each call, not a copy.
            return Cuts;
        }
    }
}
