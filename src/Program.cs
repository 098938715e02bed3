/*
 * Starts the program as a single instance: it first tries to pass the command-line arguments to an
 * already running instance over IPC and exits if that works, and otherwise starts a new Form1.
 */
using System;
using System.Windows.Forms;

namespace zip_test
{
    static class Program
    {
        [STAThread]
        static void Main(string[] args)
        {
            try
            {
                System.Runtime.Remoting.Channels.ChannelServices.RegisterChannel(new System.Runtime.Remoting.Channels.Ipc.IpcClientChannel(), false);
                ArgContainer running = (ArgContainer)Activator.GetObject(typeof(ArgContainer), "ipc://TVSERIEN/ArgContainer");
                // The proxy only connects on this call. If no instance serves the port, the call
                // throws, the empty catch swallows it, and startup continues below.
                running.Add(args);
                return;
            }
            catch
            {
            }
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);
            Application.Run(new Form1(args));
        }
    }
}
