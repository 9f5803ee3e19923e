/*
 * Checks what function1 returns when no process named mame or mameuifx runs, and while a stub
 * copied under one of those names runs.
 */
using System;
using System.Diagnostics;
using System.IO;
using Xunit;

namespace mameName.Tests
{
    // One class: the tests share the machine's process list and must not run in parallel.
    public class LCDSmartieTests
    {
        /// <summary>
        /// The path climbs five folders from the test output directory to the stubs folder.
        /// </summary>
        static readonly string Stub = Path.Combine(AppContext.BaseDirectory, "../../../../../stubs/mame");

        [Fact]
        public void WaitsWhenNoMameRuns()
        {
            var plugin = new LCDSmartie();

            Assert.Equal("Waiting for MAME.", plugin.function1("1", ""));
            Assert.Equal(300, plugin.GetMinRefreshInterval());
        }

        [Theory]
        [InlineData("mame")]
        [InlineData("mameuifx")]
        public void LoadingWhileMameHasNoTitle(string name)
        {
            string path = Path.Combine(Path.GetTempPath(), name);
            // The copy gives the stub process the tested name; overwriting lets reruns reuse the
            // file.
            File.Copy(Stub, path, true);
            using (Process mame = Process.Start(path))
            {
                try
                {
                    Assert.Equal("Loading...", new LCDSmartie().function1("1", ""));
                }
                finally
                {
                    mame.Kill(true);
                    // Waiting for exit keeps the killed process out of later tests' process lists.
                    mame.WaitForExit();
                }
            }
        }
    }
}
