/*
 * Checks the state Form1 reaches at start in the shared fixture: the tray icon, two channels, a
 * live switcher thread, parsed RSS 1.0 and RSS 2.0 feeds, the update check and the tray menu's
 * settings toggle.
 */
using System.IO;
using System.Threading;
using Xunit;

namespace RSSBalloon.Tests
{
    public class StartTests : IClassFixture<App>
    {
        private readonly App app;

        public StartTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void StartPutsTheIconInTheTrayAndStartsOneThreadAChannel()
        {
            Assert.True(app.Form.notifyIcon.Visible);
            Assert.Equal(2, app.Form.channelArray.Count);
            Assert.True(((Thread)App.Get(app.Form, "switcherThread")).IsAlive);
        }

        [Fact]
        public void UpdateCheckFindsTheServersVersionEqualAndGoesOn()
        {
            // The version file served from the www folder must equal the running assembly's
            // version, so checkNewVersion should find nothing newer and return false.
            string served = File.ReadAllText(Path.Combine(App.Output, "www", "files.example", "soft", "RSSBalloonVersion.txt"));
            Assert.Equal(served.Trim(), new VersionInfo().getVersion());
            Assert.False((bool)App.Call(app.Form, "checkNewVersion"));
        }

        [Fact]
        public void FeedsInRss1AndRss2GiveTheirTitlesAndLinks()
        {
            // Channel 0 is the RDF feed One and channel 1 is the RSS 2 feed Two, in the order of
            // the settings.
            Assert.Equal(new[] { "RDF article" }, app.Form.channelArray[0].articleTitles);
            Assert.Equal(new[] { "http://one.example/1" }, app.Form.channelArray[0].articleURLs);
            Assert.Equal(new[] { "First article", "Second article" }, app.Form.channelArray[1].articleTitles);
            Assert.Equal(new[] { "http://two.example/1", "http://two.example/2" }, app.Form.channelArray[1].articleURLs);
        }

        [Fact]
        public void TrayMenuConfigShowsAndHidesTheSettings()
        {
            App.Call(app.Form, "configToolStripMenuItem_Click");
            Assert.True(Form1.config.Visible);
            // A second click on the same menu item hides the settings form that the first click
            // showed.
            App.Call(app.Form, "configToolStripMenuItem_Click");
            Assert.False(Form1.config.Visible);
        }
    }
}
