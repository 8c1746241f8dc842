using System.Collections.Generic;

namespace AldaRix.Network
{
    /// <summary>
    /// Keeps the open TCP clients and hands their socket events to the main thread once a frame
    /// (MainGame.Update); a client is dropped once it is closed.
    /// </summary>
    public static class NetworkManager
    {
        private static List<TCPClient> mClients = new List<TCPClient>();

        public static TCPClient ConnectServer(string ipv4, string ipv6, int port, SocketConnectEventHandler handler)
        {
            TCPClient client = new TCPClient();
            client.SocketEventHandler = handler;
            mClients.Add(client);
            client.Connect(ipv4, ipv6, port);
            return client;
        }

        public static void Update()
        {
            for (int i = 0; i < mClients.Count; i++)
            {
                mClients[i].ProcessEventsMainThread();
            }
            mClients.RemoveAll(c => c.IsClosed);
        }
    }
}
