// The company register stand-in's own start (CompanyRegisterServer.cs), for a user: it serves its list (CompanyRegister.xml
// beside it) on the loopback port given on the command line until stopped (Ctrl+C), for the program's setting
// [ZalviNor] WebServer.
using System;
using System.IO;
using System.Threading;

namespace CompanyRegister
{
  static class Program
  {
    static int Main(string[] args)
    {
      int port;
      if (args.Length != 1 || !int.TryParse(args[0], out port) || port < 1 || port > 65535)
      {
        Console.Error.WriteLine("usage: mono CompanyRegister.exe <port>");
        return 2;
      }
      var server = new CompanyRegisterServer(Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "CompanyRegister.xml"), port, false);
      var stopped = new ManualResetEvent(false);
      Console.CancelKeyPress += (s, e) => { e.Cancel = true; stopped.Set(); };
      Console.WriteLine("Company register stand-in at " + server.Url + " ([ZalviNor] WebServer=" + server.Url + "); Ctrl+C stops it");
      stopped.WaitOne();
      server.Stop();
      return 0;
    }
  }
}
