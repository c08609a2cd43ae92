using System;
using System.IO;
using Xunit;

// The application-data folder is process-wide, so these tests never run side by side.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace SerialsShuffler.Tests
{
    /// <summary>
    /// Gives each test a fresh application-data folder (through XDG_CONFIG_HOME, which Mono reads
    /// when a SerialInfo is made) and a folder for its series.
    /// </summary>
    public abstract class AppDataTest : IDisposable
    {
        protected readonly string Root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
        protected string SavedFolder { get { return Path.Combine(Root, "config", "SerialsShuffler"); } }
        protected string Videos { get { return Path.Combine(Root, "videos"); } }

        protected AppDataTest()
        {
            Directory.CreateDirectory(Videos);
            Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(Root, "config"));
        }

        /// <summary>Makes an empty file under the series folder and returns its full path.</summary>
        protected string Video(string relativePath)
        {
            string path = Path.Combine(Videos, relativePath);
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, "");
            return path;
        }

        public void Dispose()
        {
            Directory.Delete(Root, true);
        }
    }
}
