// Stand-in for VCL.NET's Dialogs and Printers units (Borland.Vcl.Dialogs, Borland.Vcl.Printers): message boxes,
// the common dialogs and TPrinter. Plain: nothing is shown. A message box answers with its default button,
// or with what a test set in Dialogs.MessageHook; a common dialog's Execute returns what a test set in
// TCommonDialog.ExecuteHook (false when none), keeping the FileName that code set; the printer prints nothing.
using System;
using System.ComponentModel;

namespace Borland.Vcl.Dialogs { internal static class DialogsUnitMarker { } }
namespace Borland.Vcl.Printers { internal static class PrintersUnitMarker { } }

namespace Borland.Vcl
{
  public enum TMsgDlgType { mtWarning, mtError, mtInformation, mtConfirmation, mtCustom }
  public enum TMsgDlgBtn { mbYes, mbNo, mbOK, mbCancel, mbAbort, mbRetry, mbIgnore, mbAll, mbNoToAll, mbYesToAll, mbHelp }
  [Flags] public enum TMsgDlgButtons { None = 0, mbYes = 1, mbNo = 2, mbOK = 4, mbCancel = 8, mbAbort = 16, mbRetry = 32, mbIgnore = 64, mbAll = 128, mbNoToAll = 256, mbYesToAll = 512, mbHelp = 1024 }
  [Flags] public enum TOpenOptions { None = 0, ofReadOnly = 1, ofOverwritePrompt = 2, ofHideReadOnly = 4, ofNoChangeDir = 8, ofShowHelp = 16, ofNoValidate = 32, ofAllowMultiSelect = 64, ofExtensionDifferent = 128, ofPathMustExist = 256, ofFileMustExist = 512, ofCreatePrompt = 1024, ofShareAware = 2048, ofNoReadOnlyReturn = 4096, ofNoTestFileCreate = 8192, ofNoNetworkButton = 16384, ofNoLongNames = 32768, ofOldStyleDialog = 65536, ofNoDereferenceLinks = 131072, ofEnableIncludeNotify = 262144, ofEnableSizing = 524288, ofDontAddToRecent = 1048576, ofForceShowHidden = 2097152 }
  public enum TOpenOption { ofReadOnly, ofOverwritePrompt, ofHideReadOnly, ofNoChangeDir, ofShowHelp, ofNoValidate, ofAllowMultiSelect, ofExtensionDifferent, ofPathMustExist, ofFileMustExist, ofCreatePrompt, ofShareAware, ofNoReadOnlyReturn, ofNoTestFileCreate, ofNoNetworkButton, ofNoLongNames, ofOldStyleDialog, ofNoDereferenceLinks, ofEnableIncludeNotify, ofEnableSizing, ofDontAddToRecent, ofForceShowHidden }
  public enum TFileEditStyle { fsEdit, fsComboBox }
  public enum TPrintRange { prAllPages, prSelection, prPageNums }
  public enum TPrinterOrientation { poPortrait, poLandscape }
  [Flags] public enum TFontDialogOptions { None = 0, fdAnsiOnly = 1, fdTrueTypeOnly = 2, fdEffects = 4, fdFixedPitchOnly = 8, fdForceFontExist = 16, fdNoFaceSel = 32, fdNoOEMFonts = 64, fdNoSimulations = 128, fdNoSizeSel = 256, fdNoStyleSel = 512, fdNoVectorFonts = 1024, fdShowHelp = 2048, fdWysiwyg = 4096, fdLimitSize = 8192, fdScalableOnly = 16384, fdApplyButton = 32768 }
  [Flags] public enum TColorDialogOptions { None = 0, cdFullOpen = 1, cdPreventFullOpen = 2, cdShowHelp = 4, cdSolidColor = 8, cdAnyColor = 16 }
  [Flags] public enum TPrintDialogOptions { None = 0, poPrintToFile = 1, poPageNums = 2, poSelection = 4, poWarning = 8, poHelp = 16, poDisablePrintToFile = 32 }

  public class TCommonDialog : TComponent
  {
    /// <summary>What Execute returns (a test sets it and may change the dialog's fields); false when unset.</summary>
    public static Func<TCommonDialog, bool> ExecuteHook;
    public TCommonDialog(Component AOwner) : base(AOwner) { }
    public int HelpContext; public bool Ctl3D = true;
    public TNotifyEvent OnShow { get; set; }
    public TNotifyEvent OnClose { get; set; }
    public virtual bool Execute() { return ExecuteHook != null && ExecuteHook(this); }
    public bool Execute(IntPtr ParentWnd) { return Execute(); }
  }

  public class TOpenDialog : TCommonDialog
  {
    public TOpenDialog(Component AOwner) : base(AOwner) { }
    public string FileName = "", InitialDir = "", Filter = "", DefaultExt = "", Title = "";
    public int FilterIndex = 1;
    public TOpenOptions Options = TOpenOptions.ofHideReadOnly | TOpenOptions.ofEnableSizing;
    public TFileEditStyle FileEditStyle;
    public readonly TStrings Files = new TStringList();
    readonly TStrings FHistoryList = new TStringList();
    public TStrings HistoryList { get { return FHistoryList; } set { FHistoryList.Assign(value); } }
    public override bool Execute()
    {
      bool r = base.Execute();
      Files.Clear(); if (r && FileName != "") Files.Add(FileName);
      return r;
    }
  }
  public class TSaveDialog : TOpenDialog { public TSaveDialog(Component AOwner) : base(AOwner) { }
    /// <summary>The dialog window and its static area (none while no dialog is shown).</summary>
    public IntPtr Handle => IntPtr.Zero; public TRect GetStaticRect() => default(TRect); }
  /// <summary>ExtDlgs' picture save dialog (001's frames hold one): a save dialog.</summary>
  public class TSavePictureDialog : TSaveDialog { public TSavePictureDialog(Component AOwner) : base(AOwner) { } }

  public class TFontDialog : TCommonDialog
  {
    public TFontDialog(Component AOwner) : base(AOwner) { }
    TFont FFont = new TFont();
    public TFont Font { get { return FFont; } set { FFont.Assign(value); } }
    public TFontDialogOptions Options = TFontDialogOptions.fdEffects; public int MinFontSize, MaxFontSize;
  }

  public class TColorDialog : TCommonDialog
  {
    public TColorDialog(Component AOwner) : base(AOwner) { }
    public TColor Color = TColor.clBlack; public TColorDialogOptions Options;
    public readonly TStrings CustomColors = new TStringList();
  }

  public class TPrintDialog : TCommonDialog
  {
    public TPrintDialog(Component AOwner) : base(AOwner) { }
    public int Copies = 1, FromPage, ToPage, MinPage, MaxPage; public bool Collate, PrintToFile;
    public TPrintRange PrintRange; public TPrintDialogOptions Options;
  }
  public class TPrinterSetupDialog : TCommonDialog { public TPrinterSetupDialog(Component AOwner) : base(AOwner) { } }
  public class TPageSetupDialog : TCommonDialog { public TPageSetupDialog(Component AOwner) : base(AOwner) { } }

  /// <summary>A printer without a device: documents begin and end, pages count, nothing is printed.</summary>
  public class TPrinter : TPersistent
  {
    readonly TCanvas FCanvas = new TCanvas();
    public readonly TStrings Printers = new TStringList();
    public TPrinter() { Printers.Add("Default printer"); }
    public TCanvas Canvas { get { return FCanvas; } }
    int FPrinterIndex;
    /// <summary>-1 selects the default printer (the first).</summary>
    public int PrinterIndex { get { return FPrinterIndex; } set { FPrinterIndex = value < 0 ? 0 : value; } }
    public int Copies = 1, PageNumber;
    public int PageWidth = 4961, PageHeight = 7016;
    public string Title = "";
    public TPrinterOrientation Orientation;
    public bool Printing, Aborted, Capabilities;
    public IntPtr Handle { get { return IntPtr.Zero; } }
    public void BeginDoc() { Printing = true; Aborted = false; PageNumber = 1; }
    public void EndDoc() { Printing = false; }
    public void NewPage() { PageNumber++; }
    public void Abort() { Aborted = true; Printing = false; }
    public void Refresh() { }
    public void SetPrinter(string ADevice, string ADriver, string APort, IntPtr ADeviceMode) { int i = Printers.IndexOf(ADevice); PrinterIndex = i >= 0 ? i : Printers.Add(ADevice); }
    public void GetPrinter(ref string ADevice, ref string ADriver, ref string APort, ref IntPtr ADeviceMode) { ADevice = PrinterIndex >= 0 && PrinterIndex < Printers.Count ? Printers[PrinterIndex] : ""; ADriver = ""; APort = ""; ADeviceMode = IntPtr.Zero; }
  }
}

namespace Borland.Vcl.Units
{
  /// <summary>The Dialogs unit's message boxes: they answer the default button, or what MessageHook returns.</summary>
  public static class Dialogs
  {
    /// <summary>Set by a test: given the message text, returns the modal result the user would give.</summary>
    public static void __NamespaceInitializer__() { }
    public static Func<string, int> MessageHook;
    /// <summary>The Yes and No buttons (the Dialogs unit's mbYesNo set).</summary>
    public static readonly TMsgDlgButtons mbYesNo = TMsgDlgButtons.mbYes | TMsgDlgButtons.mbNo;
    static readonly int[] BtnResults = { Controls.mrYes, Controls.mrNo, Controls.mrOk, Controls.mrCancel, Controls.mrAbort, Controls.mrRetry, Controls.mrIgnore, Controls.mrAll, Controls.mrNoToAll, Controls.mrYesToAll, Controls.mrNone };
    static readonly TMsgDlgBtn[] DefaultOrder = { TMsgDlgBtn.mbOK, TMsgDlgBtn.mbYes, TMsgDlgBtn.mbRetry, TMsgDlgBtn.mbAbort, TMsgDlgBtn.mbIgnore, TMsgDlgBtn.mbNo, TMsgDlgBtn.mbCancel, TMsgDlgBtn.mbAll, TMsgDlgBtn.mbYesToAll, TMsgDlgBtn.mbNoToAll };
    static TMsgDlgButtons ToSet(TMsgDlgBtn[] Buttons) { TMsgDlgButtons s = 0; foreach (var b in Buttons ?? new TMsgDlgBtn[0]) s |= (TMsgDlgButtons)(1 << (int)b); return s; }
    public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx)
    {
      if (MessageHook != null) return MessageHook(Msg);
      foreach (var b in DefaultOrder) if ((Buttons & (TMsgDlgButtons)(1 << (int)b)) != 0) return BtnResults[(int)b];
      return 0;
    }
    public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgBtn[] Buttons, int HelpCtx) { return MessageDlg(Msg, DlgType, ToSet(Buttons), HelpCtx); }
    public static int MessageDlg(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx, TMsgDlgBtn DefaultButton) { return MessageHook != null ? MessageHook(Msg) : BtnResults[(int)DefaultButton]; }
    public static int MessageDlgPos(string Msg, TMsgDlgType DlgType, TMsgDlgButtons Buttons, int HelpCtx, int X, int Y) { return MessageDlg(Msg, DlgType, Buttons, HelpCtx); }
    public static void ShowMessage(string Msg) { if (MessageHook != null) MessageHook(Msg); }
    public static void ShowMessageFmt(string Msg, object[] Params) { ShowMessage(string.Format(Msg.Replace("%s", "{0}").Replace("%d", "{0}"), Params)); }
    public static void ShowMessagePos(string Msg, int X, int Y) { ShowMessage(Msg); }
    /// <summary>Answers with the default value (the user pressed OK without typing).</summary>
    public static string InputBox(string ACaption, string APrompt, string ADefault) { return ADefault; }
    /// <summary>Leaves Value as it is; true unless the test hook answers mrCancel.</summary>
    public static bool InputQuery(string ACaption, string APrompt, ref string Value) { return MessageHook == null ? true : MessageHook(APrompt) == 1; }
  }

  /// <summary>The Printers unit: one shared printer.</summary>
  public static class Printers
  {
    static TPrinter FPrinter;
    public static TPrinter Printer() { return FPrinter ?? (FPrinter = new TPrinter()); }
    public static TPrinter SetPrinter(TPrinter NewPrinter) { var old = FPrinter; FPrinter = NewPrinter; return old; }
  }
}
