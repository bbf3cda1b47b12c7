using System;
using System.IO;
using System.Threading;

namespace DALRETIXStandIn
{
    /// <summary>
    /// DALRETIXService.exe [port] [data file]: serves until the process is stopped.
    /// </summary>
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8080;
            string dataFile = args.Length > 1 ? args[1] : Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "SampleData.xml");

            Server server = new Server(port, dataFile);
            server.Start();
            Console.WriteLine("Inventory service stand-in on http://127.0.0.1:" + port + "/RAP/dgapiservice.asmx, data from " + dataFile);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
