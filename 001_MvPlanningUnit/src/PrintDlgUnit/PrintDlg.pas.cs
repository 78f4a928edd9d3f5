/*
 * Builds audit printouts for form items. TNoPageBreakReport prints a whole print tree as one
 * continuous report, while the abstract TAuditMvPrintout supplies the shared page flow for a
 * single form item: orientation, headline, optional help text, then the subclass's
 * PrintBodyContent. Signature, approval and creation rows read names and dates from the model
 * found at FFormAddress. Body, attachments and the outline path all read FMvFormItemMd, so it must
 * be set before they run.
 */
using AttachedFileExtenderUnit;
using AuditBasicUnit;
using AuditFormMdUnit;
using AuditReportGeneratorUnit;
using AuditStorageUnit;
using BaseAppStorageUnit;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ExternalDocumentUnit;
using SelvoLia;
using CyveviaSystemTypes;
using MvNavigationTreeUnit;
using MvUtilsUnit;
using PrintTreeUnit;
using ReportTypesUnit;
using SignatureFrameUnit;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.InteropServices;

namespace PrintDlgUnit {
  [TUnitName("PrintDlgUnit")]
  public partial class TNoPageBreakReport : AuditPrint.TAuditMvPrintout {
    /// <summary>
    /// Tree supplied by the constructor; Body prints it in full.
    /// </summary>
    internal TPrintTreeRoot FPrintTree;

    /// <summary>
    /// Created with the report and freed in Destroy.
    /// </summary>
    internal TReportGeneratorSettings FSettings = new TReportGeneratorSettings();

    /// <summary>
    /// Passes a fixed report name, null and an empty string for the remaining base arguments.
    /// </summary>
    public TNoPageBreakReport(TBaseAppStorageUnit AppStorageUnit, TPrintTreeRoot PrintTree) : base("Komprimerad utskrift", AppStorageUnit, null, "") {
      FPrintTree = PrintTree;
    }

    public override void Destroy() {
      // The Disposed_ guard turns repeated Destroy calls into no-ops; settings are freed before
      // the base teardown and the flag is set last.
      if (!Disposed_) {
        FSettings.Free();
        base.Destroy();
        Disposed_ = true;
      }
    }

    public override void Header(int aPage) {
      base.Header(aPage);
    }

    public override void Footer(int aPage) {
      base.Footer(aPage);
    }

    /// <summary>
    /// Replaces the inherited Body entirely, so no orientation switch or form headline happens and
    /// FMvFormItemMd is not read; all output comes from FPrintTree.Print(true, false).
    /// </summary>
    public override void Body() {
      TReportGeneratorSettings settings = new TReportGeneratorSettings();
      FPrintTree.Print(true, false);
      settings.Free();
    }

    /// <summary>
    /// Left empty because this report's content comes from the print tree, not from per-form
    /// content.
    /// </summary>
    public override void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, AuditPrint.TAuditMvPrintout Report) {
    }

    [TMethod(4u)]
    public static void Print(fh Self, TBaseAppStorageUnit AppStorageUnit, TReportBehaviour ReportBehaviour, [DefaultParameterValue(1)] int NoOfPrintOuts) {
    }
  }
}

namespace AuditPrint {
  [TUnitName("AuditPrint")]
  public abstract partial class TAuditMvPrintout : TAuditPrintout {
    /// <summary>
    /// Form item whose body, attachments and outline path are printed; PrintCheckList may replace
    /// it.
    /// </summary>
    internal TMvFormItemMd FMvFormItemMd;

    /// <summary>
    /// Address used to look up the model for every signature row, and the base for help text in
    /// Body.
    /// </summary>
    internal string FFormAddress;

    internal bool FIsPrintingTable;

    /// <summary>
    /// Report is the printout to draw on, which can be another report when called through
    /// PrintNoPageBreakReportPart.
    /// </summary>
    public abstract void PrintBodyContent(string BasicAddress, TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report);

    internal string GetTmpFile(TAttachedFile AttachedFile) {
      // Only external files or external file references have a temp file; anything else, or a
      // missing external document, yields an empty string.
      if (AttachedFile.IsExternalFile() || AttachedFile.IsExternalFileReference()) {
        TExternalDocument document = AttachedFile.GetExternalDocument();
        if (document != null) {
          return document.TempFile;
        }
      }
      return "";
    }

    public override void Body() {
      base.Body();
      // Orientation changes only when the audit form is a TAuditFormMd: plLandscape gives a
      // landscape page, any other layout gives portrait; otherwise no new page is started here.
      if (FMvFormItemMd.GetAuditFormMd() is TAuditFormMd) {
        if (((TAuditFormMd)FMvFormItemMd.GetAuditFormMd()).OwnReportDirection() == TPageLayout.plLandscape) {
          base.NewPage(TPrinterOrientation.poLandscape);
        } else {
          base.NewPage(TPrinterOrientation.poPortrait);
        }
      }
      // Without page breaks the headline also receives the form item; with page breaks only the
      // report name is printed.
      if (!RePaths.Units.RePaths.GetIfPageBreaks()) {
        PrintHeadline(ReportName, MvFormItemMd);
      } else {
        PrintHeadline(ReportName);
      }
      if (RePaths.Units.RePaths.GetIfHelptext()) {
        // The help address gets a trailing slash, so "A/B" is passed as "A/B/".
        PrintHelpAtTop(string.Concat(FormAddress, "/"));
      }
      PrintBodyContent(FormAddress, MvFormItemMd, this);
    }

    public override List<string> get_OutlinePath() {
      return GetOutlinePath(FMvFormItemMd);
    }

    public override List<IAttachment> GetAttachedFiles() {
      List<IAttachment> attachments = null;
      TAttachedFilesExtender files = TMvUtil.GetAttachedFilesExtender(FMvFormItemMd);
      // Null, not an empty list, is returned when there is no extender or it holds no files.
      if (files?.Count > 0) {
        attachments = new List<IAttachment>();
        for (int i = 0; i < files.Count; i++) {
          TAttachedFile file = files[i];
          TAttachmentType attachmentType;
          // A URL takes precedence over a link when classifying the attachment type.
          if (file.IsUrl()) {
            attachmentType = TAttachmentType.atUrl;
          } else if (file.IsLink) {
            attachmentType = TAttachmentType.atLink;
          } else {
            attachmentType = TAttachmentType.atFile;
          }
          string path;
          // Links keep their stored path; files and URLs get the temp file from GetTmpFile, which
          // may be empty.
          if (file.IsLink) {
            path = file.FilePath;
          } else {
            path = GetTmpFile(file);
          }
          attachments.Add(new TAttachment(file.Description, path, file.Url, attachmentType));
        }
      }
      return attachments;
    }

    public override void PrintApprovedBy(TCyveviaRowFrame RowFrame) {
      // The name starts just right of the first column's end; the date is right-aligned just left
      // of the second column's end.
      base.TextPrint(TSignatureFrame.GetApprovedBySigned(MM.GetModelWithAddress(FFormAddress)), (RowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
      base.TextPrint(TSignatureFrame.GetApprovedByDate(MM.GetModelWithAddress(FFormAddress)), (RowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taRight);
    }

    public override void PrintSignature(TCyveviaRowFrame RowFrame) {
      base.PrintSignature(RowFrame);
      string cybeNogned = TSignatureFrame.GetAuditRespSigned(MM.GetModelWithAddress(FFormAddress));
      string auditDate = TSignatureFrame.GetAuditRespDate(MM.GetModelWithAddress(FFormAddress));
      string clientSigned = TSignatureFrame.GetClientRespSigned(MM.GetModelWithAddress(FFormAddress));
      string clientDate = TSignatureFrame.GetClientRespDate(MM.GetModelWithAddress(FFormAddress));
      string signedBy, signedDate;
      // When both audit and client names exist they are joined with ", " (e.g. "A, B"), as are the
      // dates; otherwise plain concatenation prints whichever one is present, or nothing.
      if (!string.IsNullOrEmpty(cybeNogned) && !string.IsNullOrEmpty(clientSigned)) {
        signedBy = string.Concat(cybeNogned, ", ", clientSigned);
        signedDate = string.Concat(auditDate, ", ", clientDate);
      } else {
        signedBy = string.Concat(cybeNogned, clientSigned);
        signedDate = string.Concat(auditDate, clientDate);
      }
      base.TextPrint(signedBy, (RowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
      base.TextPrint(signedDate, (RowFrame[1].EndPosition - 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taRight);
    }

    public void PrintSignatureStrings(TCyveviaRowFrame RowFrame, string SignedByUser, string SignedDate, [DefaultParameterValue("")] string PrintSignatureFrom) {
      // Prints only when page breaks are on; the date is left-aligned 18 units before the second
      // column's end.
      if (RePaths.Units.RePaths.GetIfPageBreaks()) {
        base.TextPrint(SignedByUser, (RowFrame[0].EndPosition + 1), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
        base.TextPrint(SignedDate, (RowFrame[1].EndPosition - 18), AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
      }
    }

    public override void PrintCreatedBy(TCyveviaRowFrame RowFrame) {
      // The created-by row shows the approved-by name and date.
      string signedBy = TSignatureFrame.GetApprovedBySigned(MM.GetModelWithAddress(FFormAddress));
      string signedDate = TSignatureFrame.GetApprovedByDate(MM.GetModelWithAddress(FFormAddress));
      PrintSignatureStrings(RowFrame, signedBy, signedDate, "created-by");
    }

    public override void PrintSignature1(TCyveviaRowFrame RowFrame) {
      base.PrintSignature1(RowFrame);
      string signedBy = TSignatureFrame.GetAuditRespSigned(MM.GetModelWithAddress(FFormAddress));
      string signedDate = TSignatureFrame.GetAuditRespDate(MM.GetModelWithAddress(FFormAddress));
      PrintSignatureStrings(RowFrame, signedBy, signedDate, "audit-by");
    }

    public override void PrintSignature2(TCyveviaRowFrame RowFrame) {
      string signedBy = TSignatureFrame.GetClientRespSigned(MM.GetModelWithAddress(FFormAddress));
      string signedDate = TSignatureFrame.GetClientRespDate(MM.GetModelWithAddress(FFormAddress));
      PrintSignatureStrings(RowFrame, signedBy, signedDate, "client-by");
    }

    [Browsable(false)]
    public TMvFormItemMd MvFormItemMd {
      get { return FMvFormItemMd; }
    }

    [Browsable(false)]
    public string FormAddress {
      get { return FFormAddress; }
    }

    [Browsable(false)]
    public bool IsPrintingTable {
      get { return FIsPrintingTable; }
      set { FIsPrintingTable = value; }
    }

    public void PrintCheckList(string Headline, [DefaultParameterValue(null)] TMvFormItemMd MvFormItemMd) {
      string language = (AppStorageUnit as TAuditStorageUnit).LocalLanguage;
      // The whole checklist is printed only when the local language is not "sve"
      // (case-insensitive); a null MvFormItemMd keeps the current item.
      if (!SysUtils.AnsiSameText(language, "sve")) {
        if (MvFormItemMd != null) {
          FMvFormItemMd = MvFormItemMd;
        }
        if (!string.IsNullOrEmpty(Headline)) {
          base.TextPrint(Headline, 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afHeadline), TTabAlignment.taLeft);
          base.NewRow(TRowSpacing.rsNormal);
        }
        int visibleCount = 0;
        int count = FMvFormItemMd.ModelCount();
        for (int i = 0; i < count; i++) {
          TItemMd item = (TItemMd)FMvFormItemMd.GetModel(i);
          // Only visible items are listed, each as a bullet with shortcut markers rinsed from the
          // caption.
          if (item.GetVisible(AppStorageUnit)) {
            base.TextPrint(string.Concat("·  ", TAuditBasic.RinseTextFromShortCut(item.Caption, true)), 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
            base.NewRow(TRowSpacing.rsNormal);
            visibleCount++;
          }
        }
        // With no visible items, a "- - -" placeholder and two rows are printed so the block is
        // not empty.
        if (visibleCount == 0) {
          base.TextPrint("- - -", 0d, AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afNormal), TTabAlignment.taLeft);
          base.NewRow(TRowSpacing.rsNormal);
          base.NewRow(TRowSpacing.rsNormal);
        }
        // A fixed 23-unit gap always closes the checklist.
        base.NewRow(TRowSpacing.rsFixed, 23);
      }
    }

    /// <summary>
    /// Same headline and help sequence as Body, but for the given item and onto Report; no
    /// orientation change, and the help address has no trailing slash.
    /// </summary>
    public virtual void PrintNoPageBreakReportPart(TMvFormItemMd MvFormItemMd, TAuditMvPrintout Report) {
      if (!RePaths.Units.RePaths.GetIfPageBreaks()) {
        Report.PrintHeadline(MvFormItemMd.Caption, MvFormItemMd);
      } else {
        Report.PrintHeadline(MvFormItemMd.Caption);
      }
      if (RePaths.Units.RePaths.GetIfHelptext()) {
        Report.PrintHelpAtTop(MvFormItemMd.GetMvAddress());
      }
      PrintBodyContent(MvFormItemMd.GetMvAddress(), MvFormItemMd, Report);
    }

    /// <summary>
    /// Walks up the owner chain inserting captions at the front. It stops when an owner is not a
    /// TItemMd, or when an owner has a non-empty ActiveStageStr, in which case that owner's caption
    /// is included first. Example: C owned by B, owned by A with a stage, gives ["A", "B", "C"]; a
    /// null item gives an empty list.
    /// </summary>
    public static List<string> GetOutlinePath(TItemMd ItemMd) {
      List<string> path = new List<string>();
      while (ItemMd != null) {
        path.Insert(0, ItemMd.Caption);
        if (!(ItemMd.Owner is TItemMd)) {
          break;
        }
        TItemMd owner = (TItemMd)ItemMd.Owner;
        if (!string.IsNullOrEmpty(owner.ActiveStageStr)) {
          path.Insert(0, owner.Caption);
          break;
        }
        ItemMd = owner;
      }
      return path;
    }
  }
}
