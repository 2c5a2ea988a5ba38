/*
 * Starts Form1 with known settings, answers every dialog it raises from a WinForms timer, pumps
 * messages so timers tick, and reaches private controls and fields by name. Start signs in once
 * and caches the tokens; Answer returns the texts of the boxes it closed; Posts rereads the stub
 * server's output.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text.RegularExpressions;
using System.Threading;
using System.Windows.Forms;
using CoreTweet;
using TweeeetBot;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TweeeetBot.Tests
{
    // Drives the real Form1 as the program does: controls by name, timers let tick, and every
    // message box (a Form in Application.OpenForms under Mono) answered and its text kept.
    static class Ui
    {
        /// <summary>
        /// Shared by every Start call, so the PIN round trip happens only the first time.
        /// </summary>
        static Tokens account;

        // A Form1 signed in with tokens that the stub server issued, the other settings plain.
        public static Form1 Start(Action<Properties.Settings> settings = null, bool signedIn = true)
        {
            var form = new Form1();
            if (account == null && signedIn)
            {
                var session = OAuth.Authorize(form.API_Key, form.API_Secret, "oob");
                string page = new WebClient { Encoding = System.Text.Encoding.UTF8 }.DownloadString(session.AuthorizeUri);
                // Scrapes the PIN shown on the stub's authorize page and trades it for access
                // tokens.
                account = OAuth.GetTokens(session, Regex.Match(page, @"PIN: <b>(\d+)</b>").Groups[1].Value);
            }
            var s = Properties.Settings.Default;
            s.A_Token = signedIn ? account.AccessToken : "1";
            s.A_TokenSecret = signedIn ? account.AccessTokenSecret : "1";
            s.FilePass = "";
            s.CheckboxAutoTweet = 0;
            s.everyMinute = "0";
            s.timerType = true;
            settings?.Invoke(s);
            s.Save();
            return form;
        }

        // Runs the action while a timer answers each message box and other dialog, and types into Form3.
        public static List<string> Answer(DialogResult answer, Action action)
        {
            var texts = new List<string>();
            using (var timer = new System.Windows.Forms.Timer { Interval = 50 })
            {
                timer.Tick += (sender, e) =>
                {
                    // The list is copied first because setting DialogResult closes a form and
                    // changes OpenForms mid-loop.
                    foreach (Form f in Application.OpenForms.Cast<Form>().ToList())
                    {
                        // The DialogResult check keeps a box that is still closing from being
                        // counted twice on the next tick.
                        if (f.GetType().Name == "MessageBoxForm" && f.DialogResult == DialogResult.None)
                        {
                            texts.Add((string)f.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(f));
                            f.DialogResult = answer;
                        }
                        else if (f is Form3 f3 && f3.textBoxPincode.Text == "")
                        {
                            // Filled only while empty, so the wrong code is typed and OK pressed
                            // once per Form3.
                            f3.textBoxPincode.Text = "not the passcode";
                            Find<Button>(f3, "buttonOK").PerformClick();
                        }
                        else if (f.Modal && f.DialogResult == DialogResult.None)
                        {
                            f.DialogResult = answer;
                        }
                    }
                };
                timer.Start();
                // Runs on the UI thread; a modal dialog runs its own message loop, which is what
                // lets this timer tick while ShowDialog blocks.
                action();
                // Dialogs raised just after the action returns, such as by timers, still get
                // answered within these 300 ms.
                Pump(300);
            }
            return texts;
        }

        public static void Pump(int milliseconds)
        {
            DateTime end = DateTime.Now.AddMilliseconds(milliseconds);
            while (DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(10);
            }
        }

        public static T Find<T>(Control form, string name) where T : Control
        {
            // Searches nested controls too; Single throws unless exactly one control has the name.
            return (T)form.Controls.Find(name, true).Single();
        }

        public static T Field<T>(object form, string name)
        {
            return (T)form.GetType().GetField(name, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        // What the stub Twitter server printed: one "@<screen name>: <text>" a post.
        public static string Posts()
        {
            // ReadWrite sharing lets this open a file the stub still holds for writing; each call
            // rereads it from the start.
            using (var stream = new FileStream(Environment.GetEnvironmentVariable("TWITTER_STUB_OUT"), FileMode.Open, FileAccess.Read, FileShare.ReadWrite))
            {
                return new StreamReader(stream).ReadToEnd();
            }
        }
    }
}
