// Stand-in for McService, the agent that runs inside each VPS (stubs/, not the product's code).
// It listens on loopback at McService's port and answers each CommunicationData that arrives, for real
// on this machine: "cmd" runs the command with the machine's shell and returns its output, "drivers"
// returns the ready drives with their sizes, "update" stores the received plug-in file in its plug-in folder
// and answers true. Usage: mono McVpsService.exe [plug-in folder]
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Formatters.Binary;
using System.Threading;
using McVpsService.Model;
using VPSController.BLL;

namespace McVpsService
{
    public class McService
    {
        private readonly string _pluginDir;
        private readonly TcpListener _listener = new TcpListener(IPAddress.Loopback, McServiceChannel.McServicePort);

        public McService(string pluginDir)
        {
            _pluginDir = pluginDir;
        }

        public static void Main(string[] args)
        {
            McService service = new McService(args.Length > 0 ? args[0] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Plugins"));
            service.Start();
            Console.WriteLine("McService stand-in on 127.0.0.1:{0}, plug-ins in {1}", McServiceChannel.McServicePort, service._pluginDir);
            Thread.Sleep(Timeout.Infinite);
        }

        public void Start()
        {
            _listener.Start();
            Thread accept = new Thread(delegate()
            {
                while (true)
                {
                    TcpClient client = _listener.AcceptTcpClient();
                    new Thread(delegate() { Serve(client); }) { IsBackground = true }.Start();
                }
            });
            accept.IsBackground = true;
            accept.Start();
        }

        private void Serve(TcpClient client)
        {
            using (client)
            {
                NetworkStream stream = client.GetStream();
                BinaryFormatter formatter = new BinaryFormatter();
                while (true)
                {
                    CommunicationData data;
                    try
                    {
                        data = (CommunicationData)formatter.Deserialize(stream);
                    }
                    catch (SerializationException)
                    {
                        return; // the controller closed the link
                    }
                    data.Result = Answer(data);
                    formatter.Serialize(stream, data);
                }
            }
        }

        private object Answer(CommunicationData data)
        {
            switch (data.Type)
            {
                case "cmd":
                    return Run(data.Command);
                case "drivers":
                    List<LogicDriver> drives = new List<LogicDriver>();
                    foreach (DriveInfo drive in DriveInfo.GetDrives())
                    {
                        if (drive.IsReady)
                            drives.Add(new LogicDriver { Name = drive.Name, TotalSize = drive.TotalSize, TotalFreeSpace = drive.TotalFreeSpace, AvailableFreeSpace = drive.AvailableFreeSpace });
                    }
                    return drives.ToArray();
                case "update":
                    lock (_pluginDir) // here every VPS is this one machine: one writer at a time
                    {
                        Directory.CreateDirectory(_pluginDir);
                        File.WriteAllBytes(Path.Combine(_pluginDir, Path.GetFileName(data.Command)), (byte[])data.Result);
                    }
                    return true;
            }
            return null;
        }

        private static string Run(string command)
        {
            ProcessStartInfo start = new ProcessStartInfo("/bin/sh", "-c \"" + command.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\"");
            start.UseShellExecute = false;
            start.RedirectStandardOutput = true;
            start.RedirectStandardError = true;
            using (Process process = Process.Start(start))
            {
                string error = null;
                Thread readError = new Thread(delegate() { error = process.StandardError.ReadToEnd(); });
                readError.Start();
                string output = process.StandardOutput.ReadToEnd();
                readError.Join();
                process.WaitForExit();
                return output + error;
            }
        }
    }
}
