/*
 * Backs the support-request window, where the user picks extra files, writes a subject and
 * comment, and ticks the consent box. On send, SendToSupportViewModel puts the listed files, the
 * active client file and a copy of the log messages into a new zip in the log folder. It then
 * reads the zip back as bytes, uploads them through a SOAP support client and reports success or
 * failure in a message box. AuditSupportFile is one row of the attached-file list. SupportData
 * gathers the client file name, receiver details and log messages that the upload reads. Sender
 * details are read from and written to the Support section of the settings.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.ServiceModel;
using System.Text;
using System.Windows;
using System.Windows.Input;
using System.Windows.Resources;
using Borland.Vcl;
using WeltaTix.Classes;
using WeltaTix.Commands;
using WeltaTix.Properties;
using WeltaTix.SupportService;
using WeltaTix.ViewModel;
using CYVEVIAZipFileUnit;
using CYVEVIASettingsUnit;
using BaseAppStorageUnit;
using WeltaTix.Dialogs.SendToSupportDlg;

namespace WeltaTix.Dialogs.SendToSupportDlg
{
  static class Helper
  {
    /// <summary>
    /// Turns a string into its ASCII bytes, so any character outside ASCII becomes '?'.
    /// </summary>
    public static byte[] ToByteArray(this string str)
    {
        return Encoding.ASCII.GetBytes(str);
    }

  }

  /// <summary>
  /// One attached file, kept as separate name, extension and folder parts; SendSupport rebuilds the
  /// full path from Directory and FileName.
  /// </summary>
  public class AuditSupportFile : INotifyPropertyChanged
  {
    private static string FormatFileDate(DateTime fileDateTime)
    {
      return fileDateTime.ToString("d");
    }
    private int uniqueNumber;
    private string fileName;
    private string extention;
    private string directory;

    public AuditSupportFile(int uniqueNumber, string fileName, string extention, string directory)
    {
      this.uniqueNumber = uniqueNumber;
      this.fileName = fileName;
      this.extention = extention;
      this.directory = directory;
    }
    public int UniqueNumber
    {
      get { return uniqueNumber; }
    }
    public string FileName
    {
      get { return fileName; }
    }
    public string Extention
    {
      get { return extention; }
    }
    public string Directory
    {   
        get { return directory; }
        // Directory is the only property that can change after construction, so it is the only one
        // that raises PropertyChanged.
        set 
        { 
          directory = value;
          NotifyChanged("Directory"
          );
        }

    }

    public static void AddToFileList(string filename, ObservableCollection<AuditSupportFile> fileList)
    {
        // Splits the path with System.IO.Path: for C:\Temp\a.txt, FileName is a.txt, Extention is
        // .txt and Directory is C:\Temp. UniqueNumber is the list's Count before the add, so the
        // first file gets 0.
        fileList.Add(new AuditSupportFile( fileList.Count, Path.GetFileName(filename), Path.GetExtension(filename), Path.GetDirectoryName(filename)));
    }

    /// <summary>
    /// An empty file name adds nothing. Either way the same collection is returned, so the caller
    /// can assign the result back.
    /// </summary>
    public static ObservableCollection<AuditSupportFile> GetFileList(string file, ObservableCollection<AuditSupportFile> fileList)
    {
        if (file != "")
        {
          AddToFileList(file, fileList);
        }
        return fileList;
    }

    public event PropertyChangedEventHandler PropertyChanged;

    /// <summary>
    /// A null or empty property name throws; otherwise the event is raised only when a handler is
    /// attached.
    /// </summary>
    public void NotifyChanged(string propertyName)
    {
      if (String.IsNullOrEmpty(propertyName))
        throw new ArgumentNullException("propertyName");
      if (PropertyChanged != null)
        PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
    }
  }
  /// <summary>
  /// Holds the subject, screenshot name and zip given to the constructor. Its other properties are
  /// read live from the running app, the settings and the log each time they are used.
  /// </summary>
  class SupportData
  {
    string SenderSubject;
    public string ScreenshotFileName;
    public IZipFile ZipFile;

    public SupportData(string aSenderDefaultEmail, string aSenderSubject,
        string aClientFileName, string aScreenshotFileName, IZipFile aZipFile)
    {
      SenderSubject = aSenderSubject;
      ScreenshotFileName = aScreenshotFileName;
      ZipFile = aZipFile;
    }


    public string ClientFileName
    {
        // Empty when no storage unit is open, and in that case SendSupport leaves the client file
        // out of the zip.
        get { if (App.auditApp.ActiveStorageUnit != null) return App.auditApp.ActiveStorageUnit.FileName; else return ""; }
    }
    public string LoggFilePath
    {
        // An absolute folder path, even when the log path is relative; for C:\Logs\app.log it
        // gives C:\Logs.
        get {return Path.GetDirectoryName(Path.GetFullPath(Log.LogFilePath));}
    }

    public string ReceiverEmail
    {
      get { return "support@brightline.example"; }
    }
    public string ReceiverName
    {
      get { return "Brightline Support"; }
    }


    /// <summary>
    /// The three sender properties read the Support section of the settings, passing empty text as
    /// the default. SetCustomerInfo writes the same three keys.
    /// </summary>
    public string SenderEmail
    {
      get { return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Support", "Email", "", false); }
    }
    public string SenderName
    {
      get { return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Support", "Name", "", false); }
    }
    public string SenderPhone
    {
      get { return CYVEVIASettingsUnit.TMEPSettings.GetInstance().ReadString("Support", "Phone", "", false); }
    }

    /// <summary>
    /// Built each time it is read, so the date and time are those of that moment, in the current
    /// culture's short formats.
    /// </summary>
    public string ReceiptBody {
        get 
        {
            return "Tack för din förfrågan till Brightline Support.  Vi mottog detta: " + Convert.ToString(System.DateTime.Now.ToShortDateString()) + " Klockan: " + Convert.ToString(System.DateTime.Now.ToShortTimeString());
        }
    }

    /// <summary>
    /// The log's live message collection; SendSupport writes it to a separate file before zipping.
    /// </summary>
    public ObservableCollection<string> Messages
    {
        get { return Log.Instance.Messages; }
    }
  }

  /// <summary>
  /// Starting state: both attachment options are on, consent is off and the comment holds the
  /// resource text, so Send stays disabled until the user ticks consent and fills in Recipient.
  /// </summary>
  class SendToSupportViewModel : ViewModelBase
    {
    private readonly TBaseAppStorageUnit _appStorageUnit; 
    SupportData _supportdata;

    public ICommand AddCommand { get { return addCommand; } }
    public ICommand DeleteCommand { get { return deleteCommand; } }
    public ICommand SendCommand { get { return sendCommand; } }

    private ICommand addCommand;
    private ICommand deleteCommand;
    private ICommand sendCommand;
    private ObservableCollection<AuditSupportFile> list = new ObservableCollection<AuditSupportFile>();
    /// <summary>
    /// -1 means no row is selected; CanDelete and Delete both test for it.
    /// </summary>
    private int selectedIndex = -1;
    private string  path = "";
    private string fileName = "";
    private string _commenttext = Resources.SendToSupportModelWindow_comment;
    private string _recipient = "";
    private string _subject = "";
    private string _sendersname = "";
    private string _sendersphone = "";
    private bool _addCurrentwkafile = true;
    private bool _addlogfile = true;
    private string _customerNo = "";
    private bool _gdpragree = false;


    /// <summary>
    /// Add is always enabled. Delete needs a selected row, and Send needs consent and a recipient.
    /// </summary>
    public SendToSupportViewModel(TBaseAppStorageUnit appStorageUnit)
    {
        _appStorageUnit = appStorageUnit;
        addCommand = new DelegateCommand(AddFile);
        deleteCommand = new DelegateCommand(Delete, CanDelete);
        sendCommand = new DelegateCommand(Send, CanSend);
    }

    /// <summary>
    /// A new SupportData is made for every send, so its live properties reflect the moment of
    /// sending.
    /// </summary>
    private void Send()
    {
      // lagrar adresserna i supportdata så att de finns vid utskick
      _supportdata = new SupportData(_recipient, _subject, "", "", null);
      SendSupport(_recipient, _subject, _commenttext, _supportdata); 
    }


    /// <summary>
    /// Consent notice shown beside the Gdpragree checkbox; CanSend stays false until the box is
    /// ticked.
    /// </summary>
    public string Gdprtext
    {
        get { return "Vennligst unngå i størst mulig grad å sende oss personopplysninger i forbindelse med support. " +
                     "Dersom vi mottar og behandler personopplysninger,blir disse behandlet i samsvar med vår personvernerklæring support.\r\n" +
                     "Tilsendte filer blir fortløpende slettet og lagres maks i 3 måneder.\r\n" +
                     "Merk feltet dersom du godtar vår personverkerklæring og ønsker å sende denne filen til Support."; }
    }

    /// <summary>
    /// These setters raise a change notice only when the value actually differs.
    /// </summary>
    public bool Gdpragree
    {
        get { return _gdpragree; }
        set
        {
            if (_gdpragree != value)
            {
                _gdpragree = value;
                NotifyChanged("Gdpragree");
            }
        }
    }


    /// <summary>
    /// When on, SendSupport adds the active client file to the zip, if one is open.
    /// </summary>
    public bool AddCurrentWKAFile
    {
        get { return _addCurrentwkafile; }
        set
        {
            if (_addCurrentwkafile != value)
            { 
                _addCurrentwkafile = value;
                NotifyChanged("AddCurrentWKAFile");
            } 
        }
    }
    /// <summary>
    /// When on, SendSupport adds its Send_ copy of the log messages to the zip, if that file
    /// exists.
    /// </summary>
    public bool AddLogFile
    {
        get { return _addlogfile; }
        set
        {
            if (_addlogfile != value)
            {
                _addlogfile = value;
                NotifyChanged("AddLogFile");
            }
        }
    }

    public string CommentText { 
        get { return _commenttext; }
    
        set
        {
            if (_commenttext != value)
            {
                _commenttext = value;
                NotifyChanged("CommentText");
            }
        }
    }


    /// <summary>
    /// CanSend requires this to be non-empty, and SendSupport passes it to the upload call.
    /// </summary>
    public string Recipient
    {
        get { return _recipient; }

        set
        {
            if (_recipient != value)
            {
                _recipient = value;
                NotifyChanged("Recipient");
            }
        }
    }

    public string SendersName
    {
        get { return _sendersname; }

        set
        {
            if (_sendersname != value)
            {
                _sendersname = value;
                NotifyChanged("SendersName");
            }
        }
    }
    public string SendersPhone
    {
        get { return _sendersphone; }

        set
        {
            if (_sendersphone != value)
            {
                _sendersphone = value;
                NotifyChanged("SendersPhone");
            }
        }
    }

    public string Subject
    {
        get { return _subject; }

        set
        {
            if (_subject != value)
            {
                _subject = value;
                NotifyChanged("Subject");
            }
        }
    }


    /// <summary>
    /// Setting this property only raises a change notice. AddFile changes the collection directly
    /// and raises the notice itself.
    /// </summary>
    public ObservableCollection<AuditSupportFile> List
    {
        get { return list; }

        set { NotifyChanged("List"); }
    }

    /// <summary>
    /// Also caches the selected row's file name, or empty text when the index is negative.
    /// </summary>
    public int SelectedIndex
    {
        get { return selectedIndex; }

        set
        {
          selectedIndex = value;
          fileName = selectedIndex >= 0 ? list[selectedIndex].FileName : string.Empty;
          NotifyChanged("SelectedIndex");
        }
    }

    /// <summary>
    /// Example: with consent ticked and any non-empty Recipient the result is true; with an empty
    /// Recipient it is false, whatever the consent.
    /// </summary>
    public bool CanSend()
    {
      if (Gdpragree && (Recipient != ""))
        return true;
      else return false;
    }

    public bool CanDelete()
    {
      return selectedIndex >= 0;
    }

    public void Delete()
    {
        LogFunctionCount.Add("{0EA40A60-853C-4724-BFC4-8392ABA4F706}");
        if (selectedIndex >= 0)
          list.RemoveAt(selectedIndex);
    }

    /// <summary>
    /// Opens a Windows Forms file dialog. On OK with a chosen file, the file is appended as a new
    /// row and List is announced so the view refreshes.
    /// </summary>
    public void AddFile()
    {
        LogFunctionCount.Add("{83810ABF-39F8-47AC-AD46-1CD9078341C3}");
        string defaultFolder = path;
        System.Windows.Forms.OpenFileDialog openFileDialog1 = new System.Windows.Forms.OpenFileDialog();

        System.Windows.Forms.DialogResult result = openFileDialog1.ShowDialog();
        if (result == System.Windows.Forms.DialogResult.OK)
        {
            if (openFileDialog1.FileName != "")
            {
              list = AuditSupportFile.GetFileList(openFileDialog1.FileName, list);
              NotifyChanged("List");
            }
        }
    }

    /// <summary>
    /// Stores the sender details under the same Support keys that SupportData reads back.
    /// </summary>
    public void SetCustomerInfo(string Name, string Email, string Phone)
    {
      TMEPSettings.GetInstance().WriteString("Support", "Name", Name, false);
      TMEPSettings.GetInstance().WriteString("Support", "Email", Email, false);
      TMEPSettings.GetInstance().WriteString("Support", "Phone", Phone, false);
    }
    /// <summary>
    /// Every timeout is three seconds, so an unreachable service fails quickly and the upload's
    /// catch shows the error message.
    /// </summary>
    private SupportClient GetSupportServiceClient()
    {
        var binding = new BasicHttpsBinding
        {
            OpenTimeout = new TimeSpan(0, 0, 3),
            CloseTimeout = new TimeSpan(0, 0, 3),
            SendTimeout = new TimeSpan(0, 0, 3),
            ReceiveTimeout = new TimeSpan(0, 0, 3)
        };
  
        var endpoint = new EndpointAddress("https://webservices.brightline.example/Support/SupportService.dll/soap/ISupport");
        return new SupportClient(binding, endpoint);
    }

    private string GenerateGuidString()
    {
      return Guid.NewGuid().ToString();
    }

    /// <summary>
    /// Order: create the client, open a new zip in the log folder named by a fresh GUID, and write
    /// the log messages to a Send_ copy. Then zip the listed files, plus the client file and that
    /// copy as the options allow. Close the zip, read its bytes back from disk and upload them.
    /// </summary>
    public void SendSupport(string Recipient, string Subject, string MailBody, SupportData aSupportData)
    {
      Log.Msg("{A5DDAC2A-A65C-4FA4-AF77-542EA44495E7}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> SendSupport. START " );

      SupportClient client = GetSupportServiceClient();

      // GetDirectoryName returns no trailing separator, so the name is combined with the
      // folder name. Example: "C:\Logs" becomes "C:\Logs\1234…_Support.ZIP".
      string zipFileName = Path.Combine(Path.GetDirectoryName(Path.GetFullPath(Log.LogFilePath)), GenerateGuidString() + "_Support.ZIP");
      TMemoryStream msIn = new TMemoryStream();
      IZipFile aFileZip = TZipFileFactory.GetZipFile();
      aFileZip.Password = "";
      aFileZip.Open(zipFileName, false);

      //skriver till en fil som bifogas i leveransen.
      StringBuilder sb = new StringBuilder();
      foreach (string msg in aSupportData.Messages)
      {
        sb.AppendLine(msg);
      }
      
      string fil = Path.GetFileName(Log.LogFilePath);
      string sokvagMap = Path.GetDirectoryName(Log.LogFilePath);
      // Example: for a log at C:\Logs\app.log this gives C:\Logs\Send_app.log. The StreamWriter
      // overwrites any earlier copy of that file.
      string filnamnLogg = sokvagMap + "\\Send_" + fil; // Filnamn för den logg som ej raderas

      StreamWriter sw = new StreamWriter(filnamnLogg);
      sw.WriteLine(sb.ToString());
      sw.Close();

      string fullFileName;
      for (int i = 0; i < list.Count; i++)
      {
        var dir = list[i].Directory;
        var filename = list[i].FileName;
        // Rebuilt from the parts AddToFileList stored, e.g. C:\Temp plus a.txt gives
        // C:\Temp\a.txt.
        fullFileName = dir + "\\" + filename;
        Log.Msg("{F959BD52-F44B-41FA-9A3A-85F737E76503}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> SendSupport. Files from List added to Zip: " + fullFileName);
        aFileZip.Zip(fullFileName);
      }

      // add the current client file
      
      if (AddCurrentWKAFile && aSupportData.ClientFileName != "")
        aFileZip.Zip(aSupportData.ClientFileName);

      // add  logg-filen
      if (AddLogFile && File.Exists(filnamnLogg))
        aFileZip.Zip(filnamnLogg);

      // The archive is closed before its bytes are read back from disk, and the whole file is then
      // held in memory for the upload.
      aFileZip.Close();
      string x = aFileZip.ToString();
      byte[] bDataIn = File.ReadAllBytes(zipFileName);
      
      // Any exception from the upload is caught: the user sees the error resource message and the
      // exception text is logged. Nothing here deletes the zip or the Send_ copy.
      try
      {
        client.UploadWithReceipt(_customerNo, _recipient, _sendersname, aSupportData.ReceiverEmail,
                                 aSupportData.ReceiverName, _subject, _commenttext, "", bDataIn);
        System.Windows.Forms.MessageBox.Show(Resources.SendToSupportModelWindow_Sendmessage);
      }
      catch(Exception e)
        {
        System.Windows.Forms.MessageBox.Show(Resources.SendToSupportModelWindow_Error1);
        Log.Msg("{0A53507B-8109-4B30-BAA1-995A96CA71AF}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> SendSupport. ERROR ->" + e.Message);   
      }
      Log.Msg("{5F22ECEB-38AF-47A6-BB9E-BA25D39D1EF8}", LogNetUnit.TLogLevel.llNormal, LogNetUnit.TLogType.ltInfo, "=> SendSupport. END ");   
    }


  }
}
