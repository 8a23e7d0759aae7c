// Stand-in for the 7-inch touch panel (its app) that LCD7Editor syncs the project to, for machines
// without one. It speaks the panel's side of the protocol in src/Form_Connet.cs and src/USB2ADB.cs,
// on 127.0.0.1 only:
//   - LAN search: "IsLCD7" on UDP 10087 -> connects to the sender's TCP 10087 and says "LCD7_" + Id.
//   - LAN add by IP: TCP 10088, "IsLCD7" -> "LCD7_" + Id, where Id is "127.0.0.1/" + Mac.
//   - USB: TCP 12580, the port that `adb forward tcp:12580 tcp:10086` gives the app.
// Each connection then carries the app's commands, one reply each, sent at once. Received files are
// kept in a folder; the last project file (.LCD7Pro) is served back on "read project file".
// Start: mono Lcd7Panel.exe [folder]   (default ./panel_files)
using System;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;

namespace Lcd7Panel
{
    static class Program
    {
        const string Mac = "00:11:22:33:44:55";
        const string Id = "127.0.0.1/" + Mac;
        // DevicesAndSceneFor7LCD.currentVersion of the editor this panel matches.
        const string Version = "V1.2.0";
        // The LAN read-back sends the project in segments of this size ("index=i;" asks for segment i).
        const int Segment = 1024 * 1024;

        static string folder;
        static string lastProject;

        static void Main(string[] args)
        {
            folder = Path.GetFullPath(args.Length > 0 ? args[0] : "panel_files");
            Directory.CreateDirectory(folder);
            lastProject = new DirectoryInfo(folder).GetFiles("*.LCD7Pro")
                .OrderBy(f => f.LastWriteTimeUtc).Select(f => f.FullName).LastOrDefault();

            TcpListener add = new TcpListener(IPAddress.Loopback, 10088);
            TcpListener usb = new TcpListener(IPAddress.Loopback, 12580);
            add.Start();
            usb.Start();
            Start(() => Accept(add, "lan"));
            Start(() => Accept(usb, "usb"));
            Console.WriteLine("7-inch panel stand-in: id {0}, files in {1}", Id, folder);
            Search();
        }

        static void Start(ThreadStart run)
        {
            new Thread(run) { IsBackground = true }.Start();
        }

        // The app sends "IsLCD7" three times 50 ms apart; only the first of a burst is answered.
        static void Search()
        {
            UdpClient udp = new UdpClient(new IPEndPoint(IPAddress.Loopback, 10087));
            DateTime last = DateTime.MinValue;
            while (true)
            {
                IPEndPoint from = new IPEndPoint(IPAddress.Any, 0);
                string text = Encoding.UTF8.GetString(udp.Receive(ref from));
                if (text != "IsLCD7" || DateTime.Now - last < TimeSpan.FromSeconds(1))
                    continue;
                last = DateTime.Now;
                Console.WriteLine("lan search from {0}", from.Address);
                Start(() =>
                {
                    Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Stream, ProtocolType.Tcp);
                    try
                    {
                        s.Connect(new IPEndPoint(from.Address, 10087));
                        Reply(s, "lan", "LCD7_" + Id);
                    }
                    catch (SocketException e)
                    {
                        Console.WriteLine("lan connect back failed: {0}", e.Message);
                        s.Close();
                        return;
                    }
                    Serve(s, "lan");
                });
            }
        }

        static void Accept(TcpListener listener, string link)
        {
            while (true)
            {
                Socket s = listener.AcceptSocket();
                Start(() => Serve(s, link));
            }
        }

        static void Reply(Socket s, string link, string text)
        {
            Console.WriteLine("{0} <- {1}", link, text);
            s.Send(Encoding.UTF8.GetBytes(text));
        }

        static byte[] ReceiveExactly(Socket s, int count)
        {
            byte[] data = new byte[count];
            for (int got = 0; got < count; )
            {
                int n = s.Receive(data, got, count - got, SocketFlags.None);
                if (n == 0)
                    throw new IOException("connection closed");
                got += n;
            }
            return data;
        }

        // One command per receive: the app waits for each reply before it sends again.
        static void Serve(Socket s, string link)
        {
            byte[] buf = new byte[4096];
            bool receiving = false;
            byte[] project = null;
            try
            {
                while (true)
                {
                    int n = s.Receive(buf);
                    if (n == 0)
                        break;
                    string cmd = Encoding.UTF8.GetString(buf, 0, n);
                    Console.WriteLine("{0} -> {1}", link, cmd);
                    switch (cmd)
                    {
                        case "IsLCD7":
                            Reply(s, link, "LCD7_" + Id);
                            break;
                        case "Software Name":
                            Reply(s, link, "KeeyBusPAD2");
                            break;
                        case "Query":
                        case "Force":
                            Reply(s, link, "OK");
                            break;
                        case "VERSION":
                            Reply(s, link, Version);
                            break;
                        case "send File":
                            receiving = true;
                            Reply(s, link, "ready OK");
                            break;
                        case "Success":
                        case "Failure":
                            receiving = false;
                            break;
                        case "CloseDialog":
                            return;
                        case "read project file":
                            string path = lastProject;
                            if (path == null || !File.Exists(path))
                            {
                                Reply(s, link, "no project file");
                                break;
                            }
                            project = File.ReadAllBytes(path);
                            Reply(s, link, project.Length.ToString());
                            break;
                        case "ready ok":
                            // Over USB the whole file is one reply; on LAN it is segment 0.
                            if (link == "usb")
                                s.Send(project);
                            else
                                SendSegment(s, project, 0);
                            Console.WriteLine("{0} <- project data", link);
                            break;
                        default:
                            if (cmd.StartsWith("index=") && cmd.EndsWith(";"))
                            {
                                SendSegment(s, project, int.Parse(cmd.Substring(6, cmd.Length - 7)));
                                Console.WriteLine("{0} <- project data", link);
                            }
                            else if (receiving)
                                ReceiveFile(s, link, cmd);
                            break;
                    }
                }
            }
            catch (Exception e)
            {
                Console.WriteLine("{0}: {1}", link, e.Message);
            }
            finally
            {
                s.Close();
            }
        }

        static void SendSegment(Socket s, byte[] project, int index)
        {
            int offset = index * Segment;
            s.Send(project, offset, Math.Min(Segment, project.Length - offset), SocketFlags.None);
        }

        // The file name is echoed, then a 4-byte little-endian length is confirmed, then the data.
        static void ReceiveFile(Socket s, string link, string name)
        {
            Reply(s, link, name);
            int length = BitConverter.ToInt32(ReceiveExactly(s, 4), 0);
            Reply(s, link, "read file length ok:" + length);
            byte[] data = ReceiveExactly(s, length);
            string path = Path.Combine(folder, Path.GetFileName(name));
            File.WriteAllBytes(path, data);
            if (path.EndsWith(".LCD7Pro"))
                lastProject = path;
            Console.WriteLine("{0}: saved {1} ({2} bytes)", link, path, length);
            Reply(s, link, "read file ok");
        }
    }
}
