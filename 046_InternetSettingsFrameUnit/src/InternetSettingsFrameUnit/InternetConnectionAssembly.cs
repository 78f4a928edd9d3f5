using System;
using System.Text;
using System.Runtime.InteropServices;
using System.Reflection;

#if SEPARATE_ASSEMBLY // the version of the assembly this part once was; the one assembly takes 001's (AuditAppRes.Release.cs)
[assembly: AssemblyVersion("1.0.7236.19938")]
#endif

namespace InternetSettingsFrameUnit {
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
using LabeledLine;
using CYVEVIASettingsUnit;

#if ENUM_REPEAT // repeat of InternetConnectionFormUnitC.pas.cs (which adds ictUninitialized)
  public enum TInternetConnectionType : sbyte 
    {
    ictNotConnected,
    ictModem,
    ictBroadband
    }
#endif

  [Borland.Delphi.TUnitNameAttribute("InternetSettingsFrameUnit")]
  public partial class TInternetSettingsFrame: Borland.Vcl.TFrame
    {
    public TInternetSettingsFrame(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      }

    public Borland.Vcl.TPanel InternetPanel;
    public LabeledLine.TLabeledLine InternetLabeledLine;
    public Borland.Vcl.TRadioButton NotConnectedRadioButton;
    public Borland.Vcl.TRadioButton ModemRadioButton;
    public Borland.Vcl.TRadioButton LanRadioButton;

    internal static Boolean ValidateConnectionType(int IntConnectionType)
    {
      return (IntConnectionType >= -1) && (IntConnectionType <= 2);
    }

    internal static string GetRegistrySection()
    {
      return "Software\\" + TMEPSettings.GetInstance().CompanyKey + "\\Common settings\\InternetConnection";
    }

    public void SaveFrameSettings()
    {
      // Broadband is the starting value, so when no radio button is checked the frame saves
      // broadband, matching the default in GetConnectionType.
      int ConnectionType = (int)TInternetConnectionType.ictBroadband;
      if (NotConnectedRadioButton.Checked)
          ConnectionType = (int)TInternetConnectionType.ictNotConnected;
      else if (ModemRadioButton.Checked)
          ConnectionType = (int)TInternetConnectionType.ictModem;
      else if (LanRadioButton.Checked)
          ConnectionType = (int)TInternetConnectionType.ictBroadband;
      TRegistry Reg = new TRegistry();
      try
      {
        // OpenKey with true creates the section if needed. If it still fails to open, nothing is
        // written and no error is reported.
        if (Reg.OpenKey(GetRegistrySection(), true))
          try
          {
            Reg.WriteInteger("ConnectionType", ConnectionType);
          }
          finally
          {
            Reg.CloseKey();
          }
      }
      finally
      {
        Reg.Free();
      }
    }

    public void LoadFrameSettings()
    {
      switch (GetConnectionType())
      {
        case TInternetConnectionType.ictNotConnected:
          NotConnectedRadioButton.Checked = true;
          break;
        case TInternetConnectionType.ictModem:
          ModemRadioButton.Checked = true;
          break;
        case TInternetConnectionType.ictBroadband:
          LanRadioButton.Checked = true;
          break;
      }
    }

    public static TInternetConnectionType GetConnectionType()
    {
      // Broadband is the default whenever the key or value cannot be read, so
      // InternetConnectionExists reports true on a machine that never saved a choice.
      TInternetConnectionType Result = TInternetConnectionType.ictBroadband;
      TRegistry Reg = new TRegistry();
      try
      {
        if (Reg.OpenKey(GetRegistrySection(), false))
          try
          {
            if (Reg.ValueExists("ConnectionType"))
            {
              int IntConnectionType = Reg.ReadInteger("ConnectionType");
              // -1 passes the range check but is then rejected, so a stored -1, a value outside
              // -1..2, or a missing value all leave the result as broadband.
              if (ValidateConnectionType(IntConnectionType) && ((sbyte)IntConnectionType != -1))
                  Result = (TInternetConnectionType)(sbyte)IntConnectionType;
            }
          }
          finally
          {
            Reg.CloseKey();
          }
      }
      finally
      {
        Reg.Free();
      }
      return Result;
    }

    public static void SetConnectionType(TInternetConnectionType ConnectionType)
    {
      TRegistry Reg = new TRegistry();
      try
      {
        if (Reg.OpenKey(GetRegistrySection(), true))
          try
          {
            // The value is cast to sbyte and then to int, so the stored integer is the enum
            // ordinal (0, 1 or 2).
            Reg.WriteInteger("ConnectionType", (sbyte)ConnectionType);
          }
          finally
          {
            Reg.CloseKey();
          }
      }
      finally
      {
        Reg.Free();
      }
    }

    public static Boolean InternetConnectionExists()
    {
      TInternetConnectionType ConnectionType = GetConnectionType();
      // Modem and broadband both count as a connection; only ictNotConnected returns false.
      return (ConnectionType == TInternetConnectionType.ictModem) || (ConnectionType == TInternetConnectionType.ictBroadband);
    }
    }


  }
namespace HtmlBrowserUnit {
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
  using InternetSettingsFrameUnit;
  using CYVEVIAMessagesUnit;
  using InternetConnectionStrings;
  using ExecuteExternalUnit;

  [Borland.Delphi.TUnitNameAttribute("HtmlBrowserUnit")]
  public partial class THtmlBrowser
    {
    public static void StartHtmlBrowserUsingInternetPolicy([In] global::System.String AUrl)
    {
        {
        Boolean OpenDownloadInfo = new Boolean();
        OpenDownloadInfo = false;
        // Only modem and broadband open the browser. Not connected shows error 2901 and the URL is
        // never opened.
        switch (InternetSettingsFrameUnit.TInternetSettingsFrame.GetConnectionType())
        {
          case InternetSettingsFrameUnit.TInternetConnectionType.ictNotConnected:
            TMEPMessages.ErrMsg(TErrMsgKind.msgError, 2901, InternetConnectionStrings.Units.InternetConnectionStrings.YouHaveNoInternetConnectionStr, "", "");
            break;
          case InternetSettingsFrameUnit.TInternetConnectionType.ictModem:
            OpenDownloadInfo = true;
            break;
          case InternetSettingsFrameUnit.TInternetConnectionType.ictBroadband:
            OpenDownloadInfo = true;
            break;
        }
        if (OpenDownloadInfo)
            TExecuteExternal.StartHtmlBrowser(AUrl);
        }
    }
    }
  }
namespace InternetSettingsFormUnit {
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
  using InternetSettingsFrameUnit;

  [Borland.Delphi.TUnitNameAttribute("InternetSettingsFormUnit")]
  public partial class TInternetSettingsForm: Borland.Vcl.TForm
    {
    public TInternetSettingsForm(System.ComponentModel.Component AOwner) : base(AOwner)
    {
      }

    public Borland.Vcl.TButton CancelButton;
    public Borland.Vcl.TButton OkButton;
    public Borland.Vcl.TShape Shape;
    public Borland.Vcl.TLabel Label1;
    public Borland.Vcl.TLabel BoldHeaderLabel;
    public InternetSettingsFrameUnit.TInternetSettingsFrame ConnectionInternetSettingsFrame;

    public static void OpenDialog()
    {
        TInternetSettingsForm InternetSettingsForm = new TInternetSettingsForm(null);
        try
        {
            // The frame is loaded before ShowModal so the dialog opens showing the stored choice.
            InternetSettingsForm.ConnectionInternetSettingsFrame.LoadFrameSettings();
            InternetSettingsForm.ShowModal();
        }
        finally
        {
          InternetSettingsForm.Free();
    }
    }

    public void OkButtonClick(object Sender)
    {
      // Settings are saved only from the OK handler; closing through Cancel leaves the registry
      // unchanged.
      ConnectionInternetSettingsFrame.SaveFrameSettings();
      }
    }
  }
namespace soldeNor {
using System.ComponentModel;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;
  using CYVEVIASettingsUnit;
  using CYVEVIACryptUnit;

  [Borland.Delphi.TUnitNameAttribute("soldeNor")]
  public struct TJalmeRioroxySettingsRecord
    {
    public Boolean Enabled;
    public string Server;
    public uint Port;
    public Boolean BasicAuthentication;
    public string UserName;
    public string Password;
    }

  [Borland.Delphi.TUnitNameAttribute("soldeNor")]
  public partial class TJalmeRioroxySettings
    {
    internal static string GetRegistrySection()
    {
        {
        return "Software\\" + TMEPSettings.GetInstance().CompanyKey + "\\Common settings\\HttpProxy";
        }
    }

    private static AnsiString ScrambleKey()
    {
      return StringToAnsi("SCRAMBLE_KEY_PLACEHOLDER");
    }

    private static AnsiString StringToAnsi(string Value)
    {
      AnsiString Result = new AnsiString();
      // A null value becomes an empty byte array rather than a null Data field.
      Result.Data = Encoding.Default.GetBytes(Value ?? string.Empty);
      return Result;
    }

    private static string AnsiToString(AnsiString Value)
    {
      // A null Data field maps to an empty string, which keeps a missing password from turning
      // into null.
      if (Value.Data == null)
          return string.Empty;
      return Encoding.Default.GetString(Value.Data);
    }

    public static void Write([In]TJalmeRioroxySettingsRecord Rec)
    {
        TRegistry Reg = new TRegistry();
        try
        {
        if (Reg.OpenKey(GetRegistrySection(), true))
          try
          {
          Reg.WriteBool("Enabled", Rec.Enabled);
          Reg.WriteString("Server", Rec.Server);
          Reg.WriteInteger("Port", ((int)(Rec.Port)));
          Reg.WriteBool("BasicAuthorisation", Rec.BasicAuthentication);
          Reg.WriteString("Username", Rec.UserName);
          string TempString = Rec.Password;
          // The password passes through the system ANSI code page both before and after
          // scrambling, so characters outside that code page do not survive a round trip.
          TempString = AnsiToString(CYVEVIACryptUnit.TCrypt.ScrambleCrypt(TCrypt.TCryptMode.cmScramble, StringToAnsi(TempString), ScrambleKey()));
          Reg.WriteString("Password", TempString);
          }
          finally
          {
            Reg.CloseKey();
      }
      }
      finally
      {
        Reg.Free();
    }
    }

    public static Boolean Read(ref TJalmeRioroxySettingsRecord Rec)
    {
        {
        Boolean ReadSuccess = new Boolean();
        TRegistry Reg = new TRegistry();
        try
        {
          ReadSuccess = false;
          // ReadSuccess stays false only when the section cannot be opened; once it is open, every
          // missing value falls back to false, empty or 0 and the read still counts as successful.
          if (Reg.OpenKey(GetRegistrySection(), false))
            try
            {
              if (Reg.ValueExists("Enabled"))
                  Rec.Enabled = Reg.ReadBool("Enabled");
              else
                  Rec.Enabled = false;
              if (Reg.ValueExists("Server"))
                  Rec.Server = Reg.ReadString("Server");
              else
                  Rec.Server = SysUtils.EmptyStr;
              if (Reg.ValueExists("Port"))
                  Rec.Port = ((uint)(Reg.ReadInteger("Port")));
              else
                  Rec.Port = 0;
              if (Reg.ValueExists("BasicAuthorisation"))
                  Rec.BasicAuthentication = Reg.ReadBool("BasicAuthorisation");
              else
                  Rec.BasicAuthentication = false;
              if (Reg.ValueExists("Username"))
                  Rec.UserName = Reg.ReadString("Username");
              else
                  Rec.UserName = SysUtils.EmptyStr;
              if (Reg.ValueExists("Password"))
              {
                string PassScrambled = Reg.ReadString("Password");
                // The same cmScramble mode is applied when reading as when writing, so the
                // scramble must undo itself when run twice with the same key; otherwise stored
                // passwords come back garbled.
                Rec.Password = AnsiToString(CYVEVIACryptUnit.TCrypt.ScrambleCrypt(TCrypt.TCryptMode.cmScramble, StringToAnsi(PassScrambled), ScrambleKey()));
              }
              else
                  Rec.Password = SysUtils.EmptyStr;
              ReadSuccess = true;
            }
            finally
            {
              Reg.CloseKey();
          }
          }
        finally
        {
          Reg.Free();
        }
        return ReadSuccess;
        }
    }

    public static void Clear()
    {
        TRegistry Reg = new TRegistry();
        try
        {
        if (Reg.OpenKey(GetRegistrySection(), false))
        {
          // The key is closed before it is deleted. OpenKey with false only checks that the
          // section exists, so Clear does nothing when it is absent.
          Reg.CloseKey();
          Reg.DeleteKey(GetRegistrySection());
          }
        }
        finally
        {
          Reg.Free();
    }
    }
    }
  }
namespace jalmeRio {
using System.ComponentModel;
using Borland.Vcl;
using Borland.Delphi;
  using soldeNor;
  using IdHTTP;
  using IdComponent;
  using IdHTTPHeaderInfo;

  [Borland.Delphi.TUnitNameAttribute("jalmeRio")]
  public partial class THttpDownloadController: IDisposable
    {
    protected internal uint fBytesRecived;
    protected internal uint fTotalBytes;
    protected internal TIdHTTP fHttp;
    protected internal bool fFinished;
    protected internal bool fTerminated;
    protected internal bool fDispatchToCaller;
    protected internal TJalmeRioProgressEvent fOnProgress;
    protected internal bool Disposed_;

    protected internal void DownloadProgressEvent(object Sender, TWorkMode AWorkMode, int AWorkCount)
    {
        // AWorkCount is the running total of bytes for this transfer, not a per-call increment.
        fBytesRecived = (uint)AWorkCount;
        // The progress callback runs only when fDispatchToCaller is set. It receives fTerminated
        // by reference, so the callback can cancel the download by setting it to true.
        if (fOnProgress != null && fDispatchToCaller)
            fOnProgress(this, fTotalBytes, fBytesRecived, ref fTerminated);
        // After the callback sets fTerminated, the connection is dropped from inside the work
        // event, which ends the transfer in progress.
        if (fTerminated)
            fHttp.Disconnect();
    }

    protected internal void DownloadBeginEvent(object Sender, TWorkMode AWorkMode, int AWorkCountMax)
    {
      // AWorkCountMax is the expected size; it may be 0 when the server sends no length, so
      // progress reports should allow fTotalBytes to be zero.
      fTotalBytes = (uint)AWorkCountMax;
      }

    protected internal void DownloadFinishedEvent(object Sender, TWorkMode AWorkMode)
    {
      fFinished = true;
      }

    protected internal void SetHTTPProxyParams(TIdProxyConnectionInfo Params)
    {
        TJalmeRioroxySettingsRecord rec = new TJalmeRioroxySettingsRecord();
        // Proxy parameters are only filled in when the settings were read and Enabled is set;
        // otherwise the TIdHTTP defaults stay in place.
        if (TJalmeRioroxySettings.Read(ref rec) && (rec.Enabled))
        {
              Params.ProxyServer = rec.Server;
              // The uint-to-int cast assumes the port fits in the positive int range, which holds
              // for ports up to 65535.
              Params.ProxyPort = (int)rec.Port;
              Params.BasicAuthentication = rec.BasicAuthentication;
              Params.ProxyUsername = rec.UserName;
              Params.ProxyPassword = rec.Password;
        }
    }

    public THttpDownloadController()
    {
      fBytesRecived = 0;
      fTotalBytes = 0;
      fFinished = false;
      fTerminated = false;
        fDispatchToCaller = false;
        fOnProgress = null;
        fHttp = new TIdHTTP(null);
        // Redirects are followed automatically, so progress can restart when the work events fire
        // again for the redirected request.
        fHttp.HandleRedirects = true;
        fHttp.OnWork = DownloadProgressEvent;
        fHttp.OnWorkBegin = DownloadBeginEvent;
        fHttp.OnWorkEnd = DownloadFinishedEvent;
        // The proxy is read from the registry once, at construction; changes made later do not
        // affect an existing controller.
        SetHTTPProxyParams(fHttp.ProxyParams);
      }

    public virtual void Dispose()
    {
        // Disposed_ makes Dispose safe to call more than once. The TIdHTTP object must not be used
        // after it.
        if (!Disposed_)
        {
          fHttp.Free();
            Disposed_ = true;
        }
    }

    public void Terminate()
    {
      // The connection is dropped before fTerminated is set, so the flag only marks cancellation
      // for later checks.
      fHttp.Disconnect();
      fTerminated = true;
      }
    }
  }
