using System;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading.Tasks;
using InternetSettingsFrameUnit;
using jalmeRio;
using Microsoft.Win32;
using soldeNor;
using Xunit;

namespace Tests
{
  /// <summary>Part 046: proxy and connection settings, and the HTTP download (Indy stand-in) from a server on this machine.</summary>
  [Collection("InternetSettings")]
  public class InternetSettingsTests
  {
    [Fact]
    public void ProxySettings_AreSavedAndRead_WithThePasswordScrambled()
    {
      var rec = new TJalmeRioroxySettingsRecord { Enabled = true, Server = "proxy.local", Port = 8080, BasicAuthentication = true, UserName = "u", Password = "secret" };
      try
      {
        TJalmeRioroxySettings.Write(rec);
        var read = new TJalmeRioroxySettingsRecord();
        Assert.True(TJalmeRioroxySettings.Read(ref read));
        Assert.Equal(("proxy.local", 8080u, "u", "secret", true), (read.Server, read.Port, read.UserName, read.Password, read.BasicAuthentication));
        using (var key = Registry.CurrentUser.OpenSubKey("Software\\" + CYVEVIASettingsUnit.TMEPSettings.GetInstance().CompanyKey + "\\Common settings\\HttpProxy"))
          Assert.NotEqual("secret", key.GetValue("Password"));
      }
      finally { TJalmeRioroxySettings.Write(new TJalmeRioroxySettingsRecord()); }
    }

    static string Serve(out HttpListener listener)
    {
      var probe = new TcpListener(IPAddress.Loopback, 0); probe.Start();
      int port = ((IPEndPoint)probe.LocalEndpoint).Port; probe.Stop();
      string prefix = "http://127.0.0.1:" + port + "/";
      listener = new HttpListener(); listener.Prefixes.Add(prefix); listener.Start();
      var l = listener;
      Task.Run(() =>
      {
        while (l.IsListening)
        {
          HttpListenerContext c;
          try { c = l.GetContext(); } catch (Exception) { return; }
          byte[] body = Encoding.ASCII.GetBytes("file contents");
          c.Response.StatusCode = c.Request.Url.AbsolutePath == "/file.txt" ? 200 : 404;
          if (c.Response.StatusCode == 200) { c.Response.ContentLength64 = body.Length; c.Response.OutputStream.Write(body, 0, body.Length); }
          c.Response.Close();
        }
      });
      return prefix;
    }

    [Fact]
    public void Download_FromAServerOnThisMachine_ReportsProgress_AndHonoursTheConnectionSetting()
    {
      HttpListener listener;
      string url = Serve(out listener);
      string dir = Path.Combine(Path.GetTempPath(), "pg-dl-" + Guid.NewGuid().ToString("N"));
      Directory.CreateDirectory(dir);
      try
      {
        TInternetSettingsFrame.SetConnectionType(TInternetConnectionType.ictBroadband);
        uint received = 0;
        Assert.True(jalmeRio.Units.jalmeRio.HttpDownloadFile(url + "file.txt", Path.Combine(dir, "a.txt"), (object s, uint total, uint got, ref bool abort) => received = got));
        Assert.Equal("file contents", File.ReadAllText(Path.Combine(dir, "a.txt")));
        Assert.Equal(13u, received);

        var missing = new TJalmeRio(null) { Url = url + "none.txt", LocalFilePath = Path.Combine(dir, "b.txt") };
        Assert.Equal(3, missing.DownloadFile()); // HTTP protocol error

        TInternetSettingsFrame.SetConnectionType(TInternetConnectionType.ictNotConnected);
        Assert.False(TInternetSettingsFrame.InternetConnectionExists());
        Assert.Equal(4, new TJalmeRio(null) { Url = url + "file.txt", LocalFilePath = Path.Combine(dir, "c.txt") }.DownloadFile());
      }
      finally { TInternetSettingsFrame.SetConnectionType(TInternetConnectionType.ictBroadband); listener.Stop(); }
    }
  }
}
