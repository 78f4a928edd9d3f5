/*
 * Wraps the VCL open and save dialogs so callers pass a caption, extension, filter, help context
 * and history ID, and get the chosen folder and file name back through ref parameters. Each call
 * creates the dialog and runs it. When the ID is nonzero and HistList has an item for it, the
 * item's history strings are preloaded. The chosen full name is split into folder and name, and
 * added to the history through AddHistory if it is not already listed. The dialog is freed in a
 * finally block on every return path. The TObject-style members forward to TObjectHelper.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using _UiVar;
namespace StdDialogUnit
{
  [TUnitName("StdDialogUnit")]
  public partial class TStdDialog
  {
    #region Methods
    /// <summary>
    /// Convenience overload that starts with filter index 1 and discards the index the user ends
    /// on.
    /// </summary>
    [TMethod(4)]
    public static bool FileSaveDlg(v Self, [In] string ACaption, [In] string ADefaultExt, [In] string AFilter, int AHelpContext, byte AHistoryId, ref string ADir, ref string AFileName)
    {
      bool result;
      int zz = 1;
      result = FileSaveDlg(Self, ACaption, ADefaultExt, AFilter, AHelpContext, AHistoryId, ref ADir, ref AFileName, ref zz);
      return result;
    }
    
    [TMethod(4)]
    public static bool FileOpenDlg(v Self, [In] string ACaption, [In] string ADefaultExt, [In] string AFilter, int AHelpContext, byte AHistoryId, ref string ADir, ref string AFileName, ref int AFilterIndex)
    {
      // The initial folder is corrected in place first, so the caller's ADir can change even when
      // the dialog is cancelled.
      CyveviaSystemUtils.TFileUtils.CorrectPath(ref ADir);
      TOpenDialog MyOpenDi;
      MyOpenDi = new TOpenDialog(null);
      try {
        MyOpenDi.DefaultExt = ADefaultExt;
        MyOpenDi.Title = ACaption;
        MyOpenDi.HelpContext = AHelpContext;
        MyOpenDi.Filter = AFilter;
        MyOpenDi.FilterIndex = AFilterIndex;
        MyOpenDi.InitialDir = ADir;
        MyOpenDi.FileName = AFileName;
        // History ID 0 means no history: nothing is preloaded and nothing is recorded. With a
        // matching item, the file box becomes a combo box listing its strings.
        if (AHistoryId != 0)
        {
          THistItem HistItem;
          HistItem = _UiVar.Units._UiVar.HistList.GetHistItem(AHistoryId);
          if (HistItem != null)
          {
            MyOpenDi.HistoryList = HistItem.TransRec.Strings;
            MyOpenDi.FileEditStyle = TFileEditStyle.fsComboBox;
          }
        }
        // The open dialog requires an existing path and file. The help button is added only for a
        // nonzero help context.
        MyOpenDi.Options = TOpenOptions.ofHideReadOnly | TOpenOptions.ofNoChangeDir | TOpenOptions.ofPathMustExist | TOpenOptions.ofFileMustExist | TOpenOptions.ofEnableSizing;
        if (MyOpenDi.HelpContext != 0)
        {
          MyOpenDi.Options = MyOpenDi.Options | TOpenOptions.ofShowHelp;
        }
        if (MyOpenDi.Execute())
        {
          // ExtractFilePath keeps the trailing delimiter, so C:\Docs\a.txt gives ADir C:\Docs\ and
          // AFileName a.txt.
          ADir = Borland.Vcl.Units.SysUtils.ExtractFilePath(MyOpenDi.FileName);
          AFileName = Borland.Vcl.Units.SysUtils.ExtractFileName(MyOpenDi.FileName);
          AFilterIndex = MyOpenDi.FilterIndex;
          if (AHistoryId != 0)
          {
            bool VFind = false;
            // Each history entry is compared exactly and case-sensitively with the full name. The
            // first hit stops the scan and suppresses AddHistory.
            for (int i = 0; i < MyOpenDi.HistoryList.Count; i++)
            {
              VFind = MyOpenDi.FileName == MyOpenDi.HistoryList.get_Strings(i);
              if (VFind)
                break;
            }
            if (!VFind)
            {
              UiHist.Units.UiHist.AddHistory(AHistoryId, MyOpenDi.FileName);
            }
          }
          return true;
        }
        return false;
      }
      finally {
        MyOpenDi.Free();
      }
    }

    [TMethod(4)]
    public static bool FileSaveDlg(v Self, [In] string ACaption, [In] string ADefaultExt, [In] string AFilter, int AHelpContext, byte AHistoryId, ref string ADir, ref string AFileName, ref int AFilterIndex)
    {
      CyveviaSystemUtils.TFileUtils.CorrectPath(ref ADir);
      TSaveDialog MySaveDi;
      bool CheckHistExit;
      int I;
      MySaveDi = new TSaveDialog(null);
      CheckHistExit = false;
      try {
        MySaveDi.DefaultExt = ADefaultExt;
        MySaveDi.Title = ACaption;
        MySaveDi.HelpContext = AHelpContext;
        MySaveDi.Filter = AFilter;
        MySaveDi.FilterIndex = AFilterIndex;
        MySaveDi.InitialDir = ADir;
        MySaveDi.FileName = AFileName;
        string filter;
        THistItem HistItem;
        // Upper-cased extension of the initial file name, taken before the dialog can change
        // FileName. An empty result disables the trimming below.
        filter = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(MySaveDi.FileName));
        if (AHistoryId != 0)
        {
          HistItem = _UiVar.Units._UiVar.HistList.GetHistItem(AHistoryId);
          if (HistItem != null)
          {
            MySaveDi.HistoryList = HistItem.TransRec.Strings;
            MySaveDi.FileEditStyle = TFileEditStyle.fsComboBox;
          }
        }
        // Unlike the open dialog, neither the path nor the file has to exist, and share-aware is
        // set.
        MySaveDi.Options = TOpenOptions.ofHideReadOnly | TOpenOptions.ofNoChangeDir | TOpenOptions.ofShareAware | TOpenOptions.ofEnableSizing;
        if (MySaveDi.HelpContext != 0)
        {
          MySaveDi.Options = MySaveDi.Options | TOpenOptions.ofShowHelp;
        }
        if (MySaveDi.Execute())
        {
          ADir = Borland.Vcl.Units.SysUtils.ExtractFilePath(MySaveDi.FileName);
          AFileName = Borland.Vcl.Units.SysUtils.ExtractFileName(MySaveDi.FileName);
          AFilterIndex = MySaveDi.FilterIndex;
          string T2;
          T2 = Borland.Vcl.Units.SysUtils.AnsiUpperCase(Borland.Vcl.Units.SysUtils.ExtractFileExt(AFileName));
          // When the chosen name contains the initial extension but ends in a different one, the
          // final extension is cut off. Initial report.TXT and chosen report.txt.csv give T2 .CSV,
          // and 14 minus 4 characters leaves report.txt. ADir and the history still use the
          // untrimmed full name.
          if (!string.IsNullOrEmpty(filter) && Borland.Vcl.Units.StrUtils.AnsiContainsText(AFileName, filter) && filter != T2)
          {
            AFileName = AFileName.Substring(0, AFileName.Length - T2.Length);
          }
          if (AHistoryId != 0)
          {
            CheckHistExit = false;
            // Same duplicate check as the open dialog, using the untrimmed full name from the
            // dialog.
            for (I = 0; I < MySaveDi.HistoryList.Count; I++)
            {
              CheckHistExit = MySaveDi.FileName == MySaveDi.HistoryList.get_Strings(I);
              if (CheckHistExit)
                break;
            }
            if (!CheckHistExit)
            {
              UiHist.Units.UiHist.AddHistory(AHistoryId, MySaveDi.FileName);
            }
          }
          return true;
        }
        return false;
      }
      finally {
        MySaveDi.Free();
      }
    }
    #endregion;

    #region TObject methods implementation
    /// <summary>
    /// Forwarders to TObjectHelper, passing this instance or the given Self.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }

    [TMethod(4)]
    public static string ClassName(v Self)
    {
      return TObjectHelper.ClassName(Self);
    }

    [TMethod(4)]
    public static bool ClassNameIs(v Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }

    [TMethod(4)]
    public static TClass ClassParent(v Self)
    {
      return TObjectHelper.ClassParent(Self);
    }

    [TMethod(4)]
    public static Type ClassInfo(v Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }

    [TMethod(4)]
    public static bool InheritsFrom(v Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }

    [TMethod(4)]
    public static MemberInfo MethodAddress(v Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    [TMethod(4)]
    public static string MethodName(v Self, MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }

    public object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }

    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
    #endregion
  }
}
