/*
 * Checks the type query, line de-duplication and the empty cut precollector on small in-memory
 * documents and sets.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.Collections.Generic;
using TormeTo.Common.ValueProviders.Implementations.ElementValues;
using TormeTo.Geometry;
using TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TormeTo.GeometryAnalyzer.Models;
using Xunit;

namespace TormeTo.Tests
{
    public class Parts001To003Tests
    {
        [Fact]
        public void ElementsProviderOfType_ReturnsTheClassFreshOnEachCall()
        {
            var doc = new Document();
            var first = new FamilyInstance(doc);
            new Space(doc);
            var provider = new ElementsProviderOfType(typeof(FamilyInstance));

            Assert.Equal(new List<Element> { first }, provider.Provide(doc));

            var added = new FamilyInstance(doc);
            // The second call sees the instance added after the first, so results are not cached
            // between calls.
            Assert.Equal(new List<Element> { first, added }, provider.Provide(doc));
        }

        [Fact]
        public void LineComparer_KeepsOneOfTwoEqualLinesAndTheReversedLineApart()
        {
            XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 2, 3);
            // The second line has fresh XYZ objects with equal coordinates and still counts as
            // equal; the reversed third one stays apart.
            var lines = new HashSet<Line>(new LineComparer())
            {
                Line.CreateBound(a, b),
                Line.CreateBound(new XYZ(0, 0, 0), new XYZ(1, 2, 3)),
                Line.CreateBound(b, a),
            };

            Assert.Equal(2, lines.Count);
        }

        [Fact]
        public void CutsPrecollectorEmpty_HandsBackItsStoredList()
        {
            var precollector = new CutsPrecollectorEmpty();
            precollector.Cuts.Add(new CutInfo());

            // Assert.Same demands the very Cuts list instance, not a copy with the same items.
            Assert.Same(precollector.Cuts, precollector.CollectPossibleCuts(null, new List<FaceInfo>()));
        }
    }
}
