namespace TweeeetBot
{
    partial class Form1
    {
        private System.ComponentModel.IContainer components = null;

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
            this.buttonTwitterLogin = new System.Windows.Forms.Button();
            this.textBoxLog = new System.Windows.Forms.TextBox();
            this.label1 = new System.Windows.Forms.Label();
            this.buttonTweet = new System.Windows.Forms.Button();
            this.textBoxFilePass = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.buttonFileOpen = new System.Windows.Forms.Button();
            this.numericUpDownAutoTweetInterval = new System.Windows.Forms.NumericUpDown();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.numericUpDownAutoTweetIntervalRandum = new System.Windows.Forms.NumericUpDown();
            this.buttonAutoTweetStart = new System.Windows.Forms.Button();
            this.timer1 = new System.Windows.Forms.Timer(this.components);
            this.textBoxTweet = new System.Windows.Forms.TextBox();
            this.checkBoxAutoTweet = new System.Windows.Forms.CheckBox();
            this.timer2 = new System.Windows.Forms.Timer(this.components);
            this.labelTweetTextCount = new System.Windows.Forms.Label();
            this.textBoxEverHourMinuteSetting = new System.Windows.Forms.TextBox();
            this.checkBoxEverHourAutoTweet = new System.Windows.Forms.CheckBox();
            this.buttonEveryHourStart = new System.Windows.Forms.Button();
            this.timer3 = new System.Windows.Forms.Timer(this.components);
            this.tabControl1 = new System.Windows.Forms.TabControl();
            this.tabPage1 = new System.Windows.Forms.TabPage();
            this.tabPage2 = new System.Windows.Forms.TabPage();
            this.label7 = new System.Windows.Forms.Label();
            this.buttonAuthPasscode = new System.Windows.Forms.Button();
            this.notifyIcon1 = new System.Windows.Forms.NotifyIcon(this.components);
            this.contextMenuStrip1 = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.openToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            this.versionInfoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoTweetInterval)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoTweetIntervalRandum)).BeginInit();
            this.tabControl1.SuspendLayout();
            this.tabPage1.SuspendLayout();
            this.tabPage2.SuspendLayout();
            this.contextMenuStrip1.SuspendLayout();
            this.SuspendLayout();
            // 
            // buttonTwitterLogin
            // 
            this.buttonTwitterLogin.Location = new System.Drawing.Point(586, 60);
            this.buttonTwitterLogin.Name = "buttonTwitterLogin";
            this.buttonTwitterLogin.Size = new System.Drawing.Size(116, 49);
            this.buttonTwitterLogin.TabIndex = 0;
            this.buttonTwitterLogin.Text = "Twitter Login";
            this.buttonTwitterLogin.UseVisualStyleBackColor = true;
            this.buttonTwitterLogin.Click += new System.EventHandler(this.buttonAuth_Click);
            // 
            // textBoxLog
            // 
            this.textBoxLog.Location = new System.Drawing.Point(8, 329);
            this.textBoxLog.Multiline = true;
            this.textBoxLog.Name = "textBoxLog";
            this.textBoxLog.ScrollBars = System.Windows.Forms.ScrollBars.Both;
            this.textBoxLog.Size = new System.Drawing.Size(784, 198);
            this.textBoxLog.TabIndex = 1;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(11, 312);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(75, 15);
            this.label1.TabIndex = 2;
            this.label1.Text = "Tweet Log";
            // 
            // buttonTweet
            // 
            this.buttonTweet.Enabled = false;
            this.buttonTweet.Location = new System.Drawing.Point(704, 282);
            this.buttonTweet.Name = "buttonTweet";
            this.buttonTweet.Size = new System.Drawing.Size(75, 23);
            this.buttonTweet.TabIndex = 3;
            this.buttonTweet.Text = "Tweet";
            this.buttonTweet.UseVisualStyleBackColor = true;
            this.buttonTweet.Click += new System.EventHandler(this.buttonTweet_Click);
            // 
            // textBoxFilePass
            // 
            this.textBoxFilePass.Location = new System.Drawing.Point(8, 24);
            this.textBoxFilePass.Name = "textBoxFilePass";
            this.textBoxFilePass.Size = new System.Drawing.Size(694, 22);
            this.textBoxFilePass.TabIndex = 4;
            this.textBoxFilePass.TextChanged += new System.EventHandler(this.textBoxFilePass_TextChanged);
            this.textBoxFilePass.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxFilePass_KeyDown);
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Location = new System.Drawing.Point(11, 5);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(117, 15);
            this.label2.TabIndex = 5;
            this.label2.Text = "定型文ファイルパス";
            // 
            // buttonFileOpen
            // 
            this.buttonFileOpen.Location = new System.Drawing.Point(717, 23);
            this.buttonFileOpen.Name = "buttonFileOpen";
            this.buttonFileOpen.Size = new System.Drawing.Size(75, 23);
            this.buttonFileOpen.TabIndex = 6;
            this.buttonFileOpen.Text = "File";
            this.buttonFileOpen.UseVisualStyleBackColor = true;
            this.buttonFileOpen.Click += new System.EventHandler(this.buttonFileOpen_Click);
            // 
            // numericUpDownAutoTweetInterval
            // 
            this.numericUpDownAutoTweetInterval.Location = new System.Drawing.Point(9, 26);
            this.numericUpDownAutoTweetInterval.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownAutoTweetInterval.Minimum = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDownAutoTweetInterval.Name = "numericUpDownAutoTweetInterval";
            this.numericUpDownAutoTweetInterval.Size = new System.Drawing.Size(66, 22);
            this.numericUpDownAutoTweetInterval.TabIndex = 7;
            this.numericUpDownAutoTweetInterval.Value = new decimal(new int[] { 60, 0, 0, 0 });
            this.numericUpDownAutoTweetInterval.ValueChanged += new System.EventHandler(this.numericUpDownAutoTweetInterval_ValueChanged);
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(77, 30);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(50, 15);
            this.label3.TabIndex = 8;
            this.label3.Text = "minute";
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(6, 8);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(97, 15);
            this.label4.TabIndex = 9;
            this.label4.Text = "自動投稿間隔";
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Location = new System.Drawing.Point(6, 58);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(132, 15);
            this.label5.TabIndex = 12;
            this.label5.Text = "自動投稿間隔ゆらぎ";
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Location = new System.Drawing.Point(77, 80);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(50, 15);
            this.label6.TabIndex = 11;
            this.label6.Text = "minute";
            // 
            // numericUpDownAutoTweetIntervalRandum
            // 
            this.numericUpDownAutoTweetIntervalRandum.Location = new System.Drawing.Point(9, 76);
            this.numericUpDownAutoTweetIntervalRandum.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.numericUpDownAutoTweetIntervalRandum.Name = "numericUpDownAutoTweetIntervalRandum";
            this.numericUpDownAutoTweetIntervalRandum.Size = new System.Drawing.Size(66, 22);
            this.numericUpDownAutoTweetIntervalRandum.TabIndex = 10;
            this.numericUpDownAutoTweetIntervalRandum.ValueChanged += new System.EventHandler(this.numericUpDownAutoTweetIntervalRandum_ValueChanged);
            // 
            // buttonAutoTweetStart
            // 
            this.buttonAutoTweetStart.Location = new System.Drawing.Point(140, 10);
            this.buttonAutoTweetStart.Name = "buttonAutoTweetStart";
            this.buttonAutoTweetStart.Size = new System.Drawing.Size(94, 57);
            this.buttonAutoTweetStart.TabIndex = 13;
            this.buttonAutoTweetStart.Text = "Tweet Start";
            this.buttonAutoTweetStart.UseVisualStyleBackColor = true;
            this.buttonAutoTweetStart.Click += new System.EventHandler(this.buttonAutoTweetStart_Click);
            // 
            // timer1
            // 
            this.timer1.Interval = 1000;
            this.timer1.Tick += new System.EventHandler(this.timer1_Tick);
            // 
            // textBoxTweet
            // 
            this.textBoxTweet.ForeColor = System.Drawing.Color.Gray;
            this.textBoxTweet.Location = new System.Drawing.Point(9, 216);
            this.textBoxTweet.Multiline = true;
            this.textBoxTweet.Name = "textBoxTweet";
            this.textBoxTweet.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxTweet.Size = new System.Drawing.Size(780, 60);
            this.textBoxTweet.TabIndex = 14;
            this.textBoxTweet.Text = "いまどうしてる？";
            this.textBoxTweet.MouseClick += new System.Windows.Forms.MouseEventHandler(this.textBoxTweet_MouseClick);
            // 
            // checkBoxAutoTweet
            // 
            this.checkBoxAutoTweet.AutoSize = true;
            this.checkBoxAutoTweet.Location = new System.Drawing.Point(140, 80);
            this.checkBoxAutoTweet.Name = "checkBoxAutoTweet";
            this.checkBoxAutoTweet.Size = new System.Drawing.Size(95, 19);
            this.checkBoxAutoTweet.TabIndex = 15;
            this.checkBoxAutoTweet.Text = "Auto Start";
            this.checkBoxAutoTweet.UseVisualStyleBackColor = true;
            this.checkBoxAutoTweet.CheckedChanged += new System.EventHandler(this.checkBoxAutoTweet_CheckedChanged);
            // 
            // timer2
            // 
            this.timer2.Enabled = true;
            this.timer2.Interval = 500;
            this.timer2.Tick += new System.EventHandler(this.timer2_Tick);
            // 
            // labelTweetTextCount
            // 
            this.labelTweetTextCount.AutoSize = true;
            this.labelTweetTextCount.Location = new System.Drawing.Point(671, 286);
            this.labelTweetTextCount.Name = "labelTweetTextCount";
            this.labelTweetTextCount.Size = new System.Drawing.Size(15, 15);
            this.labelTweetTextCount.TabIndex = 16;
            this.labelTweetTextCount.Text = "0";
            // 
            // textBoxEverHourMinuteSetting
            // 
            this.textBoxEverHourMinuteSetting.Location = new System.Drawing.Point(15, 30);
            this.textBoxEverHourMinuteSetting.Multiline = true;
            this.textBoxEverHourMinuteSetting.Name = "textBoxEverHourMinuteSetting";
            this.textBoxEverHourMinuteSetting.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
            this.textBoxEverHourMinuteSetting.Size = new System.Drawing.Size(49, 90);
            this.textBoxEverHourMinuteSetting.TabIndex = 19;
            this.textBoxEverHourMinuteSetting.WordWrap = false;
            this.textBoxEverHourMinuteSetting.TextChanged += new System.EventHandler(this.textBoxEverHourMinuteSetting_TextChanged);
            // 
            // checkBoxEverHourAutoTweet
            // 
            this.checkBoxEverHourAutoTweet.AutoSize = true;
            this.checkBoxEverHourAutoTweet.Location = new System.Drawing.Point(140, 80);
            this.checkBoxEverHourAutoTweet.Name = "checkBoxEverHourAutoTweet";
            this.checkBoxEverHourAutoTweet.Size = new System.Drawing.Size(95, 19);
            this.checkBoxEverHourAutoTweet.TabIndex = 16;
            this.checkBoxEverHourAutoTweet.Text = "Auto Start";
            this.checkBoxEverHourAutoTweet.UseVisualStyleBackColor = true;
            this.checkBoxEverHourAutoTweet.CheckedChanged += new System.EventHandler(this.checkBoxEverHourAutoTweet_CheckedChanged);
            // 
            // buttonEveryHourStart
            // 
            this.buttonEveryHourStart.Location = new System.Drawing.Point(140, 10);
            this.buttonEveryHourStart.Name = "buttonEveryHourStart";
            this.buttonEveryHourStart.Size = new System.Drawing.Size(94, 57);
            this.buttonEveryHourStart.TabIndex = 14;
            this.buttonEveryHourStart.Text = "Tweet Start";
            this.buttonEveryHourStart.UseVisualStyleBackColor = true;
            this.buttonEveryHourStart.Click += new System.EventHandler(this.buttonEveryHourStart_Click);
            // 
            // timer3
            // 
            this.timer3.Tick += new System.EventHandler(this.timer3_Tick);
            // 
            // tabControl1
            // 
            this.tabControl1.Controls.Add(this.tabPage1);
            this.tabControl1.Controls.Add(this.tabPage2);
            this.tabControl1.Enabled = false;
            this.tabControl1.Location = new System.Drawing.Point(14, 52);
            this.tabControl1.Name = "tabControl1";
            this.tabControl1.SelectedIndex = 0;
            this.tabControl1.Size = new System.Drawing.Size(249, 158);
            this.tabControl1.TabIndex = 21;
            this.tabControl1.Selected += new System.Windows.Forms.TabControlEventHandler(this.tabControl1_Selected);
            // 
            // tabPage1
            // 
            this.tabPage1.Controls.Add(this.numericUpDownAutoTweetInterval);
            this.tabPage1.Controls.Add(this.buttonAutoTweetStart);
            this.tabPage1.Controls.Add(this.label4);
            this.tabPage1.Controls.Add(this.label5);
            this.tabPage1.Controls.Add(this.checkBoxAutoTweet);
            this.tabPage1.Controls.Add(this.numericUpDownAutoTweetIntervalRandum);
            this.tabPage1.Controls.Add(this.label6);
            this.tabPage1.Controls.Add(this.label3);
            this.tabPage1.Location = new System.Drawing.Point(4, 25);
            this.tabPage1.Name = "tabPage1";
            this.tabPage1.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage1.Size = new System.Drawing.Size(241, 129);
            this.tabPage1.TabIndex = 0;
            this.tabPage1.Text = "間隔";
            this.tabPage1.UseVisualStyleBackColor = true;
            // 
            // tabPage2
            // 
            this.tabPage2.Controls.Add(this.label7);
            this.tabPage2.Controls.Add(this.textBoxEverHourMinuteSetting);
            this.tabPage2.Controls.Add(this.buttonEveryHourStart);
            this.tabPage2.Controls.Add(this.checkBoxEverHourAutoTweet);
            this.tabPage2.Location = new System.Drawing.Point(4, 25);
            this.tabPage2.Name = "tabPage2";
            this.tabPage2.Padding = new System.Windows.Forms.Padding(3);
            this.tabPage2.Size = new System.Drawing.Size(241, 129);
            this.tabPage2.TabIndex = 1;
            this.tabPage2.Text = "毎時";
            this.tabPage2.UseVisualStyleBackColor = true;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Location = new System.Drawing.Point(13, 10);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(97, 15);
            this.label7.TabIndex = 22;
            this.label7.Text = "自動投稿時刻";
            // 
            // buttonAuthPasscode
            // 
            this.buttonAuthPasscode.Location = new System.Drawing.Point(586, 147);
            this.buttonAuthPasscode.Name = "buttonAuthPasscode";
            this.buttonAuthPasscode.Size = new System.Drawing.Size(116, 29);
            this.buttonAuthPasscode.TabIndex = 22;
            this.buttonAuthPasscode.Text = "Authentification";
            this.buttonAuthPasscode.UseVisualStyleBackColor = true;
            this.buttonAuthPasscode.Click += new System.EventHandler(this.buttonAuthPasscode_Click);
            // 
            // notifyIcon1
            // 
            this.notifyIcon1.ContextMenuStrip = this.contextMenuStrip1;
            this.notifyIcon1.Icon = ((System.Drawing.Icon)(resources.GetObject("notifyIcon1.Icon")));
            this.notifyIcon1.Text = "TweeeetBot";
            this.notifyIcon1.Visible = true;
            // 
            // contextMenuStrip1
            // 
            this.contextMenuStrip1.ImageScalingSize = new System.Drawing.Size(20, 20);
            this.contextMenuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.openToolStripMenuItem,
            this.versionInfoToolStripMenuItem});
            this.contextMenuStrip1.Name = "contextMenuStrip1";
            this.contextMenuStrip1.Size = new System.Drawing.Size(160, 52);
            this.contextMenuStrip1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.contextMenuStrip1_MouseClick);
            // 
            // openToolStripMenuItem
            // 
            this.openToolStripMenuItem.Name = "openToolStripMenuItem";
            this.openToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.openToolStripMenuItem.Text = "Form Open";
            this.openToolStripMenuItem.Click += new System.EventHandler(this.openToolStripMenuItem_Click);
            // 
            // versionInfoToolStripMenuItem
            // 
            this.versionInfoToolStripMenuItem.Name = "versionInfoToolStripMenuItem";
            this.versionInfoToolStripMenuItem.Size = new System.Drawing.Size(159, 24);
            this.versionInfoToolStripMenuItem.Text = "Version info.";
            this.versionInfoToolStripMenuItem.Click += new System.EventHandler(this.versionInfoToolStripMenuItem_Click);
            // 
            // Form1
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(8F, 15F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(802, 543);
            this.Controls.Add(this.buttonAuthPasscode);
            this.Controls.Add(this.tabControl1);
            this.Controls.Add(this.labelTweetTextCount);
            this.Controls.Add(this.textBoxTweet);
            this.Controls.Add(this.buttonFileOpen);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxFilePass);
            this.Controls.Add(this.buttonTweet);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxLog);
            this.Controls.Add(this.buttonTwitterLogin);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximumSize = new System.Drawing.Size(820, 590);
            this.MinimumSize = new System.Drawing.Size(820, 590);
            this.Name = "Form1";
            this.Text = "TweeeetBot   *Ver.2021-09-03";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.Form1_FormClosing);
            this.Load += new System.EventHandler(this.Form1_Load);
            this.SizeChanged += new System.EventHandler(this.Form1_SizeChanged);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.Form1_KeyDown);
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoTweetInterval)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.numericUpDownAutoTweetIntervalRandum)).EndInit();
            this.tabControl1.ResumeLayout(false);
            this.tabPage1.ResumeLayout(false);
            this.tabPage1.PerformLayout();
            this.tabPage2.ResumeLayout(false);
            this.tabPage2.PerformLayout();
            this.contextMenuStrip1.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Button buttonTwitterLogin;
        private System.Windows.Forms.TextBox textBoxLog;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.Button buttonTweet;
        private System.Windows.Forms.TextBox textBoxFilePass;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Button buttonFileOpen;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoTweetInterval;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.NumericUpDown numericUpDownAutoTweetIntervalRandum;
        private System.Windows.Forms.Button buttonAutoTweetStart;
        private System.Windows.Forms.Timer timer1;
        private System.Windows.Forms.TextBox textBoxTweet;
        private System.Windows.Forms.CheckBox checkBoxAutoTweet;
        private System.Windows.Forms.Timer timer2;
        private System.Windows.Forms.Label labelTweetTextCount;
        private System.Windows.Forms.Timer timer3;
        private System.Windows.Forms.Button buttonEveryHourStart;
        private System.Windows.Forms.CheckBox checkBoxEverHourAutoTweet;
        private System.Windows.Forms.TextBox textBoxEverHourMinuteSetting;
        private System.Windows.Forms.TabControl tabControl1;
        private System.Windows.Forms.TabPage tabPage1;
        private System.Windows.Forms.TabPage tabPage2;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.Button buttonAuthPasscode;
        private System.Windows.Forms.NotifyIcon notifyIcon1;
        private System.Windows.Forms.ContextMenuStrip contextMenuStrip1;
        private System.Windows.Forms.ToolStripMenuItem openToolStripMenuItem;
        private System.Windows.Forms.ToolStripMenuItem versionInfoToolStripMenuItem;
    }
}
