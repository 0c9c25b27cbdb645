using RSSBalloon;

namespace RSSBalloon
{
    partial class Config
    {
        /// <summary>
        /// 必要なデザイナ変数です。
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// 使用中のリソースをすべてクリーンアップします。
        /// </summary>
        /// <param name="disposing">マネージ リソースが破棄される場合 true、破棄されない場合は false です。</param>
        protected override void Dispose( bool disposing )
        {
            if( disposing && (components != null) )
            {
                components.Dispose();
            }
            base.Dispose( disposing );
        }

        #region Windows フォーム デザイナで生成されたコード
        /// <summary>
        /// デザイナ サポートに必要なメソッドです。 
        /// このメソッドの内容をコード エディタで変更しないでください。
        /// </summary>
        private void InitializeComponent()
        {
            this.confCancel = new System.Windows.Forms.Button();
            this.confOK = new System.Windows.Forms.Button();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.beTop = new System.Windows.Forms.CheckBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tranceTrack = new System.Windows.Forms.TrackBar();
            this.label1 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.tranceparentEnable = new System.Windows.Forms.CheckBox();
            this.trackVolume = new System.Windows.Forms.NumericUpDown();
            this.label7 = new System.Windows.Forms.Label();
            this.interval = new System.Windows.Forms.NumericUpDown();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label3 = new System.Windows.Forms.Label();
            this.presetBox = new System.Windows.Forms.ComboBox();
            this.addPreset = new System.Windows.Forms.Button();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.userName = new System.Windows.Forms.TextBox();
            this.userUrl = new System.Windows.Forms.TextBox();
            this.addUser = new System.Windows.Forms.Button();
            this.label6 = new System.Windows.Forms.Label();
            this.userReloadTime = new System.Windows.Forms.NumericUpDown();
            this.readList = new System.Windows.Forms.ListBox();
            this.ListEdit = new System.Windows.Forms.Button();
            this.ListDel = new System.Windows.Forms.Button();
            this.tabControl = new System.Windows.Forms.TabControl();
            this.label8 = new System.Windows.Forms.Label();
            this.articleNum = new System.Windows.Forms.NumericUpDown();
            this.label9 = new System.Windows.Forms.Label();
            this.label10 = new System.Windows.Forms.Label();
            this.tabPage1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tranceTrack)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackVolume)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.interval)).BeginInit();
            this.tabPage2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userReloadTime)).BeginInit();
            this.tabControl.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.articleNum)).BeginInit();
            this.SuspendLayout();
            // 
            // confCancel
            // 
            this.confCancel.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.confCancel.Location = new System.Drawing.Point(393, 326);
            this.confCancel.Name = "confCancel";
            this.confCancel.Size = new System.Drawing.Size(73, 28);
            this.confCancel.TabIndex = 4;
            this.confCancel.Text = "キャンセル";
            this.confCancel.Click += new System.EventHandler(this.confCancel_Click);
            // 
            // confOK
            // 
            this.confOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.confOK.Location = new System.Drawing.Point(314, 327);
            this.confOK.Name = "confOK";
            this.confOK.Size = new System.Drawing.Size(73, 27);
            this.confOK.TabIndex = 3;
            this.confOK.Text = "OK";
            this.confOK.Click += new System.EventHandler(this.confOK_Click);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.label10);
            this.tabPage1.Controls.Add(this.label9);
            this.tabPage1.Controls.Add(this.articleNum);
            this.tabPage1.Controls.Add(this.label8);
            this.tabPage1.Controls.Add(this.interval);
            this.tabPage1.Controls.Add(this.label7);
            this.tabPage1.Controls.Add(this.groupBox1);
            this.tabPage1.Location = new System.Drawing.Point(4, 21);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(462, 295);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "基本設定";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.groupBox2);
            this.groupBox1.Controls.Add(this.beTop);
            this.groupBox1.Location = new System.Drawing.Point(8, 6);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(446, 149);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "ウィンドウ";
            // 
            // beTop
            // 
            this.beTop.AutoSize = true;
            this.beTop.Checked = true;
            this.beTop.CheckState = System.Windows.Forms.CheckState.Checked;
            this.beTop.Enabled = false;
            this.beTop.Location = new System.Drawing.Point(28, 20);
            this.beTop.Name = "beTop";
            this.beTop.Size = new System.Drawing.Size(114, 16);
            this.beTop.TabIndex = 0;
            this.beTop.Text = "常に最前面に表示";
            this.beTop.CheckedChanged += new System.EventHandler(this.beTop_CheckedChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.trackVolume);
            this.groupBox2.Controls.Add(this.tranceparentEnable);
            this.groupBox2.Controls.Add(this.label2);
            this.groupBox2.Controls.Add(this.label1);
            this.groupBox2.Controls.Add(this.tranceTrack);
            this.groupBox2.Enabled = false;
            this.groupBox2.Location = new System.Drawing.Point(28, 57);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(388, 79);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            // 
            // tranceTrack
            // 
            this.tranceTrack.Anchor = System.Windows.Forms.AnchorStyles.Right;
            this.tranceTrack.Enabled = false;
            this.tranceTrack.LargeChange = 10;
            this.tranceTrack.Location = new System.Drawing.Point(26, 24);
            this.tranceTrack.Maximum = 100;
            this.tranceTrack.Name = "tranceTrack";
            this.tranceTrack.Size = new System.Drawing.Size(258, 42);
            this.tranceTrack.SmallChange = 10;
            this.tranceTrack.TabIndex = 0;
            this.tranceTrack.TickFrequency = 10;
            this.tranceTrack.Value = 100;
            this.tranceTrack.Scroll += new System.EventHandler(this.tranceTrack_Scroll);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(123, 54);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(81, 12);
            this.label1.TabIndex = 1;
            this.label1.Text = "不透明度 （％）";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(350, 34);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(17, 12);
            this.label2.TabIndex = 4;
            this.label2.Text = "％";
            // 
            // tranceparentEnable
            // 
            this.tranceparentEnable.AutoSize = true;
            this.tranceparentEnable.Enabled = false;
            this.tranceparentEnable.Location = new System.Drawing.Point(0, 0);
            this.tranceparentEnable.Name = "tranceparentEnable";
            this.tranceparentEnable.Size = new System.Drawing.Size(153, 16);
            this.tranceparentEnable.TabIndex = 2;
            this.tranceparentEnable.Text = "半透明を有効（NT系のみ）";
            this.tranceparentEnable.CheckedChanged += new System.EventHandler(this.tranceparentEnable_CheckedChanged);
            // 
            // trackVolume
            // 
            this.trackVolume.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.trackVolume.Location = new System.Drawing.Point(301, 30);
            this.trackVolume.Name = "trackVolume";
            this.trackVolume.Size = new System.Drawing.Size(46, 19);
            this.trackVolume.TabIndex = 5;
            this.trackVolume.Value = new decimal(new int[] {
            100,
            0,
            0,
            0});
            this.trackVolume.ValueChanged += new System.EventHandler(this.trackVolume_ValueChanged);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(34, 187);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(128, 12);
            this.label7.TabIndex = 2;
            this.label7.Text = "記事の表示切り替え時間";
            // 
            // interval
            // 
            this.interval.ImeMode = System.Windows.Forms.ImeMode.Disable;
            this.interval.Location = new System.Drawing.Point(168, 184);
            this.interval.Maximum = new decimal(new int[] {
            120,
            0,
            0,
            0});
            this.interval.Minimum = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.interval.Name = "interval";
            this.interval.Size = new System.Drawing.Size(46, 19);
            this.interval.TabIndex = 6;
            this.interval.Value = new decimal(new int[] {
            10,
            0,
            0,
            0});
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.ListDel);
            this.tabPage2.Controls.Add(this.ListEdit);
            this.tabPage2.Controls.Add(this.readList);
            this.tabPage2.Controls.Add(this.groupBox3);
            this.tabPage2.Controls.Add(this.addPreset);
            this.tabPage2.Controls.Add(this.presetBox);
            this.tabPage2.Controls.Add(this.label3);
            this.tabPage2.Location = new System.Drawing.Point(4, 21);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(462, 295);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "購読設定";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(20, 25);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(46, 12);
            this.label3.TabIndex = 0;
            this.label3.Text = "プリセット";
            // 
            // presetBox
            // 
            this.presetBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.presetBox.FormattingEnabled = true;
            this.presetBox.Location = new System.Drawing.Point(70, 22);
            this.presetBox.Name = "presetBox";
            this.presetBox.Size = new System.Drawing.Size(289, 20);
            this.presetBox.TabIndex = 1;
            // 
            // addPreset
            // 
            this.addPreset.Location = new System.Drawing.Point(382, 22);
            this.addPreset.Name = "addPreset";
            this.addPreset.Size = new System.Drawing.Size(61, 20);
            this.addPreset.TabIndex = 2;
            this.addPreset.Text = "追加";
            this.addPreset.Click += new System.EventHandler(this.addPreset_Click);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.userReloadTime);
            this.groupBox3.Controls.Add(this.label6);
            this.groupBox3.Controls.Add(this.addUser);
            this.groupBox3.Controls.Add(this.userUrl);
            this.groupBox3.Controls.Add(this.userName);
            this.groupBox3.Controls.Add(this.label5);
            this.groupBox3.Controls.Add(this.label4);
            this.groupBox3.Location = new System.Drawing.Point(9, 58);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(445, 109);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "ユーザ定義";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(12, 21);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(63, 12);
            this.label4.TabIndex = 0;
            this.label4.Text = "チャンネル名";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(30, 46);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(27, 12);
            this.label5.TabIndex = 1;
            this.label5.Text = "URL";
            // 
            // userName
            // 
            this.userName.Location = new System.Drawing.Point(90, 18);
            this.userName.Name = "userName";
            this.userName.Size = new System.Drawing.Size(260, 19);
            this.userName.TabIndex = 2;
            // 
            // userUrl
            // 
            this.userUrl.Location = new System.Drawing.Point(90, 43);
            this.userUrl.Name = "userUrl";
            this.userUrl.Size = new System.Drawing.Size(260, 19);
            this.userUrl.TabIndex = 3;
            // 
            // addUser
            // 
            this.addUser.Location = new System.Drawing.Point(373, 18);
            this.addUser.Name = "addUser";
            this.addUser.Size = new System.Drawing.Size(59, 76);
            this.addUser.TabIndex = 4;
            this.addUser.Text = "追加";
            this.addUser.Click += new System.EventHandler(this.addUser_Click);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(12, 82);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(73, 12);
            this.label6.TabIndex = 5;
            this.label6.Text = "更新間隔(分)";
            // 
            // userReloadTime
            // 
            this.userReloadTime.Increment = new decimal(new int[] {
            30,
            0,
            0,
            0});
            this.userReloadTime.Location = new System.Drawing.Point(90, 77);
            this.userReloadTime.Maximum = new decimal(new int[] {
            1440,
            0,
            0,
            0});
            this.userReloadTime.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.userReloadTime.Name = "userReloadTime";
            this.userReloadTime.Size = new System.Drawing.Size(47, 19);
            this.userReloadTime.TabIndex = 6;
            this.userReloadTime.Value = new decimal(new int[] {
            60,
            0,
            0,
            0});
            // 
            // readList
            // 
            this.readList.AllowDrop = true;
            this.readList.FormattingEnabled = true;
            this.readList.ItemHeight = 12;
            this.readList.Location = new System.Drawing.Point(9, 177);
            this.readList.Name = "readList";
            this.readList.Size = new System.Drawing.Size(350, 112);
            this.readList.TabIndex = 4;
            // 
            // ListEdit
            // 
            this.ListEdit.Location = new System.Drawing.Point(382, 196);
            this.ListEdit.Name = "ListEdit";
            this.ListEdit.Size = new System.Drawing.Size(56, 23);
            this.ListEdit.TabIndex = 5;
            this.ListEdit.Text = "編集";
            this.ListEdit.Click += new System.EventHandler(this.ListEdit_Click);
            // 
            // ListDel
            // 
            this.ListDel.Location = new System.Drawing.Point(382, 245);
            this.ListDel.Name = "ListDel";
            this.ListDel.Size = new System.Drawing.Size(56, 23);
            this.ListDel.TabIndex = 6;
            this.ListDel.Text = "削除";
            this.ListDel.Click += new System.EventHandler(this.ListDel_Click);
            // 
            // tabControl
            // 
            this.tabControl.Controls.Add(this.tabPage2);
            this.tabControl.Controls.Add(this.tabPage1);
            this.tabControl.Dock = System.Windows.Forms.DockStyle.Top;
            this.tabControl.Location = new System.Drawing.Point(0, 0);
            this.tabControl.Name = "tabControl";
            this.tabControl.SelectedIndex = 0;
            this.tabControl.Size = new System.Drawing.Size(470, 320);
            this.tabControl.TabIndex = 0;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Location = new System.Drawing.Point(49, 214);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(113, 12);
            this.label8.TabIndex = 7;
            this.label8.Text = "feed 毎の表示記事数";
            // 
            // articleNum
            // 
            this.articleNum.Location = new System.Drawing.Point(168, 212);
            this.articleNum.Maximum = new decimal(new int[] {
            200,
            0,
            0,
            0});
            this.articleNum.Name = "articleNum";
            this.articleNum.Size = new System.Drawing.Size(46, 19);
            this.articleNum.TabIndex = 8;
            this.articleNum.Value = new decimal(new int[] {
            20,
            0,
            0,
            0});
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(220, 217);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(78, 12);
            this.label9.TabIndex = 9;
            this.label9.Text = "（0で全て表示）";
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Location = new System.Drawing.Point(220, 188);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(29, 12);
            this.label10.TabIndex = 10;
            this.label10.Text = "（秒）";
            // 
            // Config
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(470, 359);
            this.ControlBox = false;
            this.Controls.Add(this.confCancel);
            this.Controls.Add(this.confOK);
            this.Controls.Add(this.tabControl);
            this.DoubleBuffered = true;
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.Name = "Config";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "動作設定";
            this.TopMost = true;
            this.Load += new System.EventHandler(this.Config_Load);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.tranceTrack)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.trackVolume)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.interval)).EndInit();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.userReloadTime)).EndInit();
            this.tabControl.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.articleNum)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
    }
}
