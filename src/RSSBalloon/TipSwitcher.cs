/*
 * Cycles through every channel's titles on its own thread, showing each title as a tray balloon
 * for one interval. The indices are shared with goCurrentArticle, which the UI thread calls to
 * open the link of the balloon showing now.
 */
using System;
using System.ComponentModel;
using System.Windows.Forms;
using System.Threading;
using System.Diagnostics;

namespace RSSBalloon
{
    class TipSwitcher
    {
        Form1 parent;
        Config config;

        private  int channelIndex = 0;
        private  int articleIndex = 0;

        private bool threadFlag = true;


        public TipSwitcher(Form1 form1, Config config)
        {
            this.parent = form1;
            this.config = config;
        }


        public void Run()
        {

            int articleCount;


            // A limit of 0 means every title in each channel is shown.
            if (Convert.ToInt32(config.articleNum.Value) == 0)
            {
                articleCount = int.MaxValue;
            }
            else
            {
                articleCount = Convert.ToInt32(config.articleNum.Value);
            }


            while (threadFlag)
            {
                Interlocked.Exchange(ref channelIndex, 0);

                while (channelIndex < parent.channelArray.Count)
                {
                    Interlocked.Exchange(ref articleIndex, 0);

                    // All three bounds are rechecked on every pass because the channel threads and
                    // restartThread can change these lists while this loop runs.
                    while (articleIndex < articleCount && channelIndex < parent.channelArray.Count && articleIndex < parent.channelArray[channelIndex].articleTitles.Count)
                    {

                        // The balloon is shown on the UI thread that owns the icon. It lasts 200
                        // ms less than the sleep below, so with an interval of 5 it shows for 4800
                        // ms and closes before the next one.
                        parent.Invoke((MethodInvoker)delegate
                        {
                            parent.notifyIcon.ShowBalloonTip((Convert.ToInt32(config.interval.Value) * 1000) - 200
                                , parent.getChannelNameAt(channelIndex), parent.channelArray[channelIndex].articleTitles[articleIndex], ToolTipIcon.None);
                        });


                        Thread.Sleep(Convert.ToInt32(config.interval.Value) * 1000);

                        Interlocked.Increment(ref articleIndex);
                    }

                    Interlocked.Increment(ref channelIndex);

                }


            }



        }

        public void goCurrentArticle()
        {
            // Throws if the indices point past the current lists. Only absolute http or https
            // links are opened, and launch failures are ignored.
            string url = parent.channelArray[channelIndex].articleURLs[articleIndex];
            Uri uri;

            if (Uri.TryCreate(url, UriKind.Absolute, out uri)
                && (uri.Scheme == Uri.UriSchemeHttp || uri.Scheme == Uri.UriSchemeHttps))
            {
                try
                {
                    Process.Start(url);
                }
                catch (Win32Exception)
                {

                }
            }
        }



        public void Terminate()
        {
            // The outer loop sees this only after it finishes a full pass over every channel.
            threadFlag = false;
        }
    }
}
