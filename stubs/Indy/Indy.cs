// Stand-in for Indy for .NET (Internet Direct: IdHTTP, IdSMTP, IdMessage and their units), which no registry serves.
// Only what 035 and 046 call. The work is handed on to the framework: HTTP to System.Net.HttpWebRequest, mail to
// System.Net.Mail.SmtpClient.
using System;
using System.IO;
using System.Net;
using System.Net.Mail;
using Borland.Vcl;
using IdComponent;
using IdEMailAddress;
using IdHTTPHeaderInfo;
using IdMessage;

namespace IdBaseComponent
{
  public class TIdBaseComponent : System.ComponentModel.Component
  {
    public TIdBaseComponent(System.ComponentModel.Component AOwner) { }
  }
}
namespace IdBaseComponent.Units { public sealed class IdBaseComponent { } }

namespace IdComponent
{
  public enum TWorkMode { wmRead, wmWrite }
  public delegate void TWorkEvent(object Sender, TWorkMode AWorkMode, int AWorkCount);
  public delegate void TWorkBeginEvent(object Sender, TWorkMode AWorkMode, int AWorkCountMax);
  public delegate void TWorkEndEvent(object Sender, TWorkMode AWorkMode);
}
namespace IdComponent.Units { public sealed class IdComponent { } }
namespace IdTCPConnection.Units { public sealed class IdTCPConnection { } }
namespace IdStack.Units { public sealed class IdStack { } }

namespace IdHTTPHeaderInfo
{
  public class TIdEntityHeaderInfo { public long ContentLength = -1; }
  public class TIdHTTPResponse : TIdEntityHeaderInfo { public int ResponseCode; }
  public class TIdProxyConnectionInfo
  {
    public string ProxyServer = "", ProxyUsername = "", ProxyPassword = "";
    public int ProxyPort;
    public bool BasicAuthentication;
  }
}
namespace IdHTTPHeaderInfo.Units { public sealed class IdHTTPHeaderInfo { } }

namespace IdHTTP
{
  public class EIdHTTPProtocolException : Exception
  {
    public int ErrorCode;
    public EIdHTTPProtocolException(int Code, string Msg) : base(Msg) { ErrorCode = Code; }
  }

  public class TIdHTTP : IdBaseComponent.TIdBaseComponent
  {
    HttpWebRequest FRequest;
    public TIdHTTP(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public bool HandleRedirects;
    public TWorkEvent OnWork;
    public TWorkBeginEvent OnWorkBegin;
    public TWorkEndEvent OnWorkEnd;
    public TIdProxyConnectionInfo ProxyParams = new TIdProxyConnectionInfo();
    public TIdHTTPResponse Response = new TIdHTTPResponse();

    HttpWebResponse Request(string AURL, string Method)
    {
      FRequest = (HttpWebRequest)WebRequest.Create(AURL);
      FRequest.Method = Method;
      FRequest.AllowAutoRedirect = HandleRedirects;
      if (ProxyParams.ProxyServer != "")
      {
        var proxy = new WebProxy(ProxyParams.ProxyServer, ProxyParams.ProxyPort);
        if (ProxyParams.BasicAuthentication) proxy.Credentials = new NetworkCredential(ProxyParams.ProxyUsername, ProxyParams.ProxyPassword);
        FRequest.Proxy = proxy;
      }
      try
      {
        var r = (HttpWebResponse)FRequest.GetResponse();
        Response.ResponseCode = (int)r.StatusCode; Response.ContentLength = r.ContentLength;
        return r;
      }
      catch (WebException e) when (e.Response is HttpWebResponse r)
      {
        Response.ResponseCode = (int)r.StatusCode;
        throw new EIdHTTPProtocolException((int)r.StatusCode, r.StatusDescription);
      }
    }

    public void Head(string AURL) { Request(AURL, "HEAD").Close(); }

    /// <summary>Downloads into AResponseContent, reporting the bytes read through the work events.</summary>
    public void Get(string AURL, Stream AResponseContent)
    {
      using (var r = Request(AURL, "GET"))
      using (var s = r.GetResponseStream())
      {
        OnWorkBegin?.Invoke(this, TWorkMode.wmRead, (int)Math.Max(0, r.ContentLength));
        var buf = new byte[8192]; int n, total = 0;
        try
        {
          while ((n = s.Read(buf, 0, buf.Length)) > 0)
          {
            AResponseContent.Write(buf, 0, n); total += n;
            OnWork?.Invoke(this, TWorkMode.wmRead, total);
            if (FRequest == null) break; // disconnected from a work event
          }
        }
        finally { OnWorkEnd?.Invoke(this, TWorkMode.wmRead); }
      }
    }

    public void Disconnect() { FRequest?.Abort(); FRequest = null; }
  }
}
namespace IdHTTP.Units { public sealed class IdHTTP { } }

namespace IdEMailAddress
{
  public class TIdEMailAddressItem { public string Name = "", Address = ""; }
  /// <summary>Addresses as one text, separated by ',' or ';'.</summary>
  public class TIdEMailAddressList { public string EMailAddresses = ""; }
}
namespace IdEMailAddress.Units { public sealed class IdEMailAddress { } }

namespace IdMessage
{
  public class TIdMessageParts : System.Collections.Generic.List<IdAttachmentFile.TIdAttachmentFile> { }

  public class TIdMessage : IdBaseComponent.TIdBaseComponent
  {
    public TIdMessage(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public TIdEMailAddressItem From = new TIdEMailAddressItem();
    public TIdEMailAddressList ReplyTo = new TIdEMailAddressList(), Recipients = new TIdEMailAddressList(),
      BccList = new TIdEMailAddressList(), CCList = new TIdEMailAddressList();
    public string Subject = "";
    public TStringList Body = new TStringList();
    public TIdMessageParts MessageParts = new TIdMessageParts();
  }
}
namespace IdMessage.Units { public sealed class IdMessage { } }

namespace IdAttachmentFile
{
  public class TIdAttachmentFile
  {
    public string StoredPathName;
    /// <summary>Adds itself to the message parts (its owner collection).</summary>
    public TIdAttachmentFile(TIdMessageParts Collection, string AFileName) { StoredPathName = AFileName; Collection.Add(this); }
  }
}
namespace IdAttachmentFile.Units { public sealed class IdAttachmentFile { } }

namespace IdSMTP
{
  public enum TIdSMTPAuthenticationType { satNone, satDefault }

  public class TIdSMTP : IdBaseComponent.TIdBaseComponent
  {
    public TIdSMTP(System.ComponentModel.Component AOwner) : base(AOwner) { }
    public TIdSMTPAuthenticationType AuthType;
    public string Username = "", Password = "", Host = "";
    public int Port = 25;
    public void Connect() { if (string.IsNullOrEmpty(Host)) throw new Exception("No SMTP host"); }
    public void Disconnect() { }

    static void AddAll(MailAddressCollection To, string Addresses)
    {
      foreach (var a in (Addresses ?? "").Split(',', ';'))
        if (a.Trim() != "") To.Add(a.Trim());
    }

    public void Send(TIdMessage AMsg)
    {
      using (var m = new MailMessage())
      using (var c = new SmtpClient(Host, Port))
      {
        m.From = new MailAddress(AMsg.From.Address, AMsg.From.Name);
        AddAll(m.ReplyToList, AMsg.ReplyTo.EMailAddresses);
        AddAll(m.To, AMsg.Recipients.EMailAddresses);
        AddAll(m.CC, AMsg.CCList.EMailAddresses);
        AddAll(m.Bcc, AMsg.BccList.EMailAddresses);
        m.Subject = AMsg.Subject;
        m.Body = AMsg.Body.Text;
        foreach (var a in AMsg.MessageParts) m.Attachments.Add(new Attachment(a.StoredPathName));
        if (AuthType == TIdSMTPAuthenticationType.satDefault) c.Credentials = new NetworkCredential(Username, Password);
        c.Send(m);
      }
    }
  }
}
namespace IdSMTP.Units { public sealed class IdSMTP { } }
