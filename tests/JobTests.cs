/*
 * Drives Form1 through its controls and private fields, one job per test: start-up restore,
 * tweeting by hand, the template file, the interval and hourly timers, auto-start, the passcode
 * check, the tray and the tab setting. A test builds a form with Start, whose lambda sets saved
 * settings such as FilePass, shows it through Shown, and checks the texts that Answer returns
 * while it answers with a given DialogResult. Each tweet carries a GUID so Posts can tell it from
 * other tests' posts.
 */
using System;
using System.Drawing;
using System.IO;
using System.Text;
using System.Windows.Forms;
using Xunit;
using static TweeeetBot.Tests.Ui;

namespace TweeeetBot.Tests
{
    // One test a job, through the shown Form1 and the stub Twitter server.
    public class JobTests
    {
        /// <summary>
        /// The prefix the stub server prints before each accepted tweet, with its default screen
        /// name.
        /// </summary>
        const string Account = "@tweeeetbot_user: ";
        /// <summary>
        /// xUnit makes a new instance for each test, so every test writes its own temporary
        /// template file.
        /// </summary>
        readonly string template = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".txt");

        static Form1 Shown(Form1 form)
        {
            Answer(DialogResult.OK, form.Show);
            return form;
        }

        [Fact]
        public void StartRestoresTheAccountAndTheTemplateFile()
        {
            File.WriteAllLines(template, new[] { "one", "two" });
            using (Form1 form = Shown(Start(s => s.FilePass = template)))
            {
                // The login button names the account the stored tokens verify as, with でLogin on a
                // second line.
                Assert.Equal("tweeeetbot_user" + Environment.NewLine + "でLogin", Find<Button>(form, "buttonTwitterLogin").Text);
                Assert.True(Find<TabControl>(form, "tabControl1").Enabled && Find<Button>(form, "buttonTweet").Enabled);
                Assert.Equal(new[] { "one", "two" }, Field<string[]>(form, "textlines"));
            }

            // With a new empty folder as the current directory, start-up finds none of the library
            // files; its first text lists them in this order and the form ends disposed.
            string folder = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString())).FullName;
            string working = Environment.CurrentDirectory;
            Environment.CurrentDirectory = folder;
            try
            {
                var form = Start();
                var texts = Answer(DialogResult.OK, form.Show);
                Assert.StartsWith(string.Join(Environment.NewLine, "CoreTweet.dll", "CoreTweet.xml", "CoreTweetSupplement.dll"), texts[0]);
                Assert.True(form.IsDisposed);
            }
            finally
            {
                // Restored because other tests, and SHA_, open setting.ini by its relative path.
                Environment.CurrentDirectory = working;
            }
        }

        [Fact]
        public void Form2HandsThePinToForm1()
        {
            using (var form1 = new Form1())
            using (var form2 = new Form2(form1))
            {
                // Button.PerformClick does nothing unless the button can be selected, which needs
                // its form shown.
                form2.Show();
                Find<TextBox>(form2, "textBoxPin").Text = "1234567";
                Find<Button>(form2, "buttonOK").PerformClick();
                Assert.Equal("1234567", form1.pincode);
            }
        }

        [Fact]
        public void TweetByHand()
        {
            using (Form1 form = Shown(Start()))
            {
                var box = Find<TextBox>(form, "textBoxTweet");
                var tweet = Find<Button>(form, "buttonTweet");
                // Raises a left click in the box through the protected OnMouseClick; the click
                // clears the prompt text, so the box reads empty.
                typeof(Control).GetMethod("OnMouseClick", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
                    .Invoke(box, new object[] { new MouseEventArgs(MouseButtons.Left, 1, 5, 5, 0) });
                Assert.Equal("", box.Text);

                string text = "by hand " + Guid.NewGuid();
                box.Text = text;
                // Pump gives the form time between setting the text and pressing the button.
                Pump(600);
                tweet.PerformClick();
                // The newline after the text checks that the stub printed exactly this tweet.
                Assert.Contains(Account + text + "\n", Posts());
                Assert.Contains("...Success" + Environment.NewLine + text, Find<TextBox>(form, "textBoxLog").Text);
                // After a post the box goes back to its prompt text.
                Assert.Equal("いまどうしてる？", box.Text);

                box.Text = "";
                Pump(600);
                Assert.Equal(new[] { "Tweetが空欄です。空欄ではTweet出来ません。" }, Answer(DialogResult.OK, tweet.PerformClick));

                // Each あ weighs 2, so 141 of them count 141 × 2 = 282, over 280: the label shows
                // 282 in white on red.
                box.Text = new string('あ', 141);
                Pump(600);
                var label = Find<Label>(form, "labelTweetTextCount");
                Assert.Equal("282", label.Text);
                Assert.Equal(Color.White, label.ForeColor);
                Assert.Equal(Color.Red, label.BackColor);
                // Answering Yes to the over-limit warning sends anyway; the stub server refuses a
                // count over 280 with 403, so the next text is the failure.
                var texts = Answer(DialogResult.Yes, tweet.PerformClick);
                Assert.StartsWith("文字数がオーバーしている可能性があります。", texts[0]);
                Assert.Equal("Tweetに失敗しました。", texts[1]);
            }
        }

        [Fact]
        public void TemplateFileIsReadByItsEncoding()
        {
            string[] lines = { "こんにちは、世界です。", new string('あ', 141) };
            // The same lines as UTF-8 and little-endian UTF-16, both with a byte order mark, and
            // as Shift_JIS, which has none, must all read back unchanged.
            foreach (Encoding encoding in new[] { new UTF8Encoding(true), new UnicodeEncoding(false, true), Encoding.GetEncoding("shift_jis") })
            {
                File.WriteAllLines(template, lines, encoding);
                Form1 form = Start(s => s.FilePass = template);
                var texts = Answer(DialogResult.OK, form.Show);
                Assert.Equal(lines, Field<string[]>(form, "textlines"));
                // The start-up text names the over-long second line by its number, as 2 : and the
                // line.
                Assert.Contains("2 : " + lines[1], texts[0]);

                Find<TextBox>(form, "textBoxFilePass").Text = "";
                Assert.Equal("", Properties.Settings.Default.FilePass);
                form.Dispose();
            }

            // A path typed by hand that does not exist, and the file dialog cancelled.
            using (Form1 form = Shown(Start()))
            {
                Find<TextBox>(form, "textBoxFilePass").Text = template + ".missing";
                Assert.Equal(new[] { "テキストファイルを読み込めませんでした。" }, Answer(DialogResult.Cancel, Find<Button>(form, "buttonFileOpen").PerformClick));
                // A path that fails to load is not kept in FilePass.
                Assert.Equal("", Properties.Settings.Default.FilePass);
            }
        }

        [Fact]
        public void IntervalAutoTweet()
        {
            string line = "interval " + Guid.NewGuid();
            // <改行> in the file stands for a line break: the post is the GUID line, a newline, then
            // second line.
            File.WriteAllText(template, line + "<改行>second line");
            using (Form1 form = Shown(Start(s => s.FilePass = template)))
            {
                var start = Find<Button>(form, "buttonAutoTweetStart");
                start.PerformClick();
                // Starting flips the button to Tweet Stop, and the first post arrives within two
                // seconds.
                Assert.Equal("Tweet Stop", start.Text);
                Pump(2000);
                Assert.Contains(Account + line + "\nsecond line\n", Posts());
                Assert.Contains("...Success", Find<TextBox>(form, "textBoxLog").Text);

                start.PerformClick();
                Assert.Equal("Tweet Start", start.Text);
                Assert.False(Field<Timer>(form, "timer1").Enabled);
            }
        }

        [Fact]
        public void HourlyAutoTweet()
        {
            string line = "hourly " + Guid.NewGuid();
            File.WriteAllText(template, line);
            using (Form1 form = Shown(Start(s => { s.FilePass = template; s.timerType = false; })))
            {
                var minutes = Find<TextBox>(form, "textBoxEverHourMinuteSetting");
                Assert.Equal(new[] { "時刻指定の入力に誤りがあります。" }, Answer(DialogResult.OK, () => minutes.Text = "x"));
                // Two minutes where one may be registered: the first, 1, is kept and the second
                // slot stays -1.
                var texts = Answer(DialogResult.OK, () => minutes.Text = "1" + Environment.NewLine + "2");
                Assert.StartsWith("登録できる時刻は最大1です。", texts[0]);
                Assert.Equal(new[] { 1, -1 }, new[] { Field<int[]>(form, "everyMinute")[0], Field<int[]>(form, "everyMinute")[1] });

                while (DateTime.Now.Second > 55) Pump(500);
                // Waiting past second 55 keeps the minute from turning before the hourly check, so
                // setting the current minute makes it due now.
                minutes.Text = DateTime.Now.Minute.ToString();
                Find<Button>(form, "buttonEveryHourStart").PerformClick();
                Pump(1500);
                // Exactly one match: within 1.5 seconds the due minute is tweeted once, not again.
                Assert.Single(System.Text.RegularExpressions.Regex.Matches(Posts(), Account + line));
            }
        }

        [Fact]
        public void AutoStartKeepsTheLastCheckedMode()
        {
            using (Form1 form = Shown(Start()))
            {
                // Ticked in this order, the interval box is saved as mode 1, the one ticked last.
                Find<CheckBox>(form, "checkBoxEverHourAutoTweet").Checked = true;
                Find<CheckBox>(form, "checkBoxAutoTweet").Checked = true;
                Assert.Equal(1, Properties.Settings.Default.CheckboxAutoTweet);
            }
            // With mode 1 saved, a new form ticks the interval box, shows Auto Tweet Stop and has
            // timer1 running from the start.
            using (Form1 form = Shown(Start(s => s.CheckboxAutoTweet = 1)))
            {
                Assert.True(Find<CheckBox>(form, "checkBoxAutoTweet").Checked);
                Assert.Equal("Auto Tweet Stop", Find<Button>(form, "buttonAutoTweetStart").Text);
                Assert.True(Field<Timer>(form, "timer1").Enabled);
            }
        }

        [Fact]
        public void PasscodeCheckStaysInForce()
        {
            using (Form1 form = Shown(Start(signedIn: false)))
            {
                Assert.Equal(new[] { "Twitter Loginしてください。" }, Answer(DialogResult.OK, Find<Button>(form, "buttonAuthPasscode").PerformClick));
            }
            using (Form1 form = Shown(Start()))
            {
                var button = Find<Button>(form, "buttonAuthPasscode");
                // A failed passcode check leaves isAuth false.
                Assert.Equal(new[] { "認証が失敗しました。" }, Answer(DialogResult.OK, button.PerformClick));
                Assert.False(Properties.Settings.Default.isAuth);

                // Moving setting.ini away, where SHA_ reads its digest, gives Error in setting.ini
                // !; finally moves it back for the tests that follow.
                File.Move("setting.ini", "setting.ini.away");
                try
                {
                    Assert.Equal(new[] { "Error in setting.ini !" }, Answer(DialogResult.OK, button.PerformClick));
                }
                finally
                {
                    File.Move("setting.ini.away", "setting.ini");
                }
            }
        }

        [Fact]
        public void TrayKeepsTheWindow()
        {
            using (Form1 form = Shown(Start()))
            {
                // Minimised, Form1_SizeChanged moves the window to the tray. (Under Mono that change
                // of ShowInTaskbar recreates the window, which comes back in the normal state.)
                Answer(DialogResult.Yes, form.Close);
                // Answered Yes, closing keeps the form alive and off the taskbar instead of
                // disposing it.
                Assert.False(form.IsDisposed);
                Assert.False(form.ShowInTaskbar);

                Field<ToolStripMenuItem>(form, "openToolStripMenuItem").PerformClick();
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.True(form.ShowInTaskbar);
                Assert.StartsWith("Copyright 2021", Answer(DialogResult.OK, Field<ToolStripMenuItem>(form, "versionInfoToolStripMenuItem").PerformClick)[0]);
            }
        }

        [Fact]
        public void TabChoiceIsSaved()
        {
            using (Form1 form = Shown(Start()))
            {
                var tabs = Find<TabControl>(form, "tabControl1");
                // Tab 1 saves timerType false and tab 0 saves true, at the moment the tab is
                // chosen.
                tabs.SelectTab(1);
                Assert.False(Properties.Settings.Default.timerType);
                tabs.SelectTab(0);
                Assert.True(Properties.Settings.Default.timerType);
            }
        }
    }
}
