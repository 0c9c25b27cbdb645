/*
 * Polls one subscribed feed in a loop on its own thread and keeps two parallel lists, item titles
 * and item links, where position i in each list is the feed's i-th "item". The constructor copies
 * this feed's settings out of the shared Config by index. Run then repeats three steps: load the
 * XML, walk every item to overwrite changed slots or append new ones, and sleep for reloadTime
 * minutes. Form1 and TipSwitcher read the public lists from other threads, and setThreadState
 * clears the loop flag.
 */
using System;
using System.Collections.Generic;

using System.Xml;
using System.Windows.Forms;
using System.Threading;


namespace RSSBalloon
{
    /// <summary>
    /// フィード毎に記事を監視するスレッド
    /// </summary>
    public class ChannelThread
    {
        

        ///<summary>
        /// チャンネルのURL
        /// </summary>
        string URL;

        /// <summary>
        /// チャンネルの名前
        /// </summary>
        public string name;

        /// <summary>
        /// ホームページのURL
        /// </summary>
        string homepage;

        /// <summary>
        /// スレッドの再読込の時間
        /// </summary>
        int reloadTime;

        /// <summary>
        /// スレッド瀬のチャンネルの数
        /// </summary>
        int index;

        /// <summary>
        /// スレッド終了のためのフラグ
        /// </summary>
        bool threadFlag = true;

        /// <summary>
        /// 記事のタイトルのList
        /// </summary>
        public List<string> articleTitles;

        /// <summary>
        /// 記事のURLのList
        /// </summary>
        public List<string> articleURLs;


        public Config config;

        public ChannelThread(Config config, int i)
        {
            this.config = config;

            this.index = i;

            articleTitles = new List<string>();
            articleURLs = new List<string>();

            // rssSet keeps its four lists in step, so the same index selects the same feed's name,
            // URL, homepage and reload time.
            name = config.readSet.rssName[index].ToString();
            URL = config.readSet.rssUrl[index].ToString();
            homepage = config.readSet.Homepage[index].ToString();
            // The reload time is in minutes, and Run multiplies it by 60,000, so the default of 60
            // gives a sleep of 3,600,000 ms.
            reloadTime = (int)config.readSet.reloadTime[index];

        }

        /// <summary>
        /// スレッドが監視する処理、feedを reloadTime * 1000 * 60 (ms) 毎に読み込みを行い、記事が更新されていないかチェックして、
        /// されていれば記事のタイトル、URLを更新する。
        /// </summary>
        public void Run()
        {

            while (threadFlag)
            {
                XmlDocument xml = new XmlDocument();
                // With no resolver, external DTDs and entities referenced by the feed are not
                // fetched while loading.
                xml.XmlResolver = null;

                try
                {
	                xml.Load(URL);
                }
                catch(Exception)
                {
                    // A failed load shows a blocking dialog on this worker thread, then waits a
                    // full reload period before retrying; the lists keep their previous contents.
                    MessageBox.Show("feed データを取得できません。", "Error", MessageBoxButtons.OK, MessageBoxIcon.Stop);
                    Thread.Sleep(this.reloadTime * 1000 * 60);
                    continue;
                }
            
                //XMLのルート要素
      
                XmlElement root = xml.DocumentElement;
               
                //rss要素のitemをすべて取得
                XmlNodeList items = root.GetElementsByTagName("item");
               
                //item内をforeach
                for (int i = 0; i < items.Count; i++)
                {
                    //item要素
                    XmlNode item = items[i];
                   
                    // A missing title or link element becomes an empty string, so the lists never
                    // hold null and the Equals call below always has a target.
                    string title = item["title"]?.InnerText ?? "";
                    string link = item["link"]?.InnerText ?? "";

                    try
                    {
                        // Only the title decides whether a slot is updated, so a link that changes
                        // under an unchanged title is not stored. With three stored entries and i
                        // = 3, the indexer throws and the catch appends, which makes the new entry
                        // index 3.
                        if (!articleTitles[i].Equals(title))
                        {
                            articleTitles[i] = title;
                            articleURLs[i] = link;
                        }
                    }

                    catch (ArgumentOutOfRangeException)
                    {

                        articleTitles.Add(title);
                        articleURLs.Add(link);
                    }

                    Application.DoEvents();

                }

                // The flag is only rechecked after this sleep, so a stop request waits out the
                // current reload period.
                Thread.Sleep(this.reloadTime * 1000 * 60);
            }

        }

        public void setThreadState(bool flag)
        {
            threadFlag = flag;
        }


        private delegate void PanelAddDelegate();

    }

}
