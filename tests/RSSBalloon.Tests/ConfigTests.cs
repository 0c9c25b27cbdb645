/*
 * Drives a Config settings form built over the fixture's Form1. The tests call its private click
 * handlers through reflection, then read back the list box, the parallel rssSet lists and private
 * fields. xUnit makes a new test class for each test, so each test gets a new Config. The tests
 * expect it to start with channels One (rss1.rdf) and Two (rss2.xml) and an interval of 5.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace RSSBalloon.Tests
{
    public class ConfigTests : IClassFixture<App>
    {
        private readonly Config config;

        public ConfigTests(App app)
        {
            config = new Config(app.Form);
        }

        private string[] Shown()
        {
            return config.readList.Items.Cast<string>().ToArray();
        }

        private string Field(string name)
        {
            // Get looks up only non-public instance fields, so a wrong name fails with a
            // NullReferenceException.
            return ((Control)App.Get(config, name)).Text;
        }

        [Fact]
        public void PresetIsAddedWithItsFeed()
        {
            // The preset is appended as the third entry, so its URL sits at index 2 of rssUrl.
            App.Call(config, "addPreset_Click");
            Assert.Equal(new[] { "One", "Two", "セキュリティ屋の卵の独り言" }, Shown());
            Assert.Equal("http://blog.example/index20.rdf", config.readSet.rssUrl[2]);
        }

        [Fact]
        public void UserChannelGetsItsHomepageFromTheUrl()
        {
            rssSet set = new rssSet();
            set.addData("Feed", "https://feeds.example:8080/news/rss.xml", 30);
            Assert.Equal("http://feeds.example:8080", set.Homepage[0]);
            Assert.Equal(30, set.reloadTime[0]);
        }

        [Fact]
        public void DeleteRemovesTheSelectedChannel()
        {
            config.readList.SelectedIndex = 0;
            // Deleting index 0 removes the same entry from the list box and from rssName and
            // rssUrl, so the lists stay parallel.
            App.Call(config, "ListDel_Click");
            Assert.Equal(new[] { "Two" }, Shown());
            Assert.Equal(new object[] { "Two" }, config.readSet.rssName.ToArray());
            Assert.Equal(new object[] { "rss2.xml" }, config.readSet.rssUrl.ToArray());
        }

        [Fact]
        public void EditPutsTheSelectedChannelIntoTheFieldsAndAddBringsItBack()
        {
            // With nothing selected, Edit leaves the list as it is and does not fail.
            App.Call(config, "ListEdit_Click");
            Assert.Equal(new[] { "One", "Two" }, Shown());

            config.readList.SelectedIndex = 0;
            // Edit copies the selected channel into userName and userUrl and takes it out of the
            // list.
            App.Call(config, "ListEdit_Click");
            Assert.Equal("One", Field("userName"));
            Assert.Equal("rss1.rdf", Field("userUrl"));
            Assert.Equal(new[] { "Two" }, Shown());

            ((TextBox)App.Get(config, "userUrl")).Text = "http://one.example/new.rdf";
            // Adding again appends the channel with its edited URL after Two, so the order becomes
            // Two, One.
            App.Call(config, "addUser_Click");
            Assert.Equal(new[] { "Two", "One" }, Shown());
            Assert.Equal(new object[] { "rss2.xml", "http://one.example/new.rdf" }, config.readSet.rssUrl.ToArray());
        }

        [Fact]
        public void CancelBringsBackWhatWasSaved()
        {
            // The list box instance is kept to check that cancel reloads the same control and does
            // not replace it.
            ListBox list = config.readList;
            App.Call(config, "addPreset_Click");
            config.readList.SelectedIndex = 0;
            App.Call(config, "ListDel_Click");
            config.interval.Value = 60;

            // Cancel undoes the added preset, the deleted channel and the interval change, back to
            // One, Two and 5.
            App.Call(config, "confCancel_Click");
            Assert.Same(list, config.readList);
            Assert.Equal(new[] { "One", "Two" }, Shown());
            Assert.Equal(new object[] { "One", "Two" }, config.readSet.rssName.ToArray());
            Assert.Equal(5, config.interval.Value);
        }

        [Fact]
        public void SavedSettingsComeBackAtTheNextStart()
        {
            string folder = Directory.GetCurrentDirectory();
            // The save and the reload run with a save subfolder as working folder, and the finally
            // block puts the folder back even when an assertion fails.
            Directory.SetCurrentDirectory(Directory.CreateDirectory(Path.Combine(folder, "save")).FullName);
            try
            {
                config.interval.Value = 30;
                config.articleNum.Value = 3;
                App.Call(config, "addPreset_Click");
                config.SaveConfigFile();

                // A second Config built over the same private parent reads the settings back, as a
                // new start would.
                Config loaded = new Config((Form1)App.Get(config, "parent"));
                Assert.Equal(30, loaded.interval.Value);
                Assert.Equal(3, loaded.articleNum.Value);
                Assert.Equal(config.readSet.rssName, loaded.readSet.rssName);
                Assert.Equal(config.readSet.rssUrl, loaded.readSet.rssUrl);
                Assert.Equal(config.readSet.Homepage, loaded.readSet.Homepage);
                Assert.Equal(config.readSet.reloadTime, loaded.readSet.reloadTime);
            }
            finally
            {
                Directory.SetCurrentDirectory(folder);
            }
        }
    }
}
