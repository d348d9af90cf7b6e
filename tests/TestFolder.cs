using System;
using System.IO;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace PT_Tests
{
    /// <summary>
    /// Each test works in a fresh temporary folder, since the data parts keep their files in the
    /// working folder.
    /// </summary>
    public abstract class TestFolder : IDisposable
    {
        readonly string _previous = Directory.GetCurrentDirectory();
        protected readonly string folder = Path.Combine(Path.GetTempPath(), "pt-test-" + Guid.NewGuid().ToString("N"));

        protected TestFolder()
        {
            Directory.CreateDirectory(folder);
            Directory.SetCurrentDirectory(folder);
        }

        public void Dispose()
        {
            Directory.SetCurrentDirectory(_previous);
            try { Directory.Delete(folder, true); } catch (IOException) { }
        }
    }
}
