// A stand-in for the library-management service, not the service itself: see LibraryInterfaceService.
using System;
using System.Threading;

namespace stubs
{
    /// <summary>
    /// Starts the stand-in: LibraryInterface <port> <loginname> <password>
    /// </summary>
    public class Program
    {
        public static int Main(string[] args)
        {
            if (args.Length < 3)
            {
                Console.Error.WriteLine("usage: LibraryInterface <port> <loginname> <password>");
                return 1;
            }
            int port = int.Parse(args[0]);
            new LibraryInterfaceService(port, args[1], args[2]).start();
            Console.WriteLine("stand-in service on http://127.0.0.1:" + port + "/LibraryInterface");
            Thread.Sleep(Timeout.Infinite);
            return 0;
        }
    }
}
