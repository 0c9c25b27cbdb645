/*
 * Checks the balloons that the running fixture app shows, and what a balloon click opens. Balloons
 * pumps the UI thread until a given balloon appears or the time runs out.
 */
using Xunit;

namespace RSSBalloon.Tests
{
    public class BalloonTests : IClassFixture<App>
    {
        private readonly App app;

        public BalloonTests(App app)
        {
            this.app = app;
        }

        [Fact]
        public void ArticlesShowOnTheUiThreadUnderTheirChannelsNames()
        {
            var seen = App.Balloons("Two: First article", 15);
            Assert.Contains("One: RDF article", seen);
            Assert.Contains("Two: First article", seen);
        }

        [Fact]
        public void ArticleLimitZeroShowsEveryArticleOfEveryChannel()
        {
            Assert.Contains("Two: Second article", App.Balloons("Two: Second article", 20));
        }

        [Fact]
        public void ClickOpensOnlyHttpArticlesAndGoesOnWithoutABrowser()
        {
            string[] opened = App.Opened(delegate(string link)
            {
                foreach (ChannelThread channel in app.Form.channelArray)
                {
                    // Every link of every channel is overwritten, so the click opens the test link
                    // whichever article is current.
                    for (int i = 0; i < channel.articleURLs.Count; i++) channel.articleURLs[i] = link;
                }
                App.Call(app.Form, "notifyIcon_BalloonTipClicked");
            });
            // Only the http link with a browser program present is opened; the local program opens
            // nothing, and the click with no browser does not throw.
            Assert.Equal(new[] { "http:/one.example/1" }, opened);
        }
    }
}
