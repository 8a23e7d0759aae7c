using System;
using System.Net;
using System.Net.Sockets;

namespace LCD7Editor
{
    /// <summary>
    /// A TCP connect that gives up after a time limit.
    /// </summary>
    public static class TimeOutSocket
    {
        /// <summary>
        /// Returns a connected client, or within about timeOut ms one whose Connected is false.
        /// </summary>
        public static TcpClient TryConnect(IPEndPoint remoteEndPoint, int timeOut)
        {
            TcpClient client = new TcpClient();
            try
            {
                IAsyncResult result = client.BeginConnect(remoteEndPoint.Address, remoteEndPoint.Port, null, null);
                if (result.AsyncWaitHandle.WaitOne(timeOut))
                {
                    client.EndConnect(result);
                }
                else
                {
                    client.Client.Close();
                }
            }
            catch (Exception)
            {
            }
            return client;
        }
    }
}
