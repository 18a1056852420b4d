using System;
using System.IO;
using System.Runtime.CompilerServices;

namespace prilalix.Tests
{
    /// <summary>
    /// Each test run gives the engine's replacement a temp folder of its own (its log, its kept
    /// state, the loopback servers' files), so a run reads nothing that an earlier run kept.
    /// </summary>
    internal static class TestFolder
    {
        [ModuleInitializer]
        internal static void Init()
        {
            string dir = Path.Combine(Path.GetTempPath(), "prilalix-tests", Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            Environment.SetEnvironmentVariable("TMPDIR", dir);
            AppDomain.CurrentDomain.ProcessExit += (s, e) =>
            {
                try { Directory.Delete(dir, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
            };
        }
    }
}
