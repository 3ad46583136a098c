using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Reflection;
using System.Runtime.ExceptionServices;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace MyTubePlayer.Tests
{
    /// <summary>
    /// Drives forms as a user would: private handlers and controls, dialogs closed as they come up.
    /// </summary>
    static class UI
    {
        public static string DataDir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Data");

        /// <summary>
        /// A fresh folder for the files a test makes, under the temporary folder.
        /// </summary>
        public static string NewFolder()
        {
            return Directory.CreateDirectory(Path.Combine(TempDir, Guid.NewGuid().ToString())).FullName;
        }

        static string TempDir = Path.Combine(Path.GetTempPath(), "MyTubePlayer.Tests");

        static BlockingCollection<Action> work = new BlockingCollection<Action>();

        static UI()
        {
            if (Directory.Exists(TempDir)) Directory.Delete(TempDir, true);
            Thread main = new Thread(delegate () { foreach (Action body in work.GetConsumingEnumerable()) body(); });
            main.IsBackground = true;
            main.SetApartmentState(ApartmentState.STA);
            main.Start();
        }

        /// <summary>
        /// Runs a test's body on the one thread kept for forms, as the program's main thread is:
        /// forms made on pool threads would leave them a Windows Forms context.
        /// </summary>
        public static void Run(Action body)
        {
            Exception error = null;
            ManualResetEvent done = new ManualResetEvent(false);
            work.Add(delegate
            {
                try { body(); }
                catch (Exception e) { error = e; }
                done.Set();
            });
            done.WaitOne();
            if (error != null) ExceptionDispatchInfo.Capture(error).Throw();
        }

        public static T Get<T>(object form, string field)
        {
            return (T)form.GetType().GetField(field, BindingFlags.NonPublic | BindingFlags.Instance).GetValue(form);
        }

        public static void Call(object target, string method, params object[] args)
        {
            BindingFlags flags = BindingFlags.NonPublic | BindingFlags.Public | BindingFlags.Instance;
            if (args.Length == 0) args = new object[] { null, EventArgs.Empty };
            target.GetType().GetMethod(method, flags).Invoke(target, args);
        }

        /// <summary>
        /// Runs the action while closing every modal form (message boxes, dialogs) that opens;
        /// gives the titles of the forms it closed.
        /// </summary>
        public static List<string> Dismissing(Action action)
        {
            List<string> closed = new List<string>();
            System.Windows.Forms.Timer timer = new System.Windows.Forms.Timer();
            timer.Interval = 50;
            timer.Tick += delegate
            {
                foreach (Form f in new List<Form>(Application.OpenForms.Cast()))
                    if (f.Modal) { closed.Add(f.Text); f.Close(); }
            };
            timer.Start();
            try { action(); }
            finally { timer.Stop(); }
            return closed;
        }

        static IEnumerable<Form> Cast(this FormCollection forms)
        {
            foreach (Form f in forms) yield return f;
        }

        public static void PumpUntil(Func<bool> done)
        {
            DateTime end = DateTime.Now.AddSeconds(20);
            while (!done() && DateTime.Now < end)
            {
                Application.DoEvents();
                Thread.Sleep(20);
            }
            Assert.True(done());
        }

        /// <summary>
        /// A web server on a loopback port that answers each GET with these bytes, or 404 for a
        /// path that names "missing"; one that names "broken" breaks off halfway. The prefix http://*:PORT/ also takes proxied requests.
        /// </summary>
        public static HttpListener Serve(byte[] content, out int port)
        {
            port = new Random().Next(20000, 30000);
            HttpListener listener = new HttpListener();
            listener.Prefixes.Add("http://*:" + port + "/");
            listener.Start();
            new Thread(delegate ()
            {
                try
                {
                    while (true)
                    {
                        HttpListenerContext ctx = listener.GetContext();
                        if (ctx.Request.Url.AbsolutePath.Contains("missing") || ctx.Request.HttpMethod != "GET")
                            ctx.Response.StatusCode = 404;
                        else
                        {
                            bool broken = ctx.Request.Url.AbsolutePath.Contains("broken");
                            ctx.Response.ContentLength64 = content.Length;
                            ctx.Response.OutputStream.Write(content, 0, broken ? content.Length / 2 : content.Length);
                            if (broken) { ctx.Response.Abort(); continue; }
                        }
                        ctx.Response.Close();
                    }
                }
                catch (Exception) { }
            }) { IsBackground = true }.Start();
            return listener;
        }
    }
}
