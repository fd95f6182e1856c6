// Stand-in for the Catwalk Radio service (RadioService.exe), a server that streams to other
// machines and is not part of this project. It publishes an AdminInterface on the IPC channel and
// fills it from a plain stations file; it streams nothing.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Runtime.Remoting;
using System.Runtime.Remoting.Channels;
using System.Runtime.Remoting.Channels.Ipc;
using System.Threading;
using CatwalkUtils;

namespace Catwalk
{
    static class RadioService
    {
        /// <summary>
        /// "RadioService.exe /f [stations file]" runs in the foreground. Without a file argument the
        /// file is RADIOSERVICE_STATIONS, else stations.txt beside the service.
        /// </summary>
        static int Main(string[] args)
        {
            if (args.Length == 0 || args[0] != "/f")
            {
                // start, stop, startboot and disable control the Windows service "CatwalkRadio".
                Console.Error.WriteLine("RadioService " + string.Join(" ", args) + ": the Windows service needs Windows' service manager, which this stand-in does not have.");
                return 1;
            }
            string file = args.Length > 1 ? args[1] : Environment.GetEnvironmentVariable("RADIOSERVICE_STATIONS")
                ?? Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "stations.txt");

            AdminInterface admin = new AdminInterface();
            admin.status = AdminInterface.Status.Starting;
            ChannelServices.RegisterChannel(new IpcServerChannel("CatwalkRadio"), false);
            RemotingServices.Marshal(admin, "AdminInterface");

            string loaded = null;
            do
            {
                try
                {
                    string text = File.ReadAllText(file);
                    if (text != loaded)
                    {
                        Load(text, admin);
                        loaded = text;
                    }
                }
                catch (Exception e)
                {
                    // An unreadable or half-written file keeps the content loaded last.
                    Trace.WriteLine(e.Message);
                }
                admin.status = AdminInterface.Status.Started;
            } while (!admin.ShutdownRequested.WaitOne(500));

            // Lets the reply to RequestShutdown reach the caller before the channel goes.
            Thread.Sleep(200);
            return 0;
        }

        static void Load(string text, AdminInterface admin)
        {
            Dictionary<int, ContentNode> nodes = new Dictionary<int, ContentNode>();
            Dictionary<string, Dictionary<string, int>> groups = new Dictionary<string, Dictionary<string, int>>();
            ContentNode root = new ContentNode();
            foreach (string line in text.Split('\n'))
            {
                string[] f = line.Trim().Split('|');
                if (f[0] == "node" && f.Length == 5)
                {
                    ContentNode node = new ContentNode { ID = int.Parse(f[1]), Name = f[3], URL = f[4] == "" ? null : f[4] };
                    nodes[node.ID] = node;
                    if (node.ID == 0)
                        root = node;
                    else
                        nodes[int.Parse(f[2])].Children.Add(node);
                }
                else if (f[0] == "connection" && f.Length == 4)
                {
                    if (!groups.ContainsKey(f[1]))
                        groups[f[1]] = new Dictionary<string, int>();
                    groups[f[1]][f[2]] = int.Parse(f[3]);
                }
            }
            admin.SetContent(root, groups);
        }
    }
}
