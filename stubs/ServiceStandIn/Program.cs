// Stand-in for the web service behind PrintBarcode.BrisaVel.Service: `ServiceStandIn.exe PORT` serves
// http://127.0.0.1:PORT/Service.asmx (default port 8731) until the process is ended.
using System;
using System.Threading;

namespace ServiceStandIn
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = args.Length > 0 ? int.Parse(args[0]) : 8731;
            new Server().Start(port);
            Console.WriteLine("Service stand-in: http://127.0.0.1:{0}/Service.asmx", port);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
