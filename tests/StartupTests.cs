using System;
using System.IO;
using SelsaRio.Config;
using Xunit;

namespace PowerTool.Tests
{
    // What the program keeps between runs: the last working folder and the recent documents.
    public class StartupTests
    {
        // Startup keeps its file beside the profile folder that the application data path names
        // (C:\Users\<name>); here the data path points into a temp folder, where the same shape
        // makes one file named C:\Users\me\Zenrolio\powertool\application.properties.
        [Fact]
        public void StartupRemembersTheLastWorkingFolder()
        {
            string folder = Path.Combine(Path.GetTempPath(), "StartupTests-" + Guid.NewGuid());
            string saved = Environment.GetEnvironmentVariable("XDG_CONFIG_HOME");
            Directory.CreateDirectory(folder);
            File.WriteAllText(Path.Combine(folder, @"C:\Users\me\Zenrolio\powertool\application.properties"), "[]\n");
            try
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", Path.Combine(folder, @"C:\Users\me\AppData\Roaming"));
                Startup.LastConfigFile = @"C:\Users\me\Walls\";
                Assert.Equal(@"C:\Users\me\Walls\", Startup.LastConfigFile);
            }
            finally
            {
                Environment.SetEnvironmentVariable("XDG_CONFIG_HOME", saved);
                Directory.Delete(folder, true);
            }
        }

        [Fact]
        public void ARecentDocumentShowsOnlyTheFileName()
        {
            RibbonRecentDoc doc = new RibbonRecentDoc(@"C:\Users\me\Walls\Lobby.cpt");
            Assert.Equal("Lobby.cpt", doc.Text);
            Assert.Equal(@"C:\Users\me\Walls\Lobby.cpt", doc.FileName);
        }
    }
}
