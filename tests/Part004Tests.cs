/*
 * Checks two library calls against in-memory data: the group lookup within a space, and an XML
 * round trip of a takeoff catalog through the user's tool folder. Each test runs in the fresh
 * folders that UserFolders sets up.
 */
using Autodesk.Revit.DB;
using Autodesk.Revit.DB.Mechanical;
using System.IO;
using System.Xml.Linq;
using TormeTo.Revit.Extentions.InsertElements.VirtualGrid;
using TormeTo.Revit.Extentions.Models;
using TormeTo.Utilities.AppDomainUtils;
using Xunit;

namespace TormeTo.Tests
{
    public class Part004Tests : UserFolders
    {
        [Fact]
        public void GetGroupElementsVG_ReturnsTheGroupsInstancesInThatSpaceOnly()
        {
            var doc = new Document();
            Space space = new Space(doc), otherSpace = new Space(doc);
            ElementId group = new Element(doc).Id, otherGroup = new Element(doc).Id;
            // Only this instance matches both; the next three miss by group, by space, and by
            // having no space at all.
            var inGroup = new FamilyInstance(doc) { Space = space, GroupId = group };
            new FamilyInstance(doc) { Space = space, GroupId = otherGroup };
            new FamilyInstance(doc) { Space = otherSpace, GroupId = group };
            new FamilyInstance(doc) { GroupId = group };

            Assert.Equal(new[] { inGroup }, new VirtualGridGroupingManager().GetGroupElementsVG(space, group.ToString()));
        }

        [Fact]
        public void Takeoff_ComesBackWholeFromTheToolFolder()
        {
            var takeoff = new Takeoff
            {
                Catalog = new[]
                {
                    new TakeoffItemGroup { Name = "Walls", WBS = "1", ItemGroup = new[] { new TakeoffItemGroupItemGroup { Name = "Brick", WBS = "1.1", CatalogId = "B7" } } },
                    new TakeoffItemGroup { Name = "Doors", WBS = "2" },
                },
            };

            ApplicationData.SerializeXml(takeoff, "takeoff.xml");
            var read = (Takeoff)ApplicationData.DeserializeXml(typeof(Takeoff), "takeoff.xml");

            Assert.Equal(new[] { "Walls", "Doors" }, new[] { read.Catalog[0].Name, read.Catalog[1].Name });
            Assert.Equal("2", read.Catalog[1].WBS);
            // Assert.Single also fails if the nested group came back with more or fewer than one
            // entry.
            var sub = Assert.Single(read.Catalog[0].ItemGroup);
            Assert.Equal(("Brick", "1.1", "B7"), (sub.Name, sub.WBS, sub.CatalogId));
            // A relative file name lands in config/TormeTo/Utilities, the default product and sub
            // product folders from Resources, and the root element keeps its takeoff catalog
            // namespace.
            var root = XDocument.Load(ToolFolder("takeoff.xml")).Root.Name;
            Assert.Equal(XName.Get("Takeoff", "http://download.autodesk.com/us/navisworks/schemas/nw-TakeoffCatalog-10.0.xsd"), root);
        }
    }
}
