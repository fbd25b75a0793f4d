using System;
using System.IO;
using TormeTo.Utilities.AppDomainUtils;
using Xunit;

// The tests share the process's environment and AppDomain data, so they run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TormeTo.Tests
{
    /// <summary>
    /// Points Mono's ApplicationData and LocalApplicationData (XDG_CONFIG_HOME, XDG_DATA_HOME) at
    /// a fresh folder of each test's own and clears the folder names kept in the AppDomain.
    /// </summary>
    public abstract class UserFolders : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), "TormeTo.Tests", Guid.NewGuid().ToString());

        protected UserFolders()
        {
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
            Environment.SetEnvironmentVariable("XDG_DATA_HOME", Path.Combine(Root, "data"));
            Directory.CreateDirectory(Path.Combine(Root, "config"));
            foreach (var key in new[] { "ApplicationData_ProductC74", "ApplicationData_SubProductC74", "ApplicationData_SubProductC74_HACK" })
            {
                ConfigAppDomain.SetValue(key, null);
            }
        }

        /// <summary>
        /// The default tool folder: config/TormeTo/Utilities, from Resources.
        /// </summary>
        protected string ToolFolder(params string[] rest)
        {
            return Path.Combine(Root, "config", "TormeTo", "Utilities", Path.Combine(rest));
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
