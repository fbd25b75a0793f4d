// Stand-in for the Revit host's application objects (Autodesk.Revit.UI and ApplicationServices):
// the host is not rebuilt. It only keeps the library paths that the suite registers.
using System.Collections.Generic;
using Autodesk.Revit.ApplicationServices;

namespace Autodesk.Revit.ApplicationServices
{
    public class ControlledApplication
    {
        private Dictionary<string, string> _libraryPaths = new Dictionary<string, string>();

        /// <summary>
        /// A copy: changes reach the host only through SetLibraryPaths.
        /// </summary>
        public IDictionary<string, string> GetLibraryPaths()
        {
            return new Dictionary<string, string>(_libraryPaths);
        }

        public void SetLibraryPaths(IDictionary<string, string> paths)
        {
            _libraryPaths = new Dictionary<string, string>(paths);
        }
    }
}

namespace Autodesk.Revit.UI
{
    public class UIControlledApplication
    {
        public ControlledApplication ControlledApplication { get; } = new ControlledApplication();
    }
}

namespace Autodesk.Revit.UI.Selection
{
    /// <summary>
    /// Bare: only here so that the suite's usings of this namespace resolve.
    /// </summary>
    public interface ISelectionFilter
    {
    }
}
