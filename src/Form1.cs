/*
 * Runs a Windows Forms bot that posts to Twitter through CoreTweet, either text typed by hand or a
 * random line from a loaded text file. Form1_Load checks for the required libraries and for a
 * second instance, verifies the saved access tokens and restores saved settings, and most controls
 * write their value back to Properties.Settings when it changes. TweetTextFileOpen fills
 * textlines, and autoTweet_textFile draws from it when timer1 fires at a jittered minute interval,
 * or when timer3 finds the current minute in everyMinute as filled by getEveryHourTick. Starting
 * one mode disables the other mode's start button, and the two Auto Start boxes uncheck each
 * other. Closing can instead minimize the form to the tray icon unless DisableFormClosingCancel is
 * set.
 */
using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows.Forms;
using CoreTweet;
using System.Linq.Expressions;
using Microsoft.Win32;

namespace TweeeetBot
{
    public partial class Form1 : Form
    {
        /// <summary>
        /// Consumer key pair, combined with the access token pair in each Tokens.Create call and
        /// used on its own by OAuth.Authorize.
        /// </summary>
        public string API_Key = "YOUR_API_KEY";
        public string API_Secret = "YOUR_API_SECRET";

        /// <summary>
        /// Public; buttonAuth_Click clears it and then waits until it becomes non-empty.
        /// </summary>
        public string pincode;
        /// <summary>
        /// Loaded from settings in Form1_Load; the value "1", written by the Ctrl+D reset, is what
        /// the start and tweet buttons treat as not logged in.
        /// </summary>
        private string A_Token;
        private string A_TokenSecret;
        Twitter_Text_Parser Twitter_Text_Parser = new Twitter_Text_Parser();　//文字数確認用クラス
        private string[] textlines;                                                //定型文読み込んだもの
        /// <summary>
        /// Set to true before every programmatic Close or Application.Restart, so Form1_FormClosing
        /// skips the tray prompt.
        /// </summary>
        private bool DisableFormClosingCancel;                                         //明示的な終了の場合はfalse
        /// <summary>
        /// timer3_Tick re-arms lastTweet whenever the minute differs from lastTweetMinute, so each
        /// listed minute posts at most once per pass.
        /// </summary>
        private bool lastTweet;
        /// <summary>
        /// 61 never equals a DateTime.Minute from 0 to 59, so the first listed minute after start
        /// always posts.
        /// </summary>
        private int lastTweetMinute = 61;                                           //直前の投稿 61=falseむり
        /// <summary>
        /// Starts as all zeros; getEveryHourTick rewrites it and fills unused slots with -1, so
        /// those slots never match a minute.
        /// </summary>
        private int[] everyMinute = new int[14];                           //毎時投稿する時刻を入れる
        public Form1()
        {
            InitializeComponent();
        }

        //フォームの読み込み完了
        private void Form1_Load(object sender, EventArgs e)
        {
            //必要なファイルがあるか
            string[] lostList = new string[6] { "CoreTweet.dll", "CoreTweet.xml", "CoreTweetSupplement.dll", "CoreTweetSupplement.xml", "Newtonsoft.Json.dll", "Newtonsoft.Json.xml" };
            // Names of missing files are packed from index 0; unused slots stay null, which
            // string.Join writes as empty strings.
            string[] lostList_View = new string[6];
            int listNumber = 0;
            foreach (string file in lostList)
            {
                if (!File.Exists(file))
                {
                    lostList_View[listNumber] = file;
                    listNumber++;
                }
            }
            if (listNumber != 0)
            {
                MessageBox.Show(string.Join(Environment.NewLine, lostList_View) + "がありません。これらはTweeeetBotの実行に必要なファイルです。");
                // Set before Close so the form shuts without the tray prompt, and the return stops
                // the rest of the load.
                DisableFormClosingCancel = true;
                this.Close();
                return;
            }

            //複数起動防止
            if (System.Diagnostics.Process.GetProcessesByName(System.Diagnostics.Process.GetCurrentProcess().ProcessName).Length > 1)
            {
                // GetProcessesByName includes this process, so a count above 1 means another
                // process with the same name is running.
                MessageBox.Show("他にTweeeetBotが起動しているため、起動できません");
                DisableFormClosingCancel = true;
                this.Close();
                return;
            }

            //認証済み確認
            try
            {
                // The token pair is read first in this block, so the start buttons see it even if
                // verification below fails.
                A_Token = Properties.Settings.Default.A_Token;
                A_TokenSecret = Properties.Settings.Default.A_TokenSecret;
                // Returning here leaves the method, so the path, checkboxes, tab and intervals
                // below all keep their designer values.
                if (A_Token == "1") { return; }
                var tokens = Tokens.Create(API_Key, API_Secret, A_Token, A_TokenSecret);
                // VerifyCredentials calls the service; if it throws, the empty catch leaves
                // tabControl1 and buttonTweet disabled as the designer set them.
                var user = tokens.Account.VerifyCredentials();
                buttonTwitterLogin.Text = user.ScreenName + Environment.NewLine + "でLogin";
                tabControl1.Enabled = true;
                buttonTweet.Enabled = true;

                if (Properties.Settings.Default.isAuth)
                {
                    buttonAuthPasscode.Enabled = false;
                    // The minimum drops from the designer's 60 to 10 before the saved interval is
                    // restored below, so a saved value from 10 to 59 is kept rather than raised.
                    numericUpDownAutoTweetInterval.Minimum = (int)10;
                }
            }
            catch
            {
            }

            //設定ファイル参照テキストファイルパス
            try
            {
                if (Properties.Settings.Default.FilePass != "")
                {
                    textBoxFilePass.Text = Properties.Settings.Default.FilePass;
                }
            }
            catch
            {
                textBoxFilePass.Text = "";
            }

            //自動ツイートチェック状態
            try
            {
                // 1 selects the interval mode and 2 the hourly mode, as written by the checkbox
                // handlers; any other value, such as the -1 from the reset, clears both.
                if (Properties.Settings.Default.CheckboxAutoTweet == 1)
                {
                    checkBoxAutoTweet.Checked = true;
                }
                else if (Properties.Settings.Default.CheckboxAutoTweet == 2)
                {
                    checkBoxEverHourAutoTweet.Checked = true;
                }
                else
                {
                    checkBoxAutoTweet.Checked = false;
                    checkBoxEverHourAutoTweet.Checked = false;
                }

                // Only the restored mode's timer is enabled; timer1 keeps the designer's 1000 ms,
                // so its first tick comes a second after it starts, and timer1_Tick then sets the
                // real interval.
                if (checkBoxAutoTweet.Checked)
                {
                    timer1.Enabled = true;
                    buttonAutoTweetStart.ForeColor = Color.Red;
                    buttonAutoTweetStart.Text = "Auto Tweet Stop";
                    buttonEveryHourStart.Enabled = false;
                }
                else if (checkBoxEverHourAutoTweet.Checked)
                {
                    timer3.Enabled = true;
                    buttonEveryHourStart.ForeColor = Color.Red;
                    buttonEveryHourStart.Text = "Auto Tweet Stop";
                    buttonAutoTweetStart.Enabled = false;
                }
            }
            catch
            {
            }

            //タブと値を参照
            try
            {
                // timerType true selects the interval tab and false the hourly tab, matching what
                // tabControl1_Selected saves.
                if (Properties.Settings.Default.timerType)
                {
                    tabControl1.SelectTab(0);
                }
                else
                {
                    tabControl1.SelectTab(1);
                }

                // Assigning a Value outside Minimum..Maximum throws, and the empty catch would
                // then skip the rest of this block, so a saved value below the minimum is clamped
                // first.
                if (Properties.Settings.Default.AutoTweetInterval < numericUpDownAutoTweetInterval.Minimum)
                {
                    numericUpDownAutoTweetInterval.Value = numericUpDownAutoTweetInterval.Minimum;
                }
                else
                {
                    numericUpDownAutoTweetInterval.Value = Properties.Settings.Default.AutoTweetInterval;
                }
                numericUpDownAutoTweetIntervalRandum.Value = Properties.Settings.Default.AutoTweetIntRand;
                // When this text differs from the current one, TextChanged fires, saves it and
                // runs getEveryHourTick to fill everyMinute.
                textBoxEverHourMinuteSetting.Text = Properties.Settings.Default.everyMinute;
            }
            catch
            {
            }

            // Processes pending window messages before the file is read and its line lengths are
            // checked.
            Application.DoEvents();
            //文字数確認 開始
            try
            {
                // An empty saved path returns at once and leaves textlines null, so both start
                // buttons refuse to run.
                TweetTextFileOpen();
            }
            catch
            {
                // An unreadable saved file is logged, as an auto mode restored above posts nothing
                // without it.
                textBoxLog.AppendText(DateTime.Now + "   ...Error " + Environment.NewLine + textBoxFilePass.Text + Environment.NewLine);
            }
        }

        //自動投稿間隔チェック
        private void checkBoxAutoTweet_CheckedChanged(object sender, EventArgs e)
        {
            // Unchecking the other box runs its handler first, which saves 0; the assignment after
            // it overwrites that with 1, so these two lines must stay in this order.
            if (checkBoxAutoTweet.Checked)
            {
                checkBoxEverHourAutoTweet.Checked = false;
                Properties.Settings.Default.CheckboxAutoTweet = 1;
            }
            else
            {
                Properties.Settings.Default.CheckboxAutoTweet = 0;
            }
            Properties.Settings.Default.Save();
        }

        //毎時投稿チェック
        private void checkBoxEverHourAutoTweet_CheckedChanged(object sender, EventArgs e)
        {
            // Same ordering as the interval handler: the other box's handler saves 0 before this
            // one saves 2.
            if (checkBoxEverHourAutoTweet.Checked)
            {
                checkBoxAutoTweet.Checked = false;
                Properties.Settings.Default.CheckboxAutoTweet = 2;
            }
            else
            {
                Properties.Settings.Default.CheckboxAutoTweet = 0;
            }
            Properties.Settings.Default.Save();
        }

        //認証ボタン
        private void buttonAuth_Click(object sender, EventArgs e)
        {
            // isAuth only picks the wording of the confirmation; both answers lead into the same
            // flow.
            if (Properties.Settings.Default.isAuth)
            {
                if (MessageBox.Show("Twitterアカウントを再登録します", "Authentification", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }
            else
            {
                if (MessageBox.Show("Twitterアカウントを登録します", "Authentification", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    return;
                }
            }

            // Cleared so the wait loop below blocks until it is set; Form2 is built with a
            // reference to this form.
            pincode = "";
            Form2 f2 = new Form2(this);
            f2.Show();
            Application.DoEvents();
            // The "oob" callback selects OAuth's PIN flow, in which the service shows a PIN after
            // the user approves in the browser opened next.
            var session = OAuth.Authorize(API_Key, API_Secret, "oob");
            System.Diagnostics.Process.Start(session.AuthorizeUri.ToString());

            // Application.DoEvents keeps the UI, Form2 included, responsive while this loop waits.
            while (pincode == "")
            {
                Application.DoEvents();
            }

            Tokens tokens;
            try
            {
                tokens = OAuth.GetTokens(session, pincode);
            }
            catch
            {
                // A wrong or expired PIN is refused by the service, and the saved account stays.
                MessageBox.Show("Twitterアカウントの登録に失敗しました。");
                return;
            }
            // Only the token pair is saved here; Form1_Load reads it back and verifies it after
            // the restart below.
            Properties.Settings.Default.A_Token = tokens.AccessToken;
            Properties.Settings.Default.A_TokenSecret = tokens.AccessTokenSecret;
            Properties.Settings.Default.Save();

            MessageBox.Show("Twitterアカウントが有効になりました。アプリケーションを再起動します。");
            // Set so the close caused by Application.Restart skips the tray prompt.
            DisableFormClosingCancel = true;
            Application.Restart();
        }

        /// <summary>
        /// Returns an encoding when the first bytes form a byte order mark, otherwise null;
        /// TweetTextFileOpen only tests the result for null, and the length guards rise from 2 to 4
        /// bytes as longer marks are tried.
        /// </summary>
        public static Encoding DetectEncodingFromBOM(byte[] bytes)
        {
            if (bytes.Length < 2) return null;

            /* Unicode (UTF-16) BE */
            /* FE FF (... */
            if (bytes[0] == 0xFE && bytes[1] == 0xFF)
            {
                return new UnicodeEncoding(true, true);
            }

            /* Unicode (UTF-16) LE */
            /* FF FE (... */
            if (bytes[0] == 0xFF && bytes[1] == 0xFE)
            {
                // Example: FF FE 00 00 gives UTF-32LE while FF FE 41 00 gives UTF-16LE; an input
                // of only 2 or 3 bytes starting FF FE skips the 4-byte test.
                if (4 <= bytes.Length && bytes[2] == 0 && bytes[3] == 0)
                {
                    /* UTF-32LE */
                    return new UTF32Encoding(false, true);
                }
                return new UnicodeEncoding(false, true);
            }

            if (bytes.Length < 3) return null;
            /* UTF-8 */
            /* EF BB BF */
            if (bytes[0] == 0xEF && bytes[1] == 0xBB && bytes[2] == 0xBF)
            {
                return new UTF8Encoding(true, true);
            }

            // The UTF-32BE mark is tried last because it needs four bytes; none of the earlier
            // marks start with 00 00, so checking them first cannot hide it.
            if (bytes.Length < 4) return null;
            /* UTF-32BE */ /* 00 00 FE FF */
            if (bytes[0] == 0x00 && bytes[1] == 0x00 && bytes[2] == 0xFE && bytes[3] == 0xFF)
            {
                return new UTF32Encoding(true, true);
            }

            return null;
        }

        //Shift_JISかどうか判定
        private bool isShiftJis(byte[] bs)
        {
            // Counts byte pairs whose lead is 0x82 or 0x83 and whose next byte lies in the
            // matching range; i advances by one, so pairs may overlap.
            int sjisString = 0;
            //漢字 h1 82 h2 9F～F1、カタガナ h1 83 h2 40~96
            for (int i = 0; i < (bs.Length - 1); i++)
            {
                if (bs[i] == 0x82)
                {
                    if (0x9f <= bs[i + 1] && bs[i + 1] <= 0xf1)
                    {
                        sjisString += 1;
                    }
                }
                else if (bs[i] == 0x83)
                {
                    if (0x40 <= bs[i + 1] && bs[i + 1] <= 0x96)
                    {
                        sjisString += 1;
                    }
                }

            }
            // The count is divided by the total byte count: 8 pairs in 100 bytes gives 0.08 and
            // returns true, while 7 gives exactly 0.07 and returns false. An empty array gives
            // 0/0, which is NaN, so the comparison is false.
            if (((double)sjisString / bs.Length) > 0.07)
            {
                return true;
            }

            return false;
        }

        //テキストファイルが選択された
        private void TweetTextFileOpen()
        {
            // An empty path returns before reading and leaves textlines as it was.
            if (textBoxFilePass.Text == "") { return; }

            // ReadAllBytes throws for a missing or unreadable path; both callers catch that.
            Byte[] byteArray = File.ReadAllBytes(textBoxFilePass.Text);
            var encoding = DetectEncodingFromBOM(byteArray);

            if (encoding != null) //UTF is
            {
                // With a byte order mark, ReadAllLines detects the encoding itself, so the
                // returned encoding is not passed on.
                textlines = System.IO.File.ReadAllLines(textBoxFilePass.Text);
            }
            else if (isShiftJis(byteArray))
            {
                // Files without a mark that pass isShiftJis are decoded as Shift_JIS; the rest
                // fall to ReadAllLines' default UTF-8 decoding.
                textlines = System.IO.File.ReadAllLines(textBoxFilePass.Text, Encoding.GetEncoding("shift_jis"));
            }
            else
            {
                textlines = System.IO.File.ReadAllLines(textBoxFilePass.Text);
            }

            //すべての文字数確認
            string[] test_overList = new string[10];
            // Collects at most the first 10 lines whose count_text exceeds 280, numbered from 1;
            // unused slots stay null and appear as blank lines in the message.
            int i_overList = 0;
            for (int line = 0; line < textlines.Length; line++)
            {
                if (Twitter_Text_Parser.count_text(textlines[line]) > 280)
                {
                    test_overList[i_overList] = (line + 1).ToString() + " : " + textlines[line];
                    i_overList++;
                    if (i_overList >= 10) { break; }
                }
            }
            // The warning is held back while either Auto Start box is checked, so a mode restored
            // at load is not stopped by a dialog.
            if (i_overList != 0 && !checkBoxAutoTweet.Checked && !checkBoxEverHourAutoTweet.Checked)
            {
                MessageBox.Show("*** 以下の内容は文字数がオーバーしている可能性があります ***" + Environment.NewLine + Environment.NewLine + string.Join(Environment.NewLine, test_overList));
            }
        }

        //テキストファイル参照
        private void buttonFileOpen_Click(object sender, EventArgs e)
        {
            OpenFileDialog ofd = new OpenFileDialog();

            // A cancelled dialog leaves the path text as it was.
            if ((ofd.ShowDialog() == DialogResult.OK))
            {
                textBoxFilePass.Text = ofd.FileName;
            }

            // This runs even when the dialog is cancelled, reloading the current path. A path that
            // cannot be read is reported and not saved.
            try
            {
                TweetTextFileOpen();
            }
            catch
            {
                MessageBox.Show("テキストファイルを読み込めませんでした。");
                return;
            }

            //設定レジストリに保存
            Properties.Settings.Default.FilePass = textBoxFilePass.Text;
            Properties.Settings.Default.Save();
        }

        //定型文自動投稿開始
        private void buttonAutoTweetStart_Click(object sender, EventArgs e)
        {
            // These checks come before the toggle, so they apply to stopping as well as to
            // starting.
            if (textlines == null || textlines.Length < 1) { MessageBox.Show("Tweet文がありません。"); return; }
            if (A_Token == "1") { MessageBox.Show("TwitterのLoginがされていません。"); return; }

            if (timer1.Enabled == true)
            {
                timer1.Enabled = false;
                buttonAutoTweetStart.ForeColor = Color.Black;
                buttonAutoTweetStart.Text = "Tweet Start";
                buttonEveryHourStart.Enabled = true;
            }
            else
            {
                // The first tick comes one second after start; timer1_Tick then sets the
                // minute-based interval for later ticks.
                timer1.Interval = 1 * 1000;
                timer1.Enabled = true;
                buttonAutoTweetStart.ForeColor = Color.Red;
                buttonAutoTweetStart.Text = "Tweet Stop";
                // Disabling the other start button keeps the interval and hourly modes from
                // running together.
                buttonEveryHourStart.Enabled = false;
            }
        }
        //Tweetのみ
        private void buttonTweet_Click(object sender, EventArgs e)
        {
            try
            {
                if (A_Token == "1") { MessageBox.Show("TwitterのLoginがされていません。"); return; }
                // Tokens.Create only builds the token object; the network call is Statuses.Update
                // below, and any exception lands in the catch.
                var tokens = Tokens.Create(API_Key, API_Secret, A_Token, A_TokenSecret);
                var text = textBoxTweet.Text;
                // The count comes from the label that timer2 refreshes every 500 ms, not from the
                // text itself, so it can trail the latest edit by one tick; the label only ever
                // holds digits.
                int countTest = int.Parse(labelTweetTextCount.Text);

                if (countTest > 280)
                {
                    if (MessageBox.Show("文字数がオーバーしている可能性があります。" + Environment.NewLine + "このままTweetすると失敗する可能性があります。" + Environment.NewLine + "Tweetしますか？", "confirmation.", MessageBoxButtons.YesNo) == DialogResult.No)
                    {
                        // Answering No discards the draft and restores the gray prompt text.
                        textBoxTweet.Text = "いまどうしてる？";
                        textBoxTweet.ForeColor = Color.Gray;
                        return;
                    }
                }

                // The gray prompt text is treated the same as an empty box.
                if (text != "" && text != "いまどうしてる？")
                {
                    // CoreTweet uses the lambda's parameter name as the API parameter, so status
                    // => text sends the box contents as the status.
                    tokens.Statuses.Update(status => text);
                    textBoxTweet.Text = "いまどうしてる？";
                    textBoxTweet.ForeColor = Color.Gray;
                    DateTime dt = DateTime.Now;
                    textBoxLog.AppendText(dt + "   ...Success" + Environment.NewLine + text + Environment.NewLine);
                }
                else
                {
                    MessageBox.Show("Tweetが空欄です。空欄ではTweet出来ません。");
                }
            }
            catch
            {
                MessageBox.Show("Tweetに失敗しました。");
            }
        }

        //Tweet欄クリック
        private void textBoxTweet_MouseClick(object sender, MouseEventArgs e)
        {
            // Only a mouse click clears the prompt text; black marks the box as holding user
            // input.
            if (textBoxTweet.Text == "いまどうしてる？")
            {
                textBoxTweet.Text = "";
                textBoxTweet.ForeColor = Color.Black;
            }
        }

        //投稿タイマ
        private void timer1_Tick(object sender, EventArgs e)
        {
            // Posts first and then schedules the next tick; autoTweet_textFile catches its own
            // errors, so a failed post still leaves the timer running.
            autoTweet_textFile();

            //ゆらぎを計算して次回のtickを設定する
            Random r = new Random();
            // Random.Next excludes its upper bound, so for a jitter of R minutes the fluctuation
            // lies in -R..R-1; R = 0 gives Next(0, 0), which returns 0.
            int fluctuation = r.Next(-(int)(numericUpDownAutoTweetIntervalRandum.Value), (int)(numericUpDownAutoTweetIntervalRandum.Value));  //間隔のゆらぎ +-
            // Example: interval 60 and jitter 5 give 55 to 64 minutes, that is 3,300,000 to
            // 3,840,000 ms; Math.Max keeps the wait at one minute or more.
            timer1.Interval = Math.Max((int)(numericUpDownAutoTweetInterval.Value) + fluctuation, 1) * 1000 * 60; //計算して次のTickの間隔を作る
        }

        //毎時投稿　分毎の確認タイマー
        private void timer3_Tick(object sender, EventArgs e)
        {
            // timer3 has no Interval set, so it ticks at the Windows Forms default of 100 ms, many
            // times within each minute.
            DateTime dt = DateTime.Now;

            //　0時0分を考慮するために、直前の投稿分を確認
            if (lastTweetMinute != dt.Minute)
            {
                // Example with list {0}: a post at 10:00 sets lastTweetMinute to 0, the 10:01 tick
                // re-arms lastTweet, and 11:00 posts again.
                lastTweet = true;
            }

            //投稿する分の時だけ内容を確認して投稿してみる
            if (everyMinute.Contains(dt.Minute) && lastTweet)
            {
                // The state is updated whether the post succeeded or not, so each listed minute
                // gets one attempt per hour.
                autoTweet_textFile();
                lastTweetMinute = dt.Minute;
                lastTweet = false;
            }
        }

        //定型文投稿
        private bool autoTweet_textFile()
        {
            //定型文のどれをツイートするか
            if (textlines == null || textlines.Length < 1)
            {
                return false;
            }

            Random r = new Random();
            // Next(0, Length) yields an index from 0 to Length - 1, so any loaded line can be
            // picked, with repeats allowed.
            int randum = r.Next(0, (textlines.Length));
            // The <改行> tag becomes a newline and is written back into textlines, so the change
            // stays until the file is reloaded.
            textlines[randum] = textlines[randum].Replace("<改行>", "\n");

            //ツイート時間取得
            DateTime dt = DateTime.Now;

            try
            {
                // A failed post is logged as an error rather than shown in a dialog, so the timers
                // keep running unattended.
                var tokens = Tokens.Create(API_Key, API_Secret, A_Token, A_TokenSecret);
                tokens.Statuses.Update(status => textlines[randum]);
                textBoxLog.AppendText(dt + "   ...Success " + Environment.NewLine + textlines[randum] + Environment.NewLine);

                return true;
            }
            catch
            {
                textBoxLog.AppendText(dt + "   ...Error " + Environment.NewLine + textlines[randum] + Environment.NewLine);

                return false;
            }
        }

        //文字数カウントタイマー
        private void timer2_Tick(object sender, EventArgs e)
        {
            // While the prompt text is shown, the label keeps its last value.
            if (textBoxTweet.Text == "いまどうしてる？") { return; }
            int count = Twitter_Text_Parser.count_text(textBoxTweet.Text);
            labelTweetTextCount.Text = count.ToString();
            // Above 280 shows white on red, 271 to 280 shows red text, and 270 or less shows
            // black; for example, 275 shows red text.
            if (count > 280)
            {
                labelTweetTextCount.ForeColor = Color.White;
                labelTweetTextCount.BackColor = Color.Red;
            }
            else if (count > 270)
            {
                labelTweetTextCount.ForeColor = Color.Red;
                labelTweetTextCount.BackColor = Color.Transparent;
            }
            else
            {
                labelTweetTextCount.ForeColor = Color.Black;
                labelTweetTextCount.BackColor = Color.Transparent;
            }
        }

        //毎時投稿する時間を記録
        private void getEveryHourTick()
        {
            //everyMinute初期化
            for (int i = 0; i < everyMinute.Length; i++)
            {
                // DateTime.Minute never takes -1, so reset slots never match in timer3_Tick.
                everyMinute[i] = -1;
            }

            //配列比較で有効かどうか調べる
            bool en = true;
            int mkint = 0;
            // Split() with no arguments splits on all whitespace, so a CR LF between entries
            // leaves an empty string, which is skipped; only the first 14 tokens, empties
            // included, are examined.
            string[] temps = textBoxEverHourMinuteSetting.Text.Split();
            for (int i = 0; i < Math.Min(temps.Length, everyMinute.Length); i++)
            {
                if (temps[i] != "\n\r" && temps[i] != "")
                {
                    if (int.TryParse(temps[i], out int result))
                    {
                        everyMinute[mkint] = result;
                        mkint++;
                        // Without isAuth the second accepted value is written, then reset to -1,
                        // and the loop stops, leaving one minute; with isAuth the seventh is
                        // dropped the same way. Example: "0\r\n30" gives {0, 30, -1, ...} with
                        // isAuth and {0, -1, ...} without.
                        if (!Properties.Settings.Default.isAuth && mkint > 1)
                        {
                            // Shown only when neither Auto Start box is checked, so loading a
                            // saved list at startup does not pop it up.
                            if (!checkBoxAutoTweet.Checked && !checkBoxEverHourAutoTweet.Checked)
                            {
                                MessageBox.Show("登録できる時刻は最大1です。" + Environment.NewLine + "認証していただくと最大6になります。");
                            }
                            everyMinute[mkint - 1] = -1;
                            break;
                        }
                        else if (Properties.Settings.Default.isAuth && mkint > 6)
                        {
                            if (!checkBoxAutoTweet.Checked && !checkBoxEverHourAutoTweet.Checked)
                            {
                                MessageBox.Show("登録できる時刻は最大6です。");
                            }
                            everyMinute[mkint - 1] = -1;
                            break;
                        }
                    }
                    else
                    {
                        // A token that is not a number does not stop the loop; values parsed
                        // before and after it stay in everyMinute.
                        en = false;
                    }
                }
            }

            if (!en)
            {
                // The text box calls this method on every edit, so these messages can appear while
                // the user types.
                MessageBox.Show("時刻指定の入力に誤りがあります。");
                return;
            }
        }

        //毎時投稿開始
        private void buttonEveryHourStart_Click(object sender, EventArgs e)
        {
            if (textlines == null || textlines.Length < 1) { MessageBox.Show("Tweet文がありません。"); return; }
            if (A_Token == "1") { MessageBox.Show("TwitterのLoginがされていません。"); return; }

            // The minute list is re-read only when starting; stopping leaves everyMinute as it is.
            if (!timer3.Enabled)
            {
                getEveryHourTick();
            }

            if (timer3.Enabled)
            {
                timer3.Enabled = false;
                buttonEveryHourStart.ForeColor = Color.Black;
                buttonEveryHourStart.Text = "Tweet Start";
                buttonAutoTweetStart.Enabled = true;
            }
            else
            {
                timer3.Enabled = true;
                buttonEveryHourStart.ForeColor = Color.Red;
                buttonEveryHourStart.Text = "Tweet Stop";
                buttonAutoTweetStart.Enabled = false;
            }
        }

        //毎時指定分テキストが変更された
        private void textBoxEverHourMinuteSetting_TextChanged(object sender, EventArgs e)
        {
            Properties.Settings.Default.everyMinute = textBoxEverHourMinuteSetting.Text;
            Properties.Settings.Default.Save();

            // Each edit saves the raw text and rebuilds everyMinute, so a running hourly timer
            // uses the new minutes at once.
            getEveryHourTick();
        }

        //auto or everyhour
        private void tabControl1_Selected(object sender, TabControlEventArgs e)
        {
            // Index 0 is the interval tab and 1 the hourly tab; Form1_Load reads timerType to
            // select the same tab again.
            if (tabControl1.SelectedIndex == 0)
            {
                Properties.Settings.Default.timerType = true;
            }
            else if (tabControl1.SelectedIndex == 1)
            {
                Properties.Settings.Default.timerType = false;
            }
            Properties.Settings.Default.Save();
        }

        //パスコード認証
        private void buttonAuthPasscode_Click(object sender, EventArgs e)
        {
            // Checks the saved token rather than the A_Token field; "1" is the logged-out value
            // written by the reset.
            if (Properties.Settings.Default.A_Token == "1") { MessageBox.Show("Twitter Loginしてください。"); return; }
            SHA sc = new SHA();

            //パスコード
            string pincode = "";
            //パスコード入力ウィンドウオープン
            Form3 f = new Form3();
            f.ShowDialog();
            // Read after ShowDialog returns and before Dispose; this local hides the public
            // pincode field, so buttonAuth_Click's wait loop is untouched.
            pincode = f.textBoxPincode.Text;
            f.Dispose();

            //パスコードが正しいか
            try
            {
                // SHA_ decides whether the code is accepted; any exception it raises is reported
                // by the catch below.
                if (sc.SHA_(pincode))
                {
                    MessageBox.Show("認証が成功しました。アプリケーションを再起動後します。");
                    DisableFormClosingCancel = true;//再起動は明示的な終了と同じ
                    Application.DoEvents();
                    // After the restart, Form1_Load reads isAuth to lower the interval minimum and
                    // disable this button.
                    Application.Restart();
                }
                else
                {
                    MessageBox.Show("認証が失敗しました。");
                }
            }
            catch
            {
                MessageBox.Show("Error in setting.ini !");
            }
        }

        private void textBoxFilePass_TextChanged(object sender, EventArgs e)
        {
            //ファイルパスが空欄なら設定を消す
            if (textBoxFilePass.Text == "")
            {
                // Only clearing is saved here; a non-empty path is saved by buttonFileOpen_Click
                // after a successful read.
                Properties.Settings.Default.FilePass = "";
                Properties.Settings.Default.Save();
            }
        }

        //設定間隔 値変更
        private void numericUpDownAutoTweetInterval_ValueChanged(object sender, EventArgs e)
        {
            // Runs on every change, including the restores in Form1_Load, and saves at once.
            Properties.Settings.Default.AutoTweetInterval = (int)numericUpDownAutoTweetInterval.Value;
            Properties.Settings.Default.Save();
        }

        //設定ゆらぎ間隔 値変更
        private void numericUpDownAutoTweetIntervalRandum_ValueChanged(object sender, EventArgs e)
        {
            // Saved on every change as well; timer1_Tick reads the control's live value, not the
            // setting.
            Properties.Settings.Default.AutoTweetIntRand = (int)numericUpDownAutoTweetIntervalRandum.Value;
            Properties.Settings.Default.Save();
        }

        //デバック
        private void Form1_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Ctrl+D works whichever control has focus; it writes the
            // logged-out token value "1", clears the path and mode, and restarts.
            if (e.KeyCode == Keys.D && e.Control)
            {
                Properties.Settings.Default.A_Token = "1";
                Properties.Settings.Default.A_TokenSecret = "1";
                Properties.Settings.Default.FilePass = "";
                Properties.Settings.Default.isAuth = false;
                Properties.Settings.Default.timerType = false;
                Properties.Settings.Default.AutoTweetInterval = 60;
                Properties.Settings.Default.everyMinute = "0";
                Properties.Settings.Default.CheckboxAutoTweet = -1;
                Properties.Settings.Default.Save();
                MessageBox.Show("設定リセット完了。再起動します。");
                DisableFormClosingCancel = true;//再起動は明示的な終了と同じ
                Application.Restart();
            }
        }

        private void textBoxFilePass_KeyDown(object sender, KeyEventArgs e)
        {

        }

        //最小化で開く
        private void openToolStripMenuItem_Click(object sender, EventArgs e)
        {
            // Reverses Form1_SizeChanged: the form shows normally again, returns to the taskbar
            // and hides the tray icon.
            WindowState = FormWindowState.Normal;
            ShowInTaskbar = true;
            notifyIcon1.Visible = false;
        }

        //version info.
        private void versionInfoToolStripMenuItem_Click(object sender, EventArgs e)
        {
            MessageBox.Show("Copyright 2021" + Environment.NewLine + "lorneto" + Environment.NewLine + "http://author-blog.example/");
        }

        private void contextMenuStrip1_MouseClick(object sender, MouseEventArgs e)
        {

        }

        //タスクトレイ
        private void Form1_SizeChanged(object sender, EventArgs e)
        {
            // 最小化時はフォームを非表示にする
            if (this.WindowState == FormWindowState.Minimized)
            {
                // タスクトレイに表示するから、タスクバーには表示しない
                this.ShowInTaskbar = false;
                // タスクトレイに表示する
                this.notifyIcon1.Visible = true;
            }
        }

        //終了チェック　過度タスクトレイに
        private void Form1_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Without the flag the user chooses: Yes cancels the close and minimizes, which makes
            // Form1_SizeChanged move the form to the tray; No lets the close go on.
            if (!DisableFormClosingCancel)
            {
                if (MessageBox.Show("「はい」でタスクトレイに常駐します。" + Environment.NewLine + "「いいえ」でアプリを終了します。" + Environment.NewLine + "タスクトレイ右クリックで戻ります。", "常駐しますか？", MessageBoxButtons.YesNo) == DialogResult.Yes)
                {
                    e.Cancel = true;
                    this.WindowState = FormWindowState.Minimized;
                }
            }
        }
    }
}
