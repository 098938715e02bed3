/*
 * Sets up the program's folder with profile, list and option files, and starts, drives and closes
 * Form1 through reflection on its private fields and methods. The static setup points the app
 * domain's base at the test folder, collects exceptions from event handlers and sends HTTP through
 * a local stub on Port. OnDialog answers modal dialogs from a timer, which fires while ShowDialog
 * runs its own message loop. Tests share this one folder, Error and the process's remoting
 * channels, so the assembly attribute turns off parallel runs.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Reflection;
using System.Runtime.Remoting.Channels;
using System.Windows.Forms;

[assembly: Xunit.CollectionBehavior(DisableTestParallelization = true)]

namespace zip_test.Tests
{
    // Drives Form1 as the program does: files in the program's folder, one Form1 at a time, modal dialogs answered from a timer.
    static class Ui
    {
        /// <summary>
        /// Chosen once per run. The http_proxy variable and every Homepage stub use it, so they
        /// always agree.
        /// </summary>
        public static readonly int Port = FreePort();
        /// <summary>
        /// The trailing separator is removed so paths combine cleanly. The static constructor adds
        /// it back where the program expects it.
        /// </summary>
        public static readonly string Dir = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/');
        /// <summary>
        /// The nearest ancestor of the test folder that holds a stubs folder; Homepage starts its
        /// script from there.
        /// </summary>
        public static readonly string Repo = FindRepo();

        public const string Web = "http://homepage.example/user1/TV-Serien/TV-Serien.xml";

        static Ui()
        {
            // The runner's domain names the test folder without the trailing separator that the program's paths expect.
            AppDomainSetup setup = (AppDomainSetup)typeof(AppDomain).GetProperty("SetupInformationNoCopy", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(AppDomain.CurrentDomain);
            setup.ApplicationBase = Dir + "/";
            // Exceptions from event handlers are recorded instead of shown. Start rethrows them.
            Application.ThreadException += (s, e) => Error = e.Exception;
            // Every HTTP request the program makes goes to the stub on Port, so the made-up host
            // names in profiles and lists are answered from a local folder.
            Environment.SetEnvironmentVariable("http_proxy", "http://127.0.0.1:" + Port);
        }

        /// <summary>
        /// Binding to port 0 lets the system pick a free port. Stopping the listener frees it for
        /// the caller.
        /// </summary>
        public static int FreePort()
        {
            System.Net.Sockets.TcpListener l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Loopback, 0);
            l.Start();
            int port = ((System.Net.IPEndPoint)l.LocalEndpoint).Port;
            l.Stop();
            return port;
        }

        static string FindRepo()
        {
            DirectoryInfo d = new DirectoryInfo(AppDomain.CurrentDomain.BaseDirectory);
            while (!Directory.Exists(Path.Combine(d.FullName, "stubs"))) d = d.Parent;
            return d.FullName;
        }

        // Options.xml and Data/ removed; Profile.xml holds the given rows (name, web, img, default, ftp, login).
        public static void Reset(params string[][] profiles)
        {
            File.Delete(Path.Combine(Dir, "Options.xml"));
            if (Directory.Exists(Path.Combine(Dir, "Data"))) Directory.Delete(Path.Combine(Dir, "Data"), true);
            Directory.CreateDirectory(Path.Combine(Dir, "Data/users"));
            // Without arguments, one default profile is written, flagged "Ja", with list and image
            // addresses under Web.
            if (profiles.Length == 0) profiles = new[] { new[] { "belmevio", Web, "http://homepage.example/user1/TV-Serien/Img/", "Ja", "", "" } };
            string xml = "<Profile>";
            for (int i = 0; i < profiles.Length; i++)
            {
                string[] p = profiles[i];
                // Values go in unescaped, so they must not contain quotes, < or &. Rows become
                // elements Nr.1, Nr.2 and so on, in the given order.
                xml += "<Nr." + (i + 1) + " Name=\"" + p[0] + "\" web=\"" + p[1] + "\" img=\"" + p[2] + "\" default=\"" + p[3] + "\" ftp=\"" + p[4] + "\" login=\"" + p[5] + "\" />";
            }
            File.WriteAllText(Path.Combine(Dir, "Data/users/Profile.xml"), xml + "</Profile>");
        }

        // The list file of a profile, in the program's format; each series: name, dt, en, web, komplett, abgeschlossen, comments, id.
        public static string WriteList(string profile, params string[][] series)
        {
            // Lists go under Data/Users, while Reset writes Profile.xml under Data/users. On a
            // case-sensitive file system these are two folders.
            string path = Path.Combine(Dir, "Data/Users/" + profile + "/TV-Serien.xml");
            Directory.CreateDirectory(Path.GetDirectoryName(path));
            File.WriteAllText(path, ListXml(series));
            return path;
        }

        public static string ListXml(params string[][] series)
        {
            // The Count attribute matches the number of rows, numbered from Nr.1. Fields follow
            // the order given in the comment above WriteList.
            string xml = "<TV_Serien><List Count=\"" + series.Length + "\">";
            for (int i = 0; i < series.Length; i++)
            {
                string[] s = series[i];
                xml += "<Nr." + (i + 1) + " Serien_Name=\"" + s[0] + "\" Episoden_Dt=\"" + s[1] + "\" Episoden_Eng=\"" + s[2] + "\" Internet_Adresse=\"" + s[3]
                     + "\" Komplett=\"" + s[4] + "\" Abgeschlossen=\"" + s[5] + "\" Comments=\"" + s[6] + "\" ID=\"" + s[7] + "\" />";
            }
            return xml + "</List></TV_Serien>";
        }

        /// <summary>
        /// Returns fresh arrays on each call, so a test can change a field, such as The Wire's
        /// German seasons, without affecting other tests.
        /// </summary>
        public static string[][] Three()
        {
            return new[] {
                new[] { "The Wire", "1-5", "1-5", "http://wire.example/", "Ja", "Ja", "Baltimore", "id-wire" },
                new[] { "Lost", "1-6", "", "http://lost.example/", "Ja", "Ja", "", "id-lost" },
                new[] { "Dr. House", "", "1-8", "http://house.example/", "Nein", "Ja", "", "id-house" } };
        }

        // An exception in an event handler, which the program would show; a test fails on it.
        public static Exception Error;

        public static Form1 Start()
        {
            Error = null;
            // Starts with no arguments. The 200 ms pump runs Load and the first events, and any
            // handler exception recorded then is thrown to the test.
            Form1 f = new Form1(new string[0]);
            f.Show();
            Pump(200);
            if (Error != null) throw Error;
            return f;
        }

        // Closes Form1 as the user does and frees the IPC port for the next one.
        public static void Close(Form1 f)
        {
            if (!f.IsDisposed) f.Close();
            // Pumping lets closing handlers finish before ac is read and disconnected.
            Pump(100);
            if (Field<ArgContainer>(f, "ac") != null) System.Runtime.Remoting.RemotingServices.Disconnect(Field<ArgContainer>(f, "ac"));
            foreach (IChannel c in ChannelServices.RegisteredChannels)
            {
                ChannelServices.UnregisterChannel(c);
            }
        }

        public static void Pump(int ms)
        {
            Stopwatch w = Stopwatch.StartNew();
            // Runs DoEvents at least once, even for ms 0, then repeats every 10 ms until ms has
            // passed.
            do { Application.DoEvents(); System.Threading.Thread.Sleep(10); } while (w.ElapsedMilliseconds < ms);
        }

        public static T Field<T>(object o, string name)
        {
            // Looks up instance fields, public or not. A wrong name surfaces as a
            // NullReferenceException, because GetField returns null.
            return (T)o.GetType().GetField(name, BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic).GetValue(o);
        }

        public static object Call(object o, string method, params object[] args)
        {
            foreach (MethodInfo m in o.GetType().GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
            {
                // Calls the first method with that name and parameter count. Parameter types are
                // not compared.
                if (m.Name == method && m.GetParameters().Length == args.Length) return m.Invoke(o, args);
            }
            throw new MissingMethodException(method);
        }

        public static void Click(object o, string button)
        {
            object b = Field<object>(o, button);
            // Form buttons are Buttons and menu entries are ToolStripItems. Any other field type
            // fails the cast.
            if (b is Button) ((Button)b).PerformClick(); else ((ToolStripItem)b).PerformClick();
        }

        // Runs act on the next form that opens (a dialog or a message box) while the caller is inside ShowDialog.
        public static Timer OnDialog(Action<Form> act)
        {
            // Forms already open now are ignored, so only a form opened later triggers act. The
            // check runs every 50 ms.
            List<Form> known = new List<Form>();
            foreach (Form f in Application.OpenForms) known.Add(f);
            Timer t = new Timer();
            t.Interval = 50;
            t.Tick += delegate
            {
                foreach (Form f in Application.OpenForms)
                {
                    if (!known.Contains(f) && f.Visible)
                    {
                        // The timer is stopped and disposed before act runs. act may then open
                        // further dialogs and register new OnDialog handlers without firing this
                        // one again.
                        t.Stop();
                        t.Dispose();
                        act(f);
                        return;
                    }
                }
            };
            t.Start();
            return t;
        }

        public static Process Homepage(string folder)
        {
            // The stub script gets the proxy port and the folder it serves.
            ProcessStartInfo p = new ProcessStartInfo("/usr/bin/python3", "\"" + Path.Combine(Repo, "stubs/homepage.py") + "\" " + Port + " \"" + folder + "\"");
            p.UseShellExecute = false;
            Process proc = Process.Start(p);
            // Waits 700 ms for the stub to start listening; there is no readiness check.
            Pump(700);
            return proc;
        }
    }
}
