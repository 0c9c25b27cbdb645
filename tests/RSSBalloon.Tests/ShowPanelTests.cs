/*
 * Checks ShowPanel without the app fixture. A panel built empty shows a loading text until setData
 * gives it a title and link. The title also becomes its tooltip, and a click opens the URL only
 * for an http link that has a browser program.
 */
using System.Windows.Forms;
using RSSRead;
using Xunit;

namespace RSSBalloon.Tests
{
    public class ShowPanelTests
    {
        [Fact]
        public void PanelShowsLoadingThenTheArticleGivenToSetData()
        {
            ShowPanel panel = new ShowPanel();
            // This tooltip is fetched before setData, so the assertion after it shows that setData
            // updates this same ToolTip.
            ToolTip toolTip = (ToolTip)App.Get(panel, "toolTip");
            Assert.Equal("Now loading...", panel.Text);

            panel.setData("Article", "http://one.example/1");
            Assert.Equal("Article", panel.Text);
            Assert.Equal("Article", toolTip.GetToolTip(panel));
            Assert.Equal("http://one.example/1", panel.URL);

            ShowPanel given = new ShowPanel("Given", "http://two.example/1");
            Assert.Equal("Given", ((ToolTip)App.Get(given, "toolTip")).GetToolTip(given));
            Assert.Equal("http://two.example/1", given.URL);
        }

        [Fact]
        public void ClickOpensOnlyWebLinksAndGoesOnWithoutABrowser()
        {
            ShowPanel panel = new ShowPanel();
            Assert.Equal(new[] { "http:/one.example/1" }, App.Opened(delegate(string link)
            {
                panel.URL = link;
                panel.PerformClick();
            }));
        }
    }
}
