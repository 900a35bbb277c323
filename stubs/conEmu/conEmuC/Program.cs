// Stand-in for ConEmu's conEmuC.exe (-guimacro:PID MACRO): hands MACRO to the conEmu window of process PID through
// the loopback port that window wrote to the temp file "conEmu.<PID>", and prints its answer.
using System;
using System.IO;
using System.Net;
using System.Net.Sockets;

namespace conEmuC
{
    static class Program
    {
        static int Main(string[] args)
        {
            var pid = args[0].Substring("-guimacro:".Length);
            var macro = string.Join(" ", args, 1, args.Length - 1);
            try
            {
                var port = int.Parse(File.ReadAllText(Path.Combine(Path.GetTempPath(), "conEmu." + pid)));
                using (var client = new TcpClient())
                {
                    client.Connect(IPAddress.Loopback, port);
                    var stream = client.GetStream();
                    new StreamWriter(stream) { AutoFlush = true }.WriteLine(macro);
                    System.Console.WriteLine(new StreamReader(stream).ReadLine());
                }
                return 0;
            }
            catch (Exception)
            {
                System.Console.Error.WriteLine("No console of process " + pid + ".");
                return 1;
            }
        }
    }
}
