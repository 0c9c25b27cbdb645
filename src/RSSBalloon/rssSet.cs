/*
 * Holds the subscription list as four parallel ArrayLists: names, feed URLs, reload times in
 * minutes, and homepages. The same index in each list describes the same feed, and ChannelThread
 * reads them by that index. The addData overloads append one entry to every list and differ only
 * in how the reload time and homepage are filled in. Errors are shown in a dialog instead of being
 * thrown.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace RSSBalloon
{
	public class rssSet
	{

        public ArrayList rssName;
        public ArrayList rssUrl;
        public ArrayList reloadTime;
        public ArrayList Homepage;

        /// <summary>
        /// In minutes, as ChannelThread multiplies it to milliseconds.
        /// </summary>
        const int DefaultReloadTime = 60;
        

        public rssSet()
		{
            rssName = new ArrayList();
            rssUrl = new ArrayList();
            reloadTime = new ArrayList();
            Homepage = new ArrayList();
		}

         
        public void addData(string name, string url)
        {
            try
            {
                rssName.Add(name);
                rssUrl.Add(url);
                reloadTime.Add(DefaultReloadTime);
                Homepage.Add("");

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error");
            }
        }

        public void addData(string name, string url, string homepage)
        {
            try
            {
                rssName.Add(name);
                rssUrl.Add(url);
                reloadTime.Add(DefaultReloadTime);
                Homepage.Add(homepage);

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error");
            }
        }


        public void addData(string name, string url, int time, string homepage)
        {
            try
            {
                rssName.Add(name);
                rssUrl.Add(url);
                reloadTime.Add(time);
                Homepage.Add(homepage);

            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error");
            }
        }

        public void addData(string name, string url, int time)
        {
            try
            {
                // The URL is parsed before any list is touched, so an invalid URL throws here and
                // adds nothing to any list.
                Uri uri = new Uri(url);
                
                rssName.Add(name);
                rssUrl.Add(url);
                reloadTime.Add(time);


                // Builds the homepage from the feed URL's authority, meaning its host plus any
                // non-default port, and always uses the http scheme.
                Homepage.Add("http://" + uri.Authority);
                
            }
            catch (Exception Ex)
            {
                MessageBox.Show(Ex.Message, "Error");
            }
        }


        public Array getNames()
        {
            return rssName.ToArray();
        }

        /// <summary>
        /// Appends to three lists only and leaves Homepage unchanged.
        /// </summary>
        public void getSpec(string name, string url, int time)
        {
            rssName.Add(name);
            rssUrl.Add(url);
            reloadTime.Add(time);
        }


        public void putDefault(Array name, Array url, Array time, Array homepage)
        {

        }
    }

}
