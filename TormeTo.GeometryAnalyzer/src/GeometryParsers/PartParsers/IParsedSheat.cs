/*
 * Extends the parsed-element contract so that a sheet part also carries its profile contour, its
 * corner points and the cuts found on it, all as read-write properties.
 */
using System.Collections.Generic;
using TormeTo.GeometryAnalyzer.GeometryParsers.BeamParsers.Interfaces;
using TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing;
using TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing.CutTypes;
using TormeTo.GeometryAnalyzer.GeometryParsers.Cuts;
using TormeTo.GeometryAnalyzer.Helpers;
using TormeTo.GeometryAnalyzer.Models;
using TormeTo.GeometryAnalyzer.ValueObjects;
using Autodesk.Revit.DB;
using Element = Autodesk.Revit.DB.Element;

namespace TormeTo.GeometryAnalyzer.GeometryParsers.PartParsers
{
    /// <summary>
    /// Интерфейс для описывания анализа и парсинга деталей
    /// </summary>
    public interface IParsedSheat : IParsedElement
    {
        ProfileByVectors ProfileContour { get; set; }
        BoundaryPointsByFrame CornerPoints { get; set; }
        /// <summary>
        /// Holds cuts of the same type that ICutParser.Calculate returns; because the list has a
        /// setter, callers can replace it whole as well as add to it.
        /// </summary>
        List<ICut> Cuts { get; set; }
    }
}
