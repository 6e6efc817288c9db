// Stand-in for the game's server, the console program: reads its settings, loads the client's own data for the shared rules, listens on 127.0.0.1 and takes operator commands from standard input.
using System;
using System.IO;
using System.Threading;
using Ixvera.Common;
using MileTro;
using Swift.Lib;
using UnityEngine;

namespace MileTroServer
{
    /// <summary>
    /// GameServer [settings.json]. The settings file defaults to the one beside the program. The
    /// game's data package (assets.zip, built with the game) is read for the shared rules
    /// (GlobalConst, the name rules) and for the version map; settings "assetsPackage" may name
    /// another one. Commands: "kick &lt;account&gt; [reason]", "list", "quit". At the end of the
    /// input the server keeps running until it is stopped.
    /// </summary>
    public static class Program
    {
        public static int Main(string[] args)
        {
            string settingsFile = args.Length > 0 ? args[0] : Path.Combine(AppContext.BaseDirectory, "settings.json");
            Dbase settings = GameServer.LoadSettings(settingsFile);
            string baseDir = Path.GetDirectoryName(Path.GetFullPath(settingsFile));

            string package = settings.QueryString("assetsPackage", string.Empty);
            Application.dataPath = string.IsNullOrEmpty(package) ? Path.Combine(AppContext.BaseDirectory, "assets.zip") : Path.GetFullPath(Path.Combine(baseDir, package));
            ResourceMgr.Instance.InitApk();
            GlobalConst.LoadConstDb();

            GameServer server = new GameServer(settings, baseDir);
            server.Start(settings.QueryInt("port"));
            Console.WriteLine("[GameServer] commands: kick <account> [reason] | list | quit");

            string line;
            while ((line = Console.ReadLine()) != null)
            {
                string[] parts = line.Trim().Split(new char[] { ' ' }, 3, StringSplitOptions.RemoveEmptyEntries);
                if (parts.Length == 0)
                    continue;
                switch (parts[0])
                {
                    case "kick":
                        if (parts.Length < 2)
                        {
                            Console.WriteLine("[GameServer] kick <account> [reason]");
                            break;
                        }
                        string reason = parts.Length > 2 ? parts[2] : "You have been kicked";
                        Console.WriteLine("[GameServer] " + (server.Kick(parts[1], reason) ? "kicked " : "not online: ") + parts[1]);
                        break;
                    case "list":
                        foreach (string account in server.ListAccounts())
                            Console.WriteLine("[GameServer] " + account);
                        break;
                    case "quit":
                        server.Stop();
                        return 0;
                    default:
                        Console.WriteLine("[GameServer] unknown command: " + parts[0]);
                        break;
                }
            }
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
