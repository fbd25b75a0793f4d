/*
 * Runs each library once against an in-memory Revit document and prints what comes back, one
 * numbered line per call. The document built at the start is shared: its space, group element and
 * two family instances feed both the type query and the group lookup. The takeoff part writes an
 * XML file into the user's tool folder and reads it back, and the last part registers a library
 * path on a fresh application object.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.Linq;
using TormeTo.Common.ValueProviders.Implementations.ElementValues;
using TormeTo.Geometry;
using TormeTo.GeometryAnalyzer.GeometryParsers.CutParsing.Cuts;
using TormeTo.Revit.Extentions.InsertElements.VirtualGrid;
using TormeTo.Revit.Extentions.Models;
using TormeTo.Utilities.AppDomainUtils;

namespace TormeTo.Example
{
    /// <summary>
    /// A caller's part for each of the five libraries, once, on a stand-in Revit document.
    /// </summary>
    public static class Program
    {
        public static void Main()
        {
            var doc = new Document();
            // Element ids follow creation order from 1: the space gets 1, the group element 2, and
            // the two family instances 3 and 4.
            var space = new Space(doc);
            var group = new Element(doc);
            new FamilyInstance(doc) { Space = space, GroupId = group.Id };
            // This instance keeps the default group id -1, so the group lookup below leaves it
            // out.
            new FamilyInstance(doc) { Space = space };
            var instances = new ElementsProviderOfType(typeof(FamilyInstance)).Provide(doc);
            Console.WriteLine("001 family instances: " + string.Join(", ", instances.Select(e => e.Id)));

            XYZ a = new XYZ(0, 0, 0), b = new XYZ(1, 0, 0);
            // Start is compared with start, so the third, reversed line differs from the first
            // two, and the set keeps 2.
            var lines = new HashSet<Line>(new LineComparer()) { Line.CreateBound(a, b), Line.CreateBound(a, b), Line.CreateBound(b, a) };
            Console.WriteLine("002 distinct lines of three (two equal): " + lines.Count);

            var cuts = new CutsPrecollectorEmpty().CollectPossibleCuts(null, null);
            Console.WriteLine("003 possible cuts: " + cuts.Count);

            var grouped = new VirtualGridGroupingManager().GetGroupElementsVG(space, group.Id.ToString());
            Console.WriteLine("004 group " + group.Id + " in space " + space.Id + ": " + string.Join(", ", grouped.Select(e => e.Id)));

            var takeoff = new Takeoff
            {
                Catalog = new[]
                {
                    new TakeoffItemGroup { Name = "Walls", ItemGroup = new[] { new TakeoffItemGroupItemGroup { Name = "Brick", CatalogId = "B7" } } },
                    new TakeoffItemGroup { Name = "Doors" },
                },
            };
            ApplicationData.SerializeXml(takeoff, "takeoff.xml");
            var read = (Takeoff)ApplicationData.DeserializeXml(typeof(Takeoff), "takeoff.xml");
            Console.WriteLine("004 takeoff read back from " + ApplicationData.GetFilePath("takeoff.xml") + ": " + string.Join(", ", read.Catalog.Select(g => g.Name)));

            var application = new UIControlledApplication();
            ApplicationData.SetLibraryPaths(application, "Library", "/srv/library");
            Console.WriteLine("005 library paths: " + string.Join(", ", application.ControlledApplication.GetLibraryPaths().Select(p => p.Key + " = " + p.Value)));
        }
    }
}
