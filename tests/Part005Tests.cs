/*
 * Exercises ApplicationData and ConfigAppDomain inside a fresh temporary root from UserFolders,
 * where config plays the user's application data and data the local one. Values written with
 * ConfigAppDomain.SetValue change the folder that later file calls use, so each test sets them
 * before asking for a path.
 */
using Ac.Products;
using Autodesk.Revit.UI;
using System;
using System.Collections.Generic;
using System.IO;
using TormeTo.Revit.Extentions.Models;
using TormeTo.Utilities.AppDomainUtils;
using Xunit;
using static TormeTo.Utilities.AppDomainUtils.ApplicationData;

namespace TormeTo.Tests
{
    public class Part005Tests : UserFolders
    {
        [Fact]
        public void GetFileName_AppliesTheFileExistsActions()
        {
            string path = GetFileName("report.xml", FileExistsAction.None);
            File.WriteAllText(ToolFolder("report.xml"), "kept");

            // With None an existing file is neither renamed nor deleted: the same path comes back
            // and the content stays.
            Assert.Equal(path, GetFileName("report.xml", FileExistsAction.None));
            Assert.Equal("kept", File.ReadAllText(path));
            // AddIndex appends the first free number before the extension: report1.xml while only
            // report.xml exists, report2.xml once report1.xml is written.
            string first = GetFileName("report.xml", FileExistsAction.AddIndex);
            Assert.Equal("report1.xml", Path.GetFileName(first));
            File.WriteAllText(first, "");
            Assert.Equal("report2.xml", Path.GetFileName(GetFileName("report.xml", FileExistsAction.AddIndex)));
            Assert.Equal(path, GetFileName("report.xml", FileExistsAction.Delete));
            Assert.False(File.Exists(path));

            string folder = Path.Combine(Root, "f");
            // The backslash makes sub a subfolder of the given folder, and AddIndex then numbers
            // a.xml within it.
            File.WriteAllText(GetFileNameInFolder("sub\\a.xml", folder, FileExistsAction.None), "");
            Assert.Equal(Path.Combine(folder, "sub", "a1.xml"), GetFileNameInFolder("sub\\a.xml", folder, FileExistsAction.AddIndex));
        }

        [Fact]
        public void GetFileName_TakesSubfoldersThePreparedNameAndTheHackOverride()
        {
            GetFileName("logs\\a.xml", false);
            Assert.True(Directory.Exists(ToolFolder("logs")));
            // The colon and the question mark each become '_', as StringUtils.PrepareFileName
            // replaces them.
            Assert.Equal("a_b_.xml", Path.GetFileName(GetFileName("a:b?.xml", false)));

            ConfigAppDomain.SetValue("ApplicationData_SubProductC74", "Sub");
            // The _HACK value wins over the sub product: the file goes under Hack, while the
            // product stays the default TormeTo.
            ConfigAppDomain.SetValue("ApplicationData_SubProductC74_HACK", "Hack");
            File.WriteAllText(GetFileName("a.xml", false), "");
            Assert.True(File.Exists(Path.Combine(Root, "config", "TormeTo", "Hack", "a.xml")));
        }

        [Fact]
        public void FolderHelpers_CreateEachLevel()
        {
            // User-local names go under data, XDG_DATA_HOME here, and each backslash level becomes
            // a folder.
            File.WriteAllText(GetFileNameInUserLocal("A\\B", "f.txt", FileExistsAction.None), "");
            Assert.True(File.Exists(Path.Combine(Root, "data", "A", "B", "f.txt")));
            GetFolderNameInFolder("C\\D", Root, FileExistsAction.None);
            Assert.True(Directory.Exists(Path.Combine(Root, "C", "D")));
            GetFolderInApplicationDataAndToolFolder("E");
            Assert.True(Directory.Exists(ToolFolder("E")));
            // The given name takes the place of the default Utilities sub folder beside the
            // TormeTo product folder.
            GetApplicationDataAndToolFolder("Tool", true);
            Assert.True(Directory.Exists(Path.Combine(Root, "config", "TormeTo", "Tool")));
        }

        [Fact]
        public void SerializeXml_WithFolders_IsReadBackFromThem()
        {
            // Passing product and sub product names skips the defaults: the file lands in
            // config/Product/Sub and is read back with the same names.
            SerializeXml(new[] { "a", "b" }, "list.xml", "Product", "Sub");

            Assert.True(File.Exists(Path.Combine(Root, "config", "Product", "Sub", "list.xml")));
            Assert.Equal(new[] { "a", "b" }, (string[])DeserializeXml(typeof(string[]), "list.xml", "Product", "Sub"));
        }

        [Fact]
        public void DeserializeXml_MissingBrokenAndForeignFiles()
        {
            // A missing file gives null even without the flag, while broken XML throws
            // InvalidOperationException unless true is passed.
            Assert.Null(DeserializeXml(typeof(string[]), "missing.xml"));
            File.WriteAllText(GetFilePath("broken.xml"), "<ArrayOfString>");
            Assert.Throws<InvalidOperationException>(() => DeserializeXml(typeof(string[]), "broken.xml"));
            Assert.Null(DeserializeXml(typeof(string[]), "broken.xml", true));

            string foreign = GetFilePath("foreign.xml");
            SerializeXmlWithPath(new Takeoff(), foreign);
            // A file whose root element is a takeoff, read as string[], gives null with the flag
            // and throws without it.
            Assert.Null(DeserializeXmlFromPath(typeof(string[]), foreign, true));
            Assert.Throws<InvalidOperationException>(() => DeserializeXmlFromPath(typeof(string[]), foreign));
        }

        [Fact]
        public void FileOperations_InTheToolFolder()
        {
            File.WriteAllText(GetFilePath("old.txt"), "content");
            RenameFile("old.txt", "new.txt");
            Assert.False(File.Exists(ToolFolder("old.txt")));
            Assert.Equal("content", File.ReadAllText(ToolFolder("new.txt")));

            string source = Path.Combine(Root, "source.txt");
            File.WriteAllText(source, "copied");
            CopyFile2IsolatedStorage(source, "copy.txt");
            Assert.Equal("copied", File.ReadAllText(ToolFolder("copy.txt")));
            // A missing source gives an empty string instead of a path.
            Assert.Equal("", CopyFile2IsolatedStorage(Path.Combine(Root, "missing.txt"), "copy.txt"));

            DeleteFile("new.txt");
            Assert.False(File.Exists(ToolFolder("new.txt")));
        }

        [Fact]
        public void CheckWritePermissions_ProbesTheFolderAndLeavesNothing()
        {
            Assert.True(CheckWritePermissionsInApplicationDataFolder());
            Assert.True(CheckWritePermissionsInApplicationDataFolder(Root));
            Assert.Empty(Directory.GetFiles(Root, "*", SearchOption.AllDirectories));

            // A folder named like the probe file makes the probe's write fail, so the check
            // reports false.
            Directory.CreateDirectory(Path.Combine(Root, "test_Permissions.txt"));
            Assert.False(CheckWritePermissionsInApplicationDataFolder(Root));
        }

        [Fact]
        public void LibraryPaths_AreStoredUnderT4BAndRemoved()
        {
            var application = new UIControlledApplication();
            application.ControlledApplication.SetLibraryPaths(new Dictionary<string, string>
            {
                { "Lib", "old" }, { "T4R Lib", "older" }, { "Other", "kept" },
            });

            // The plain key and its T4R variant are both dropped, and the path is stored under the
            // T4B prefix; unrelated keys stay.
            SetLibraryPaths(application, "Lib", "new");
            Assert.Equal(new Dictionary<string, string> { { "Other", "kept" }, { "T4B Lib", "new" } },
                application.ControlledApplication.GetLibraryPaths());

            RemoveLibraryPath(application, "Lib", "new");
            Assert.Equal(new Dictionary<string, string> { { "Other", "kept" } }, application.ControlledApplication.GetLibraryPaths());
        }

        [Fact]
        public void InitAppDomain_StoresTheSettingsAndDecidesTheFolder()
        {
            ConfigAppDomain.SetActiveFunction("Insert");
            ConfigAppDomain.InitAppDomain("de", "Product", "Sub", "http://localhost/help", "Display");

            // InitAppDomain clears the active function set before it.
            Assert.Equal("", ConfigAppDomain.GetActiveFunction());
            Assert.Equal("Display", ConfigAppDomain.GetComponentDisplayName());
            Assert.Equal("http://localhost/help", ConfigAppDomain.GetHelpUrl());
            File.WriteAllText(GetFileName("a.xml", false), "");
            Assert.True(File.Exists(Path.Combine(Root, "config", "Product", "Sub", "a.xml")));

            ConfigAppDomain.SetDesiredLanguage("");
            // With the stored language empty, the call gives en even when passed de.
            Assert.Equal("en", ConfigAppDomain.GetDesiredLanguage("de"));
        }

        [Fact]
        public void GetHelpAdress_ReadsTheAppGuidsHelpUrl()
        {
            ConfigAppDomain.SetValue("abcHelpUrl", "http://localhost/abc");
            var component = new Component();
            // Without an AppGuid parameter the result is empty; with AppGuid abc the value under
            // abcHelpUrl comes back.
            Assert.Equal("", ConfigAppDomain.GetHelpAdress(component));

            component.Parameters.Add(new Parameter { Key = "AppGuid", Value = "abc" });
            Assert.Equal("http://localhost/abc", ConfigAppDomain.GetHelpAdress(component));
        }
    }
}
