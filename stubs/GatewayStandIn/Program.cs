// Stand-in for a DALI-WIFI gateway, the host that the editor's "Search DALI WIFI" looks for. It
// listens on 127.0.0.1 only, at the TCP port given as the first argument (default 8080), and answers
// each probe 55 01 00 00 AA with the single byte 7A, as a gateway does. It serves connections until
// it is killed.
// Start: mono GatewayStandIn.exe [port]
using System;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace GatewayStandIn
{
    internal static class Program
    {
        private static readonly byte[] Probe = { 0x55, 0x01, 0x00, 0x00, 0xAA };
        private static readonly byte[] Answer = { 0x7A };

        private static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            TcpListener listener = new TcpListener(IPAddress.Loopback, port);
            listener.Start();
            Console.WriteLine("DALI-WIFI gateway stand-in listening on 127.0.0.1:" + port);
            while (true)
            {
                TcpClient client = listener.AcceptTcpClient();
                Thread thread = new Thread(Serve);
                thread.IsBackground = true;
                thread.Start(client);
            }
        }

        /// <summary>
        /// Reads the connection's bytes until the peer closes it; each time the last five bytes
        /// read are the probe, the answer is sent.
        /// </summary>
        private static void Serve(object o)
        {
            using (TcpClient client = (TcpClient)o)
            {
                try
                {
                    NetworkStream stream = client.GetStream();
                    byte[] last = new byte[Probe.Length];
                    int b;
                    while ((b = stream.ReadByte()) != -1)
                    {
                        Array.Copy(last, 1, last, 0, last.Length - 1);
                        last[last.Length - 1] = (byte)b;
                        if (IsProbe(last))
                        {
                            Console.WriteLine("probe from " + client.Client.RemoteEndPoint + ", answered 7A");
                            stream.Write(Answer, 0, Answer.Length);
                        }
                    }
                }
                catch (Exception)
                {
                    // A peer that resets the connection ends only this connection.
                }
            }
        }

        private static bool IsProbe(byte[] last)
        {
            for (int i = 0; i < Probe.Length; i++)
            {
                if (last[i] != Probe[i]) return false;
            }
            return true;
        }
    }
}
