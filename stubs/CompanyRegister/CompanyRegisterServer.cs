// Stand-in for the company register's web service (018's AkReg/ZalviNor SOAP service, IAkRegservice; an outside server
// that cannot be had): a small SOAP server on this machine's loopback address that answers GetCompanyDetailsByOrgNo and
// QueryCompany from its own list of companies (CompanyRegister.xml, fictional), in the register's answer format (the
// VelvoZo XML with its Status). Bounded, as the tests start it: it serves at most MaxRequests requests and stops by
// itself after IdleSeconds without one (or on Stop); started by a user (Program.cs), it serves until stopped. The program
// finds it through its setting [ZalviNor] WebServer.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Net.Sockets;
using System.Security;
using System.Text;
using System.Threading;
using System.Xml;

namespace CompanyRegister
{
  public class CompanyRegisterServer
  {
    public const int MaxRequests = 100, IdleSeconds = 60, MaxFound = 50, MaxRequestBytes = 1 << 20;
    readonly TcpListener Listener;
    readonly XmlDocument Companies = new XmlDocument();
    readonly bool Bounded;

    /// <summary>Starts serving the list of companies in CompaniesFile (a VelvoZo document of ZalviNorCompanyXml items) on a
    /// free port, bounded.</summary>
    public CompanyRegisterServer(string CompaniesFile) : this(CompaniesFile, 0, true) { }

    /// <summary>The same on the loopback port Port (0: a free one); not Bounded: until Stop.</summary>
    public CompanyRegisterServer(string CompaniesFile, int Port, bool Bounded)
    {
      Listener = new TcpListener(IPAddress.Loopback, Port);
      this.Bounded = Bounded;
      Companies.Load(CompaniesFile);
      Listener.Start();
      new Thread(Serve) { IsBackground = true, Name = "CompanyRegisterServer" }.Start();
    }

    /// <summary>The address the program's [ZalviNor] WebServer setting takes (the service's path follows it).</summary>
    public string Url => "http://127.0.0.1:" + ((IPEndPoint)Listener.LocalEndpoint).Port + "/";

    public void Stop() => Listener.Stop();

    void Serve()
    {
      try
      {
        for (int n = 0; !Bounded || n < MaxRequests; n++)
        {
          var accept = Listener.AcceptTcpClientAsync();
          if (!accept.Wait(Bounded ? IdleSeconds * 1000 : Timeout.Infinite))
            break;
          using (TcpClient client = accept.Result)
            try { Answer(client.GetStream()); }
            catch (Exception e) { Console.Error.WriteLine("CompanyRegisterServer: " + e); } // that request is dropped
        }
      }
      catch (Exception) { } // stopped
      finally { Listener.Stop(); }
    }

    static string ReadLine(Stream s)
    {
      var b = new StringBuilder();
      for (int c; (c = s.ReadByte()) >= 0 && c != '\n';)
        if (c != '\r') b.Append((char)c);
      return b.ToString();
    }

    void Answer(NetworkStream s)
    {
      s.ReadTimeout = 10000;
      ReadLine(s); // POST <path> HTTP/1.1
      int length = 0;
      bool expect = false;
      for (string h; (h = ReadLine(s)).Length > 0;)
      {
        int colon = h.IndexOf(':');
        if (colon < 0) continue;
        string name = h.Substring(0, colon).Trim(), value = h.Substring(colon + 1).Trim();
        if (name.Equals("Content-Length", StringComparison.OrdinalIgnoreCase)) length = Math.Min(int.Parse(value), MaxRequestBytes);
        if (name.Equals("Expect", StringComparison.OrdinalIgnoreCase)) expect = value.Equals("100-continue", StringComparison.OrdinalIgnoreCase);
      }
      if (expect)
        Write(s, "HTTP/1.1 100 Continue\r\n\r\n");
      var body = new byte[length];
      for (int read = 0, r; read < length && (r = s.Read(body, read, length - read)) > 0;)
        read += r;
      var request = new XmlDocument { XmlResolver = null };
      request.Load(new MemoryStream(body)); // UTF-8, with its byte order mark
      XmlElement call = null;
      foreach (XmlNode n in request.GetElementsByTagName("Body", "http://schemas.xmlsoap.org/soap/envelope/")[0].ChildNodes)
        if (n is XmlElement e) { call = e; break; }
      Func<string, string> arg = a => { foreach (XmlNode n in call.ChildNodes) if (n.LocalName == a) return n.InnerText; return ""; };
      string result = call.LocalName == "GetCompanyDetailsByOrgNo" ? Details(arg("AOrgNo"))
        : call.LocalName == "QueryCompany" ? Query(arg("AName"), arg("AAddress"), arg("AZipCode"), arg("ACity"))
        : "<VelvoZo Status=\"InvalidCriteria\" StatusMessage=\"" + SecurityElement.Escape(call.LocalName) + "\"/>";
      string envelope = "<?xml version=\"1.0\" encoding=\"utf-8\"?><soap:Envelope xmlns:soap=\"http://schemas.xmlsoap.org/soap/envelope/\" " +
        "xmlns:xsi=\"http://www.w3.org/2001/XMLSchema-instance\" xmlns:xsd=\"http://www.w3.org/2001/XMLSchema\"><soap:Body " +
        "soap:encodingStyle=\"http://schemas.xmlsoap.org/soap/encoding/\"><q1:" + call.LocalName + "Response xmlns:q1=\"urn:AkRegIntf-IAkReg\">" +
        "<return xsi:type=\"xsd:string\">" + SecurityElement.Escape(result) + "</return></q1:" + call.LocalName + "Response></soap:Body></soap:Envelope>";
      byte[] answer = Encoding.UTF8.GetBytes(envelope);
      Write(s, "HTTP/1.1 200 OK\r\nContent-Type: text/xml; charset=utf-8\r\nContent-Length: " + answer.Length + "\r\nConnection: close\r\n\r\n");
      s.Write(answer, 0, answer.Length);
    }

    static void Write(Stream s, string text) { byte[] b = Encoding.ASCII.GetBytes(text); s.Write(b, 0, b.Length); }

    static string Answer(List<XmlElement> found)
    {
      if (found.Count == 0) return "<VelvoZo Status=\"NotFound\"/>";
      if (found.Count > MaxFound) return "<VelvoZo Status=\"TooManyFound\"/>";
      var b = new StringBuilder("<VelvoZo Status=\"OK\">");
      foreach (XmlElement e in found) b.Append(e.OuterXml);
      return b.Append("</VelvoZo>").ToString();
    }

    IEnumerable<XmlElement> All()
    {
      foreach (XmlNode n in Companies.DocumentElement.ChildNodes)
        if (n is XmlElement e && e.LocalName == "ZalviNorCompanyXml") yield return e;
    }

    /// <summary>The company with that organisation number.</summary>
    string Details(string OrgNo)
    {
      var found = new List<XmlElement>();
      foreach (XmlElement e in All())
        if (e.GetAttribute("OrgNo") == OrgNo.Trim()) found.Add(e);
      return Answer(found);
    }

    static bool Has(XmlElement e, string attribute, string text) =>
      text.Trim().Length == 0 || e.GetAttribute(attribute).IndexOf(text.Trim(), StringComparison.OrdinalIgnoreCase) >= 0;

    /// <summary>The companies whose name holds AName (and address, zip code and city the others, where given).</summary>
    string Query(string AName, string AAddress, string AZipCode, string ACity)
    {
      if (AName.Trim().Length == 0) return "<VelvoZo Status=\"InvalidCriteria\" StatusMessage=\"Name\"/>";
      var found = new List<XmlElement>();
      foreach (XmlElement e in All())
        if (Has(e, "Name", AName) && Has(e, "StreetAddress", AAddress) && Has(e, "StreetZipCode", AZipCode) && Has(e, "StreetCity", ACity)) found.Add(e);
      return Answer(found);
    }
  }
}
