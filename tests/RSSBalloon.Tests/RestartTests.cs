using System.Threading;
using Xunit;

namespace RSSBalloon.Tests
{
    public class RestartTests : IClassFixture<App>
    {
        private readonly App app;

        public RestartTests(App app)
        {
            this.app = app;
        }

        // A first run: OK starts the feeds; later the shown channel is deleted and OK pressed again.
        [Fact]
        public void LaterOkRestartsTheFeedsAndOneSwitcherGoesOnWithTheRest()
        {
            app.Stop();
            app.Form.firstExecution = true;
            App.Call(Form1.config, "confOK_Click");
            Thread switcher = (Thread)App.Get(app.Form, "switcherThread");

            App.Balloons("Two: First article", 15);
            Form1.config.readList.SelectedIndex = 1;
            App.Call(Form1.config, "ListDel_Click");
            Assert.Contains("Two: Second article", App.Balloons("Two: Second article", 15));

            // the channel timer counts the deleted channel's articles at this moment
            app.Form.currentIndex = 1;
            app.Form.timer.Enabled = false;
            app.Form.channeltimer.Enabled = true;
            App.Call(Form1.config, "confOK_Click");
            Assert.Single(app.Form.channelArray);
            Assert.Contains("One: RDF article", App.Balloons(null, 8));
            Assert.Same(switcher, App.Get(app.Form, "switcherThread"));
            Assert.True(switcher.IsAlive);
        }
    }
}
