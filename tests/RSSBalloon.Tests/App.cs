using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using RSSBalloon;
using Stubs;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace RSSBalloon.Tests
{
    // One RSSBalloon started as Program.Main starts it, with the channels of data/RSSBalloon.xml
    // and the update server stand-in as proxy.
    public class App : IDisposable
    {
        public static readonly string Output = AppDomain.CurrentDomain.BaseDirectory;

        private readonly UpdateServer server = new UpdateServer(Path.Combine(Output, "www"), 0);

        public readonly Form1 Form;

        public App()
        {
            WebRequest.DefaultWebProxy = new WebProxy("127.0.0.1", server.Port);
            string folder = NewFolder();
            foreach (string file in Directory.GetFiles(Path.Combine(Output, "data")))
            {
                File.Copy(file, Path.Combine(folder, Path.GetFileName(file)));
            }
            Directory.SetCurrentDirectory(folder);
            Form = new Form1();
        }

        private static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "RSSBalloon.Tests." + Guid.NewGuid())).FullName;
        }

        public static object Get(object owner, string field)
        {
            return owner.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(owner);
        }

        // Runs a private method; an event handler is run as a click on its control runs it.
        public static object Call(object owner, string method)
        {
            MethodInfo info = owner.GetType().GetMethod(method, BindingFlags.NonPublic | BindingFlags.Instance);
            return info.Invoke(owner, info.GetParameters().Length == 0 ? null : new object[] { null, EventArgs.Empty });
        }

        // Runs the UI thread's messages, as Application.Run does, and lists the balloons shown
        // ("channel: article") until the one looked for is seen, or for all the time given.
        public static List<string> Balloons(string until, int seconds)
        {
            List<string> seen = new List<string>();
            DateTime end = DateTime.Now.AddSeconds(seconds);
            while (DateTime.Now < end && !seen.Contains(until))
            {
                Application.DoEvents();
                foreach (Form form in Application.OpenForms)
                {
                    if (form.GetType().Name != "BalloonWindow") continue;
                    string balloon = form.GetType().GetProperty("Title").GetValue(form) + ": " + form.Text
                        + (form.InvokeRequired ? " (made off the UI thread)" : "");
                    if (seen.Count == 0 || seen[seen.Count - 1] != balloon) seen.Add(balloon);
                }
                Thread.Sleep(100);
            }
            return seen;
        }

        // Clicks a link to a local program, then an http link with no browser for it, then the same
        // link with one, and gives what was opened. Mono 6.8 runs a link "http://host/path" as the
        // file "http:/host/path" under the working folder, so a program put there is its browser.
        public static string[] Opened(Action<string> click)
        {
            string folder = Directory.GetCurrentDirectory();
            Directory.SetCurrentDirectory(NewFolder());
            try
            {
                click(Program("program"));
                click("http://one.example/1");
                Program("http:/one.example/1");
                click("http://one.example/1");
                Thread.Sleep(1000);
                return File.Exists("opened") ? File.ReadAllLines("opened") : new string[0];
            }
            finally
            {
                Directory.SetCurrentDirectory(folder);
            }
        }

        private static string Program(string name)
        {
            Directory.CreateDirectory(Path.GetDirectoryName(Path.GetFullPath(name)));
            File.WriteAllText(name, "#!/bin/sh\necho " + name + " >> opened\n");
            Process.Start("chmod", "+x " + name).WaitForExit();
            return Path.GetFullPath(name);
        }

        public void Stop()
        {
            foreach (Thread thread in (List<Thread>)Get(Form, "threadArray"))
            {
                thread.Abort();
            }
            ((Thread)Get(Form, "switcherThread")).Abort();
        }

        public void Dispose()
        {
            Stop();
            Form.notifyIcon.Dispose();
        }
    }
}
