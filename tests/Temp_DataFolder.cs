using System;
using System.IO;
using Xunit;

// The programs keep their settings in static fields, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Tests
{
    /// <summary>
    /// Gives each test its own data folder: under Mono, ApplicationData follows XDG_CONFIG_HOME,
    /// so the folders the programs build from it land in a temporary folder.
    /// </summary>
    public abstract class Temp_DataFolder : IDisposable
    {
        protected readonly string _Temp_Folder = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        protected Temp_DataFolder()
        {
            Directory.CreateDirectory(_Temp_Folder);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", _Temp_Folder);
        }

        public void Dispose()
        {
            Directory.Delete(_Temp_Folder, true);
        }
    }
}
