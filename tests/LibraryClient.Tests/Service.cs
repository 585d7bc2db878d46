using System.Net;
using System.Net.Sockets;
using System.Threading;
using api;
using apireturn;
using stubs;
using until;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace tests
{
    /// <summary>
    /// Starts the stand-in service once, on a free loopback port, and points BaseConfig.apiIP at
    /// it before any api call, since URLConfig reads it once. Each test class derives from it and
    /// is signed in as the caller would be.
    /// </summary>
    public abstract class Service
    {
        public const string loginname = "admin";
        public const string password = "123456";
        private static int serial;

        static Service()
        {
            TcpListener probe = new TcpListener(IPAddress.Loopback, 0);
            probe.Start();
            int port = ((IPEndPoint)probe.LocalEndpoint).Port;
            probe.Stop();
            new LibraryInterfaceService(port, loginname, password).start();
            BaseConfig.apiIP = "http://127.0.0.1:" + port + "/LibraryInterface";
        }

        protected Service()
        {
            LibSysMemberReturn login = LibSysMemberAPI.getByLoginNamePass(loginname, password);
            BaseConfig.sysmember = login.Libsysmember;
            BaseConfig.memberid = login.Libsysmember.Id.ToString();
        }

        /// <summary>
        /// A number no other call has had, for ISBNs and card numbers that must not clash.
        /// </summary>
        protected static string unique()
        {
            return Interlocked.Increment(ref serial).ToString("D10");
        }
    }
}
