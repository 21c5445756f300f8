// Stand-in for the in-house Communicatn library: UDP clients on 127.0.0.1, one socket and one handler set per id.
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;

namespace Communicatn.UDP
{
    public delegate void UDPMessageReceivedEventHandler(string csID, UDPMessageReceivedEventArgs args);

    public class UDPMessageReceivedEventArgs : EventArgs
    {
        public byte[] Data;
        public string RemoteIP;
        public int RemotePort;
    }

    public class UDPClientManager
    {
        class Client
        {
            public volatile Socket Sock;
            public Thread Recv;
            public UDPMessageReceivedEventHandler Handlers;
        }

        static readonly Dictionary<string, Client> clients = new Dictionary<string, Client>();
        readonly string id;
        readonly Client client;

        // Mono finalizes sockets at exit and waits for the threads still blocked on them, so they are closed first.
        static UDPClientManager()
        {
            AppDomain.CurrentDomain.ProcessExit += (sender, e) =>
            {
                lock (clients)
                {
                    foreach (Client c in clients.Values)
                    {
                        Socket s = c.Sock;
                        c.Sock = null;
                        if (s != null) s.Close();
                    }
                }
            };
        }

        public UDPClientManager(string id)
        {
            this.id = id;
            lock (clients)
            {
                if (!clients.TryGetValue(id, out client))
                {
                    client = new Client();
                    clients[id] = client;
                }
            }
        }

        public static bool ClientExist(string id)
        {
            lock (clients)
            {
                return clients.ContainsKey(id);
            }
        }

        public event UDPMessageReceivedEventHandler UDPMessageReceived
        {
            add { lock (clients) client.Handlers += value; }
            remove { lock (clients) client.Handlers -= value; }
        }

        public void Start(int localPort)
        {
            lock (clients)
            {
                if (!clients.ContainsKey(id))
                {
                    clients[id] = client;
                }
                if (client.Sock != null)
                {
                    return;
                }
                Socket s = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);
                try
                {
                    s.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReuseAddress, false);
                    s.Bind(new IPEndPoint(IPAddress.Loopback, localPort));
                }
                catch
                {
                    s.Close();
                    throw;
                }
                client.Sock = s;
                client.Recv = new Thread(() => Receive(s)) { IsBackground = true, Name = "UDP " + id };
                client.Recv.Start();
            }
        }

        public void Stop()
        {
            Socket s;
            Thread t;
            lock (clients)
            {
                s = client.Sock;
                t = client.Recv;
                client.Sock = null;
                client.Recv = null;
                client.Handlers = null;
                Client c;
                if (clients.TryGetValue(id, out c) && c == client)
                {
                    clients.Remove(id);
                }
            }
            if (s != null)
            {
                s.Close();
            }
            if (t != null && t != Thread.CurrentThread)
            {
                t.Join(1000);
            }
        }

        public void SendTo(Msg msg, byte[] data, string ip, int port)
        {
            Socket s = client.Sock;
            if (s == null)
            {
                return;
            }
            try
            {
                s.SendTo(data, new IPEndPoint(IPAddress.Parse(ip), port));
            }
            catch (Exception) when (client.Sock != s)
            {
            }
        }

        void Receive(Socket s)
        {
            byte[] buf = new byte[65536];
            while (client.Sock == s)
            {
                EndPoint from = new IPEndPoint(IPAddress.Any, 0);
                int n;
                try
                {
                    n = s.ReceiveFrom(buf, ref from);
                }
                catch (Exception)
                {
                    continue;
                }
                UDPMessageReceivedEventHandler h = client.Handlers;
                if (h == null || client.Sock != s)
                {
                    continue;
                }
                byte[] data = new byte[n];
                Array.Copy(buf, data, n);
                IPEndPoint ep = (IPEndPoint)from;
                try
                {
                    h(id, new UDPMessageReceivedEventArgs { Data = data, RemoteIP = ep.Address.ToString(), RemotePort = ep.Port });
                }
                catch (Exception)
                {
                }
            }
        }
    }
}
