/*
 * Implements the settings dialog that edits window opacity, the article switch interval, the
 * per-feed article limit and the subscribed feed list, and stores them in an XML file in the
 * working directory. The constructor that takes the main form fills the preset list, then reads
 * the file so the controls and readSet match the saved values. Feed edits change readSet's
 * parallel lists and readList together, so that index i means the same feed in both. OK saves the
 * file, sets the main form's timers and starts or restarts its threads. Cancel throws away edits
 * by rebuilding readSet from the file.
 */
using System;
using System.Windows.Forms;
using System.IO;
using System.Xml;


namespace RSSBalloon
{
	public partial class Config : System.Windows.Forms.Form,System.ICloneable
	{
		/// <summary>
		/// The main form. Opacity and TopMost changes are pushed to it as they happen, and OK
		/// drives its timers and threads. It is null after the parameterless constructor, so any
		/// handler that touches it would throw then.
		/// </summary>
		private Form1 parent;

		//設定ファイル
		public const string SettingFileName = "RSSBalloon.xml";
		
		private System.Windows.Forms.Button confCancel;
		private System.Windows.Forms.Button confOK;
		private System.Windows.Forms.TabPage tabPage1;
		/// <summary>
		/// Seconds between article switches, limited to 5..120 by the designer settings. OK
		/// multiplies it by 1000 for the timers.
		/// </summary>
		public System.Windows.Forms.NumericUpDown interval;
		private System.Windows.Forms.Label label7;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.NumericUpDown trackVolume;
		private System.Windows.Forms.CheckBox tranceparentEnable;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.TrackBar tranceTrack;
		private System.Windows.Forms.CheckBox beTop;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.Button ListDel;
		private System.Windows.Forms.Button ListEdit;
		/// <summary>
		/// Item i must be the same feed as entry i in readSet's parallel lists. Delete and edit
		/// rely on this.
		/// </summary>
		public System.Windows.Forms.ListBox readList;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.NumericUpDown userReloadTime;
		private System.Windows.Forms.Label label6;
		private System.Windows.Forms.Button addUser;
		private System.Windows.Forms.TextBox userUrl;
		private System.Windows.Forms.TextBox userName;
		private System.Windows.Forms.Label label5;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Button addPreset;
		private System.Windows.Forms.ComboBox presetBox;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.TabControl tabControl;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.Label label10;
		/// <summary>
		/// Articles shown per feed, 0..200. The label states that 0 shows all of them.
		/// </summary>
		public System.Windows.Forms.NumericUpDown articleNum;

		//プリセット用
		private rssSet preset;

		//ユーザー定義用
		public rssSet readSet;
		
		/// <summary>
		/// Builds only the controls. It sets no presets, readSet or parent.
		/// </summary>
		public Config()
		{
			InitializeComponent();
		}

		public Config(Form1 parent)
		{
			this.parent = parent;
			InitializeComponent();

			
			// ValueInit must run first, because LoadConfigFile adds channels to the readSet that
			// ValueInit creates.
			ValueInit();
			LoadConfigFile();
			
			//デフォルトボタンに OK，Cancel ボタンを設定
			this.AcceptButton = confOK;
			this.CancelButton = confCancel;
		}

		/// <summary>
		/// メンバーをコピーしたクローンを作成する
		/// </summary>
		/// <returns></returns>
		public object Clone(){
			// A shallow copy. The clone shares the controls, readSet and parent with this
			// instance.
			return this.MemberwiseClone();
		}

		//---------------------------------------
		//設定ファイル処理
		//---------------------------------------
		/// <summary>
		/// 設定ファイルを読みこむ
		/// </summary>
		private void LoadConfigFile(){
			// When the file is absent, loading is skipped and the designer defaults and an empty
			// readSet remain. The FileNotFoundException branch below runs only if the file
			// disappears after this check, and it then creates an empty file.
			if (File.Exists(SettingFileName)){
				try{
					XmlDocument xmlDoc=new XmlDocument();
					// With no resolver, external DTDs and entities are not fetched while the file
					// loads.
					xmlDoc.XmlResolver=null;
					xmlDoc.Load(SettingFileName);//XMLファイルの読み込み

					XmlElement rootElem=xmlDoc.DocumentElement;

					// The env elements are read by position: 0 always on top, 1 translucency on, 2
					// opacity percent, 3 interval, 4 article limit. SaveConfigFile writes them in
					// this order. If one is missing, the indexer returns null and the general
					// catch shows the error and exits.
					XmlNodeList envList=rootElem.GetElementsByTagName("env");
					// Only the exact text "True" that bool.ToString produces gives a checked box.
					// Any other value gives unchecked.
					this.beTop.Checked=((XmlElement)envList[0]).GetAttribute("value").Equals("True")?true:false;
					this.tranceparentEnable.Checked
						=((XmlElement)envList[1]).GetAttribute("value").Equals("True")?true:false;
					
					// One percent feeds both the number box and the slider. A value outside 0..100
					// throws from the setter. Setting trackVolume.Value to a new value fires
					// trackVolume_ValueChanged, which already calls setOpacity. The branch below
					// then replaces that with 100 when translucency is off.
					int transparcy=int.Parse(((XmlElement)envList[2]).GetAttribute("value"));
					this.trackVolume.Value=transparcy;
					this.tranceTrack.Value=transparcy;
					if (tranceparentEnable.Checked==true){
						this.tranceTrack.Enabled=true;
						this.trackVolume.Enabled=true;
						parent.setOpacity(transparcy);
					}else{
						parent.setOpacity(100);
					}

					// A value outside the 5..120 range throws, and the general catch handles it.
					this.interval.Value=Convert.ToInt32(((XmlElement)envList[3]).GetAttribute("value"));
					this.articleNum.Value=Convert.ToDecimal(((XmlElement)envList[4]).GetAttribute("value"));

					envList=null;

					// Channel children are read by position: name, homepage, url, time. This works
					// because XmlDocument drops indentation whitespace by default. For example,
					// <name>A</name><homepage>h</homepage><url>u</url><time>60</time> becomes
					// addData("A","u",60,"h"). An empty element has no FirstChild and throws.
					XmlNodeList chanList=rootElem.GetElementsByTagName("channel");
					for(int i=0;i<chanList.Count;i++){
						XmlNode channel=chanList[i];
						XmlNodeList elemList=channel.ChildNodes;

						string name=elemList[0].FirstChild.Value;
						string hpUrl=elemList[1].FirstChild.Value;
						string rssUrl=elemList[2].FirstChild.Value;
						int reloadTime=int.Parse(elemList[3].FirstChild.Value);

						// Loading appends to readSet, so loading twice without a reset would
						// duplicate entries. Cancel creates a new readSet first for this reason.
						readSet.addData(name,rssUrl,reloadTime,hpUrl);

					}
					// readList is rebuilt from readSet after all channels are added, so the
					// indexes line up.
					readList.Items.Clear();
					foreach(string ssName in readSet.getNames()){
						readList.Items.Add(ssName);
					}
					
				}catch(System.IO.FileNotFoundException){
					//ファイルが見つからなかった場合
					Console.Error.WriteLine("creat setting file.");
					FileStream st=File.Create(SettingFileName);
					if(st!=null)st.Close();
				}catch(System.Exception ee){
					// Any other load failure shows the exception and closes the application.
					System.Windows.Forms.MessageBox.Show(ee.ToString(),
						ee.Message);
					Application.Exit();
				}
			}

			
		}
		/// <summary>
		/// 設定ファイルを出力
		/// </summary>
		public void SaveConfigFile(){
			// The outer try catches a failure to create the writer. The inner finally closes the
			// writer on every path once it exists.
			try{
				//出力準備。途中で例外が発生しても確実に閉じられるように完全に出力を終了してから例外処理。
				XmlTextWriter writer=new XmlTextWriter(SettingFileName,System.Text.Encoding.Default);

				try{
					//整形して出力する。
					writer.Formatting=Formatting.Indented;
					writer.Indentation=6;
					
					//ヘッダ
					writer.WriteStartDocument();
					//ルートエレメント
					writer.WriteStartElement("config");
					
					//一般設定
					writer.WriteStartElement("env");
					// Each setting is written as an env element holding a value attribute, with
					// its name as text. The loader reads only the attribute and the element's
					// position.
					writer.WriteAttributeString("value",beTop.Checked.ToString());
					writer.WriteName("AlwaysOnTop");
					writer.WriteEndElement();

					writer.WriteStartElement("env");
					writer.WriteAttributeString("value",tranceparentEnable.Checked.ToString());
					writer.WriteName("Tranceparent");
					writer.WriteEndElement();

					writer.WriteStartElement("env");
					// The stored opacity is the main form's current value, not the slider's. When
					// translucency is unchecked, the handlers leave the main form at 100, so 100
					// is saved.
					writer.WriteAttributeString("value",parent.getOpacity().ToString());
					writer.WriteName("TrancePercent");
					writer.WriteEndElement();

					writer.WriteStartElement("env");
					writer.WriteAttributeString("value",interval.Value.ToString());
					writer.WriteName("Interval");
					writer.WriteEndElement();

					writer.WriteStartElement("env");
					writer.WriteAttributeString("value",articleNum.Value.ToString());
					writer.WriteName("ArticleLimit");
					writer.WriteEndElement();


					//登録リストの書き出し
					for(int i=0;i<readSet.rssName.Count;i++){	

						//リストデータ
						writer.WriteStartElement("channel");

						//名前
						writer.WriteStartElement("name");
						writer.WriteString(readSet.rssName[i].ToString());
						writer.WriteEndElement();

						//Homepage
						writer.WriteStartElement("homepage");
						writer.WriteString(readSet.Homepage[i].ToString());
						writer.WriteEndElement();

						//url
						writer.WriteStartElement("url");
						writer.WriteString(readSet.rssUrl[i].ToString());
						writer.WriteEndElement();

						//time
						writer.WriteStartElement("time");
						writer.WriteString(readSet.reloadTime[i].ToString());
						writer.WriteEndElement();

						writer.WriteEndElement();
						
					}

					//エレメント終了
					writer.WriteEndElement();
					//ドキュメント終了
					writer.WriteEndDocument();
					
				}catch(System.IO.FileNotFoundException fe){
					// Only FileNotFoundException is handled here. Other exceptions pass through
					// the finally block to the outer catch, which exits.
					System.Windows.Forms.MessageBox.Show(fe.StackTrace,
						fe.Message,
						MessageBoxButtons.OK,MessageBoxIcon.Error);

				}finally{
					writer.Close();
				}
			
			}catch(System.Exception e){
				System.Windows.Forms.MessageBox.Show(e.StackTrace,
					e.Message,
					MessageBoxButtons.OK,MessageBoxIcon.Error);
				
				Application.Exit();
			}
		}
		//--------------------------------------------
		//--------------------------------------------
		//その他メソッド
		//--------------------------------------------
		/// <summary>
		/// 初期化
		/// </summary>
		private void ValueInit(){
			//Windows9x系では半透明をダイアログ上から切り離す
			if(Environment.OSVersion.Platform!=PlatformID.Win32NT){
				// On platforms other than NT, the translucency box is forced off and disabled.
				this.tranceparentEnable.Checked=false;
				this.tranceparentEnable.Enabled=false;
			}

			//ユーザー登録
			readSet=new rssSet();

			// The order of the presets sets the combo box indexes that addPreset uses to index the
			// preset lists.
			preset=new rssSet();
			//プリセットセットを登録
			preset.addData("セキュリティ屋の卵の独り言",
				"http://blog.example/index20.rdf","http://blog.example/");
			preset.addData("アサヒ･コム速報ニュース",
				"http://www3.asahi.com/rss/index.rdf","http://www.asahi.com/");
			preset.addData("デジタル週刊ポスト",
				"http://www.ebookjapan.jp/rss/genre/post/index.rdf","http://www.ebookjapan.jp/");
			preset.addData("Slashdot.jp",
				"http://slashdot.jp/index.rss","http://slashdot.jp/");
			preset.addData("ITmedia News 速報",
				"http://rss.rssad.jp/rss/itm/2.0/news_bursts.xml",
				"http://www.itmedia.co.jp/news/bursts/");
			preset.addData("RBB TODAY",
				"http://www.rbbtoday.com/rss/rbb.rdf","http://www.rbbtoday.com/");
			preset.addData("WIRED NEWS",
				"http://hotwired.goo.ne.jp/news/index.rdf","http://hotwired.goo.ne.jp/");
			preset.addData("X51.ORG",
				"http://x51.org/index.rdf","http://x51.org/");
			preset.addData("nikkeibp.jp",
				"http://nikkeibp.jp/jp/flash/index.rdf","http://nikkeibp.jp/");
			preset.addData("IT Pro",
				"http://itpro.nikkeibp.co.jp/rss/news.rss","http://itpro.nikkeibp.co.jp/");
			preset.addData("デジタルAREA・総合",
				"http://arena.nikkeibp.co.jp/index.rdf","http://arena.nikkeibp.co.jp/");
			preset.addData("CNET Japan",
				"http://japan.cnet.com/rss/index.rdf","http://japan.cnet.com/");
			preset.addData("MYCOM PC WEB",
				"http://pcweb.mycom.co.jp/haishin/rss/index.rdf","http://pcweb.mycom.co.jp/");
			preset.addData("Engadget Japanese",
				"http://japanese.engadget.com/rss.xml ","http://japanese.engadget.com/");
			preset.addData("GIGAZINE",
				"http://gigazine.net/index.php?/news/rss_2.0/","http://gigazine.net/");
			preset.addData("excite 世界びっくりニュース",
				"http://www.excite.co.jp/News/xml/rss_excite_news_odd_index_utf_8.dcg",
				"http://www.excite.co.jp/News/");
			preset.addData("japan.linux.com -- main section",
				"http://japan.linux.com/japanlinuxcom.rdf",
				"http://japan.linux.com/");
			preset.addData("japan.linux.com -- news",
				"http://japan.linux.com/news.rdf","http://japan.linux.com/");
			preset.addData("sourceforge.net release",
				"http://sourceforge.net/export/rss_sfnewreleases.php","http://sourceforge.net/");
			preset.addData("sourceforge.jp release",
				"http://sourceforge.jp/export/rss_sfnewreleases.php","http://sourceforge.jp/");
			preset.addData("Neowing J-POP CDリリース情報",
				"http://www.neowing.co.jp/rss/jpop_cd_new_ver10.rdf","http://www.neowing.co.jp/");
			preset.addData("Neowing アニメ CDリリース情報",
				"http://www.neowing.co.jp/rss/anime_cd_new_ver10.rdf","http://www.neowing.co.jp/");
			preset.addData("Neowing アニメ DVDリリース情報",
				"http://www.neowing.co.jp/rss/anime_dvd_new_ver10.rdf","http://www.neowing.co.jp/");
			preset.addData("Neowing J-POP CDリリース予定",
				"http://www.neowing.co.jp/rss/jpop_cd_advance_ver10.rdf","http://www.neowing.co.jp/");
			preset.addData("Neowing アニメ CDリリース予定",
				"http://www.neowing.co.jp/rss/anime_cd_advance_ver10.rdf","http://www.neowing.co.jp/");
			preset.addData("Neowing アニメ DVDリリース予定",
				"http://www.neowing.co.jp/rss/anime_dvd_advance_ver10.rdf","http://www.neowing.co.jp/");

			// Binds the combo box to the names, so SelectedIndex i matches entry i in the preset
			// lists.
			presetBox.DataSource=preset.getNames();
		}

		/// <summary>
		/// Returns the displayed name at index i. An index out of range throws.
		/// </summary>
		public string getRSSNameAt(int i){
			return this.readList.Items[i].ToString();
		}

		//透明度の数値を変更したとき
		private void trackVolume_ValueChanged(object sender, System.EventArgs e)
		{
			// Keeps the slider in step and applies the opacity. Setting a TrackBar's Value in code
			// does not raise Scroll, so the two handlers do not call each other in a loop.
			int percent=(int)trackVolume.Value;
			tranceTrack.Value=percent;
			parent.setOpacity(percent);
		}

		//透明度スライダーを動かしたとき
		private void tranceTrack_Scroll(object sender, System.EventArgs e)
		{
			// The slider's 0..100 range is used directly as a percent. For example, dragging to 40
			// passes 40 to setOpacity.
			int percent=tranceTrack.Value;
			trackVolume.Text=percent.ToString();
			parent.setOpacity(percent);
		}

		//半透明の有効・無効
		private void tranceparentEnable_CheckedChanged(object sender, System.EventArgs e)
		{
			// Checking the box applies the slider's current value. Unchecking it disables both
			// controls and forces 100, while the slider keeps its value for later.
			if(tranceparentEnable.Checked==true){
				this.tranceTrack.Enabled=true;
				this.trackVolume.Enabled=true;
				parent.setOpacity(this.tranceTrack.Value);
			}else{
				this.tranceTrack.Enabled=false;
				this.trackVolume.Enabled=false;
				parent.setOpacity(100);
			}
		}

		private void Config_Load(object sender, System.EventArgs e)
		{
		}

		private void beTop_CheckedChanged(object sender, System.EventArgs e)
		{
			// Applies the change to the main form at once, then activates this dialog again.
			parent.TopMost=beTop.Checked;
			this.Activate();
		}

		private void addPreset_Click(object sender, System.EventArgs e)
		{
			// The new list item is the last name in readSet, which matches addData appending to
			// the end.
			int i=presetBox.SelectedIndex;
			readSet.addData(preset.rssName[i].ToString(),
				preset.rssUrl[i].ToString(),preset.Homepage[i].ToString());
			this.readList.Items.Add(readSet.rssName[readSet.rssName.Count-1]);
		}

		private void ListEdit_Click(object sender, System.EventArgs e)
		{
			// Copies the selected feed into the user definition boxes, then deletes it. Adding it
			// again puts it at the end of the list. The homepage is not copied into the boxes.
			int i=this.readList.SelectedIndex;
			if(i!=-1){
				this.userName.Text=readSet.rssName[i].ToString();
				this.userUrl.Text=readSet.rssUrl[i].ToString();
				this.userReloadTime.Value=Convert.ToDecimal(readSet.reloadTime[i]);
				ListDel_Click(sender,e);
			}
		}

		private void ListDel_Click(object sender, System.EventArgs e)
		{
			// Removes index i from all four parallel lists and from readList so they stay aligned.
			// Nothing happens when the index is -1 (nothing selected).
			int i=this.readList.SelectedIndex;
			try{
				if(i!=-1){
					this.readSet.rssName.RemoveAt(i);
					this.readSet.rssUrl.RemoveAt(i);
					this.readSet.reloadTime.RemoveAt(i);
					this.readSet.Homepage.RemoveAt(i);
					this.readList.Items.RemoveAt(i);
				}
			}catch(System.ArgumentException ae){
				System.Windows.Forms.MessageBox.Show(ae.StackTrace,ae.Message);
			}
		}

		private void addUser_Click(object sender, System.EventArgs e)
		{
			// Requires a name and a URL. The reload time is in minutes, 1..1440 in steps of 30.
			if(userName.Text.Equals("")||userUrl.Text.Equals("")||
				userReloadTime.Value==0){
				System.Windows.Forms.MessageBox.Show("全ての欄に入力してください","Error");
			}else{
				this.readSet.addData(userName.Text,userUrl.Text,
					(int)userReloadTime.Value);
				this.readList.Items.Add(readSet.rssName[readSet.rssName.Count-1]);
				
				// Only the text boxes are cleared. The reload time stays for the next entry.
				this.userName.Text="";
				this.userUrl.Text="";
			}
		}

		private void confOK_Click(object sender, System.EventArgs e)
		{
			// At least one channel is required before anything is saved or started.
			if(this.readList.Items.Count==0){
				System.Windows.Forms.MessageBox.Show("購読チャンネルを1つ以上設定してください",
					"設定エラー",MessageBoxButtons.OK,MessageBoxIcon.Warning);
				return;
			}
			this.Visible=false;
			this.SaveConfigFile();
			// Both timers get the same interval in milliseconds. For example, 10 seconds becomes
			// 10000 ms.
			parent.timer.Interval=parent.channeltimer.Interval=
				(int)this.interval.Value*1000;
			// On the first run, or when the main form holds no channels, the threads are created
			// and automatic rotation starts. Otherwise the existing threads are restarted.
			if (parent.firstExecution ||
				parent.channelArray.Count==0){
				parent.InitThread();
				parent.firstExecution=false;
				parent.timer.Enabled=true;//自動再生スタート
			}else{
				parent.restartThread();
			}
		}


		private void confCancel_Click(object sender, System.EventArgs e)
		{
			// Discards edits by clearing readSet and readList and loading the file again. This
			// also restores the controls and the main form's opacity. If the file is missing, the
			// edited control values stay and readSet remains empty.
			this.readSet=new rssSet();
			this.readList.Items.Clear();
			LoadConfigFile();
			this.Visible=false;
		}

		private void linkLabel1_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
			System.Diagnostics.Process.Start("http://blog.example/");
		}
	}
}
