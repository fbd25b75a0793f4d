// Replacement for the members this suite calls from the maker's own outside library (Ac.*), which
// can't be had here. The progress window itself is not rebuilt: only the cancel button's state is kept.
using System.Collections.Generic;
using System.Diagnostics;

namespace Ac.ProgressBar
{
    public static class Progress
    {
        public static bool CancelButtonHidden { get; private set; }

        public static void HideCancelButton()
        {
            CancelButtonHidden = true;
        }
    }
}

namespace Ac.Gui.Controls
{
    public static class HttpLinkLauncher
    {
        /// <summary>
        /// Hands the link to the system's browser through the desktop's opener, xdg-open: this
        /// replacement runs under Mono on Linux, whose shell execute fails for links.
        /// </summary>
        public static void OpenLink(string link)
        {
            Process.Start("xdg-open", "\"" + link + "\"");
        }
    }
}

namespace Ac.Products
{
    public class Parameter
    {
        public string Key { get; set; }
        public string Value { get; set; }
    }

    public class Component
    {
        public List<Parameter> Parameters { get; set; } = new List<Parameter>();
    }
}
