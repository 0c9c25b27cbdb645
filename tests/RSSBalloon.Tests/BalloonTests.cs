using System.ComponentModel;
using System.Reflection;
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
        public void ClickOpensOnlyHttpArticles()
        {
            foreach (ChannelThread channel in app.Form.channelArray)
            {
                for (int i = 0; i < channel.articleURLs.Count; i++) channel.articleURLs[i] = "file:///etc/hosts";
            }
            App.Call(app.Form, "notifyIcon_BalloonTipClicked");

            foreach (ChannelThread channel in app.Form.channelArray)
            {
                for (int i = 0; i < channel.articleURLs.Count; i++) channel.articleURLs[i] = "http://one.example/1";
            }
            // Mono 6.8's Process.Start throws for every URL: that it throws shows the link was opened.
            var opened = Assert.Throws<TargetInvocationException>(() => App.Call(app.Form, "notifyIcon_BalloonTipClicked"));
            Assert.IsType<Win32Exception>(opened.InnerException);
        }
    }
}
