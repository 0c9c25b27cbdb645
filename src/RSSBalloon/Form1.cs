/*
 * Runs the tray-icon application: it builds the tray menu, checks a remote version file, loads
 * Config, and starts one ChannelThread per configured feed plus a TipSwitcher thread that cycles
 * balloon tips. Setup happens in the constructor in a fixed order: duplicate-instance check,
 * components, window handle, version check, Init, then either the first-run prompt or InitThread.
 * channelArray is shared with TipSwitcher, which reads it from its own thread, and restartThread
 * replaces it. Two timers hand control back and forth to step the current channel and article
 * indices. Exit aborts every thread before ending the process.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.IO;
using System.Net;
using System.Threading;
using System.Windows.Forms;

namespace RSSBalloon
{
    public class Form1 : Form
    {
        # region  フィールド

        /// <summary>
        /// Multiplier from seconds to milliseconds, also reused as a balloon tip duration.
        /// </summary>
        const int interval = 1000;

        private ToolTip toolTip1;

        public System.Windows.Forms.Timer timer;

        public System.Windows.Forms.Timer channeltimer;

        public bool firstExecution = false;

        public int currentIndex = 0;

        private string versionURL = "http://files.example/soft/RSSBalloonVersion.txt";

        public int article = 0;

        /// <summary>
        /// Static so that the single Config instance created in Init is shared by this form and the
        /// classes given it.
        /// </summary>
        public static Config config;

        #endregion

        #region コンポーネント

        private System.ComponentModel.IContainer components = null;

        private ContextMenuStrip contextMenu;

        private System.Windows.Forms.ToolStripMenuItem configToolStripMenuItem;

        private System.Windows.Forms.ToolStripSeparator toolStripSeparator1;

        private System.Windows.Forms.ToolStripMenuItem exitToolStripMenuItem;

        public NotifyIcon notifyIcon;

        private System.Windows.Forms.ToolStripMenuItem versionToolStripMenuItem;


        #endregion




        private List<Thread> threadArray;

        public List<ChannelThread> channelArray;

        private TipSwitcher switcher;

        private Thread switcherThread;

        private VersionInfo ver;

        # region Winformから作られた部分
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form1));
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.timer = new System.Windows.Forms.Timer(this.components);
            this.channeltimer = new System.Windows.Forms.Timer(this.components);
            this.notifyIcon = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.configToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.toolStripSeparator1 = new System.Windows.Forms.ToolStripSeparator();
            this.exitToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.contextMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // timer
            // 
            this.timer.Interval = 1000;
            this.timer.Tick += new System.EventHandler(this.timer_Tick);
            // 
            // channeltimer
            // 
            this.channeltimer.Interval = 1000;
            this.channeltimer.Tick += new System.EventHandler(this.channeltimer_Tick);
            // 
            // notifyIcon
            // 
            this.notifyIcon.ContextMenuStrip = this.contextMenu;
            this.notifyIcon.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon.Icon")));
            this.notifyIcon.Text = "RSSBalloon";
            this.notifyIcon.Visible = true;
            this.notifyIcon.BalloonTipClicked += new System.EventHandler(this.notifyIcon_BalloonTipClicked);
            this.notifyIcon.MouseDoubleClick += new System.Windows.Forms.MouseEventHandler(this.notifyIcon_MouseDoubleClick);
            // 
            // contextMenu
            // 
            this.contextMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.configToolStripMenuItem,
            this.versionToolStripMenuItem,
            this.toolStripSeparator1,
            this.exitToolStripMenuItem});
            this.contextMenu.Name = "contextMenu";
            this.contextMenu.ShowImageMargin = false;
            this.contextMenu.Size = new System.Drawing.Size(85, 76);
            // 
            // configToolStripMenuItem
            // 
            this.configToolStripMenuItem.Name = "configToolStripMenuItem";
            this.configToolStripMenuItem.Size = new System.Drawing.Size(84, 22);
            this.configToolStripMenuItem.Text = "&Config";
            this.configToolStripMenuItem.Click += new System.EventHandler(this.configToolStripMenuItem_Click);
            // 
            // versionToolStripMenuItem
            // 
            this.versionToolStripMenuItem.Name = "versionToolStripMenuItem";
            this.versionToolStripMenuItem.Size = new System.Drawing.Size(84, 22);
            this.versionToolStripMenuItem.Text = "&Version";
            this.versionToolStripMenuItem.Click += new System.EventHandler(this.versionToolStripMenuItem_Click);
            // 
            // toolStripSeparator1
            // 
            this.toolStripSeparator1.Name = "toolStripSeparator1";
            this.toolStripSeparator1.Size = new System.Drawing.Size(81, 6);
            // 
            // exitToolStripMenuItem
            // 
            this.exitToolStripMenuItem.Name = "exitToolStripMenuItem";
            this.exitToolStripMenuItem.Size = new System.Drawing.Size(84, 22);
            this.exitToolStripMenuItem.Text = "E&xit";
            this.exitToolStripMenuItem.Click += new System.EventHandler(this.exitToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(481, 25);
            this.ControlBox = false;
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
            this.Name = "Form1";
            this.ShowIcon = false;
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
            this.Text = "Form1";
            this.TopMost = true;
            this.FormClosed += new System.Windows.Forms.FormClosedEventHandler(this.Form1_FormClosed);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.contextMenu.ResumeLayout(false);
            this.ResumeLayout(false);

        }


        #endregion


        public Form1()
        {
            // Called directly rather than through the Load event, so the duplicate-instance check
            // runs before any component or thread exists.
            Form1_Load(this, EventArgs.Empty);

            this.Visible = false;

            this.InitializeComponent();

            // The form is never shown, so the handle is created explicitly; TipSwitcher's Invoke
            // calls need it.
            this.CreateHandle();

            // True only when the user accepts an update, in which case the process ends without
            // starting any feed threads.
            if (checkNewVersion())
            {
                Application.ExitThread();
                
                Environment.Exit(0);


            }
            else
            {
                Init();

                
                // With no feeds configured, no threads start and the Config window is opened
                // instead; firstExecution stays true, so restartThread then skips aborting threads
                // that were never made.
                if (config.readSet.rssName.Count == 0 || firstExecution)
                {
                    firstExecution = true;

                    MessageBox.Show("購読設定を行ってください。", "初回起動",
                    MessageBoxButtons.OK, MessageBoxIcon.Information);

                    config.Visible = true;
                }
                else
                {
                    InitThread();
                    
                }
            }
        }



        public static bool PrevInstance()
        {
            // Counts processes with this executable's name, including this one, so more than one
            // means another copy is running.
            String myname = Process.GetCurrentProcess().ProcessName;

            if (Process.GetProcessesByName(myname).Length > 1) return true;
            else return false;
        }


        public void InitThread()
        {
            notifyIcon.ShowBalloonTip
                (500, "RSSBalloon", "feedを読み込み中です...", ToolTipIcon.Info);
            
            startThread();

            switcherThread = new Thread(switcher.Run);

            // Gives the channel threads a short head start before the switcher begins reading
            // their lists.
            Thread.Sleep(500);

            switcherThread.Start();

        }

        public void startThread()
        {
            Cursor tempCorsor = Cursor.Current;

            Cursor.Current = Cursors.AppStarting;

            threadArray = new List<Thread>();

            channelArray = new List<ChannelThread>();

            try
            {

                // Index i in channelArray, threadArray and the config lists all refer to the same
                // feed. An exception stops the loop, leaving any feeds already started running.
                for (int i = 0; i < config.readSet.rssName.Count; i++)
                {
                    ChannelThread channelThread = new ChannelThread(config, i);
                    channelArray.Add(channelThread);

                    threadArray.Add( new System.Threading.Thread(channelThread.Run) );

                    threadArray[i].Start();
                }

                
            }
            catch(Exception e)
            {
                System.Console.WriteLine(e);
            }
            
  
            // Holds the busy cursor for three seconds while the workers make their first load.
            Thread.Sleep(3000);

            Cursor.Current = tempCorsor;


        }


        public void restartThread()
        {

            notifyIcon.ShowBalloonTip(interval, "RSSBalloon", "初期化中...", ToolTipIcon.Info);


            if (!firstExecution)
            {
                for (int i = 0; i < threadArray.Count; i++)
                {
                    // Old workers are aborted before startThread replaces both lists with new
                    // ones.
                    threadArray[i].Abort();
                }
            }

            startThread();

        }

        /// <summary>
        /// Returns null for an index past the end instead of throwing; channeltimer_Tick treats
        /// null as the end of the channel list.
        /// </summary>
        private ChannelThread getChannelAt(int i)
        {
            try
            {
                return channelArray[i];
            }
            catch(Exception)
            {
                return null;
            }
        }


        /// <summary>
        /// Unlike getChannelAt, this throws for an out-of-range index.
        /// </summary>
        public string getChannelNameAt(int i)
        {
            return channelArray[i].name;
        }


        private void showNoContent()
        {
            
        }

        private void Init()
        {
            config = new Config(this);

            switcher = new TipSwitcher(this, config);

            // config.interval is in seconds, so a value of 5 gives a 5000 ms tick for both timers.
            timer.Interval = ((int)config.interval.Value) * interval;
            channeltimer.Interval = ((int)config.interval.Value) * interval;
        }


        private bool checkNewVersion()
        {
            ver = new VersionInfo();

            try
            {
                WebResponse webres = WebRequest.Create(versionURL).GetResponse();

                StreamReader sr = new StreamReader(webres.GetResponseStream());

                // Compares the local and remote versions as strings, not as numbers. Only a "Yes"
                // answer returns true; declining returns false.
                if (ver.getVersion().CompareTo(sr.ReadLine().Trim()) < 0)
                {
                    if (MessageBox.Show("新しいバージョンが公開されています。終了させて更新を行いますか？", "Information",
                        MessageBoxButtons.YesNo, MessageBoxIcon.Information) == DialogResult.Yes)
                    {
                        Process.Start("http://files.example/category/1271914-1.html");
                    
                        sr.Close();
                        webres.Close();
                        notifyIcon.Dispose();

                        return true;
                    }
                }
                else
                return false;
            }
            catch (Exception)
            {
                // Any network or read failure is reported and treated as "no update", so startup
                // continues.
                MessageBox.Show("更新チェックが行えませんでした。", "Error",
                    MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
            }

            return false;
        }


        public int getOpacity() 
        {
            // Converts between percent and the form's 0–1 Opacity, so 80 maps to 0.8 and back.
            return (int)(this.Opacity * 100);
        }

        public void setOpacity(int value)
        {
            this.Opacity = value / 100.0;
        }

        private void tickChannel()
        {

        }



        private void timer_Tick(object sender, EventArgs e)
        {
            // Wraps to the first channel once the index has run past the last one, then hands
            // control to channeltimer.
            if (currentIndex >= channelArray.Count)
                currentIndex = 0;

            channeltimer.Enabled = true;
            timer.Enabled = false;

        }



        private void Form1_FormClosed(object sender, FormClosedEventArgs e)
        {

        }

        private void channeltimer_Tick(object sender, EventArgs e)
        {
            ChannelThread c = getChannelAt(currentIndex);


            // The increment happens before the comparison, so a channel with 3 titles steps
            // article to 1 and 2, and then 3 ≥ 3 moves on to the next channel and hands back to
            // timer.
            if (c == null || ++article >= c.articleTitles.Count)
            {
                article = 0;

                ++currentIndex;

                channeltimer.Enabled = false;
                timer.Enabled = true;
            }
        }



        private void Form1_Load(object sender, EventArgs e)
        {
            if (PrevInstance())
            {
                MessageBox.Show("既に起動中です", "", MessageBoxButtons.OK, MessageBoxIcon.Exclamation); 

                Application.Exit();

                Environment.Exit(0);
            }
        }

        private void configToolStripMenuItem_Click(object sender, EventArgs e)
        {
            config.Visible = config.Visible ? false : true;
        }




        private void exitToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Each shutdown step has its own try, so a failure aborting the workers still lets the
            // switcher be aborted and the icon be disposed.
            try
            {
                foreach (Thread t in this.threadArray)
                    t.Abort();
            }
            catch(Exception) {}

            finally
            {
                try
                {
                    this.switcherThread.Abort();

                }
                catch(Exception) {}

                finally
                {
                    // Disposing the icon removes it from the tray before the process ends.
                    this.notifyIcon.Dispose();

                    Application.Exit();

                    Environment.Exit(0);
                }
            }

        }

        private void notifyIcon_MouseDoubleClick(object sender, MouseEventArgs e)
        {
            config.Visible = config.Visible ? false : true;
        }

        private void versionToolStripMenuItem_Click(object sender, EventArgs e)
        {
            ver.ShowDialog();
        }

        private void notifyIcon_BalloonTipClicked(object sender, EventArgs e)
        {
            // Opens the article at TipSwitcher's current indices, which is the one whose balloon
            // was last shown.
            switcher.goCurrentArticle();
        }


    }
}
