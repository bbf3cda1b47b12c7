extern alias standin;

using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using standin::DALRETIXStandIn;

namespace BarCode.Tests
{
    /// <summary>
    /// The inventory service stand-in with fresh sample data on a free loopback port.
    /// </summary>
    public sealed class StandIn : IDisposable
    {
        public readonly Server Server;
        public readonly string Address;

        public StandIn()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            Server = new Server(port, Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData.xml"));
            Server.Start();
            Address = "127.0.0.1:" + port;
        }

        public Operations Operations
        {
            get { return Server.Operations; }
        }

        /// <summary>
        /// What the Login screen sets once a user has logged in.
        /// </summary>
        public void LogIn(string user)
        {
            Globals.SetLogin(Address, "DEMO", user, user + "123", true, false);
        }

        /// <summary>
        /// The same login at a loopback port nothing answers on: every call fails to connect.
        /// </summary>
        public void LogInUnreachable(string user)
        {
            Globals.SetLogin("127.0.0.1:1", "DEMO", user, user + "123", true, false);
        }

        public void Dispose()
        {
            Server.Dispose();
        }
    }
}
