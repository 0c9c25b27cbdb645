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

        private  int i = 0;
        private  int j = 0;

        private bool Flag = true;


        public TipSwitcher(Form1 form1, Config config)
        {
            this.parent = form1;
            this.config = config;
        }


        public void Run()
        {

            int articleCount;


            if (Convert.ToInt32(config.articleNum.Value) == 0)
            {
                articleCount = int.MaxValue;
            }
            else
            {
                articleCount = Convert.ToInt32(config.articleNum.Value);
            }


            while (Flag)
            {
                Interlocked.Exchange(ref i, 0);

                while (i < parent.channelArray.Count)
                {
                    Interlocked.Exchange(ref j, 0);

                    while (j < articleCount && i < parent.channelArray.Count && j < parent.channelArray[i].articleTitles.Count)
                    {

                        parent.Invoke((MethodInvoker)delegate
                        {
                            parent.notifyIcon.ShowBalloonTip((Convert.ToInt32(config.interval.Value) * 1000) - 200
                                , parent.getChannelNameAt(i), parent.channelArray[i].articleTitles[j], ToolTipIcon.None);
                        });


                        Thread.Sleep(Convert.ToInt32(config.interval.Value) * 1000);

                        Interlocked.Increment(ref j);
                    }

                    Interlocked.Increment(ref i);

                }


            }



        }

        public void goCurrentArticle()
        {
            string url = parent.channelArray[i].articleURLs[j];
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
            Flag = false;
        }
    }
}
