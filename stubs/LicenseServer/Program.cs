// Starts the stand-in for the maker's web services (see LicenseServerStandIn.cs) on 127.0.0.1.
// Port: the first argument, else the port of BRADELIX_SERVICE_URL, else 8765. Runs until Enter is pressed,
// or until it is ended when started without input (in the background).
using System;
using System.Threading;

namespace BradeLix.LicenseServer
{
    static class Program
    {
        static int Main(string[] args)
        {
            int port;
            if (args.Length == 0 || !int.TryParse(args[0], out port))
                port = LicenseServerStandIn.PortFromSetting();

            using (LicenseServerStandIn server = new LicenseServerStandIn(port))
            {
                server.Start();
                Console.WriteLine("licence server stand-in (always refuses) on http://127.0.0.1:" + port + "/");
                if (Console.ReadLine() == null) Thread.Sleep(Timeout.Infinite);
            }
            return 0;
        }
    }
}
