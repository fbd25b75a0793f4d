using TormeTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using TormeTo.GeometryAnalyzer.Models;
using System.Collections.Generic;

namespace TormeTo.GeometryAnalyzer.GeometryParsers.Cuts
{
    /// <summary>
    /// Интерфейс для анализа и вычисления возможных спилов и выборок
    /// </summary>
    public interface ICutParser
    {
        /// <summary>
        /// Returns the cuts and notches found for the element under the given cut settings; the
        /// result is a list of ICut values, one per cut.
        /// </summary>
        List<ICut> Calculate(IParsedElement element, CutInfo cutInfo);
    }
}
