using System;
using System.Collections.Generic;
using System.Linq;
using Borland.Vcl;
using Xunit;

namespace Tests
{
    /// <summary>The dialogs the program shows and whose result its callers test: each made as its caller makes it (its owner
    /// constructor), shown, and its accepting button pressed as the user presses it (the button hands its ModalResult to the form,
    /// from the form's .dfm, then runs its OnClick or action): ShowModal gives the result the caller tests.</summary>
    [Collection("Licence")]
    public class DialogAcceptTests
    {
        /// <summary>Shows the dialog; while it is up, the user presses the button (a field of the form, or of a frame on it).</summary>
        internal static int Press(TCustomForm form, string button)
        {
            TCustomForm.ShowModalHook = f => { if (f == form) ((TControl)Field(form, button)).Click(); };
            try { return form.ShowModal(); }
            finally { TCustomForm.ShowModalHook = null; }
        }

        static object Field(object o, string path)
        {
            foreach (var name in path.Split('.'))
                o = o.GetType().GetField(name, System.Reflection.BindingFlags.Instance | System.Reflection.BindingFlags.Public | System.Reflection.BindingFlags.NonPublic).GetValue(o);
            return o;
        }

        /// <summary>Each dialog (its class's full name), its accepting button and the result its caller tests.</summary>
        public static IEnumerable<object[]> Dialogs => new (string Form, string Button, TModalResult Result)[]
        {
            ("ChooseQueryTypeFormUnit.TChooseQueryTypeForm", "OKButton", TModalResult.mrOk), // 017 TTaQueryManager.CreateQuery
            ("ActionControlFormUnit.TActionControlForm", "OkButton", TModalResult.mrOk), // 001 routine description: control
            ("ActionWcgwFormUnit.TActionWcgwForm", "OkButton", TModalResult.mrOk), // 001 routine description: WCGW
            ("AddPositionDlgUnit.TAddPositionDlg", "OkButton", TModalResult.mrOk), // 001 assignment entry: add position
            ("AddUrlFormUnit.TAddUrlForm", "OkButton", TModalResult.mrOk), // 073 UrlIntoArchiveCommand
            ("ApplicationsConnectedToProcessFormUnit.TApplicationToProcessEditForm", "OkButton", TModalResult.mrOk), // 001 routine description: applications
            ("AttachExternalFileFormUnit.TAttachExternalFileForm", "OkButton", TModalResult.mrOk), // 073 FileAttach
            ("ChangeAccountNoDlgUnit.TChangeAccountNoDlg", "OkButton", TModalResult.mrOk), // 001 balances: change account number
            ("ClosingAccImpDlgUnit.TClosingAccImportDlg", "OkButton", TModalResult.mrOk), // 001 ReSrBImp.ImportBokslut
            ("FileListFormUnit.TFileListForm", "OpenFileButton", TModalResult.mrOk), // 073 CatalogueCommand
            ("MvRichEditFormUnit.TMvRichEditForm", "SaveButton", TModalResult.mrOk), // 001 work paper: rich text
            ("OpenWpTemplateFormUnit.TOpenWordProcessorTemplateForm", "OpenButton", TModalResult.mrOk), // 073 TemplateFunctions
            ("OptionFormUnit.TOptionsForm", "OKButton", TModalResult.mrOk), // 073 OptionsCommand
            ("OwnReportOptionsFormUnit.TOwnReportOptionsForm", "OkButton", TModalResult.mrOk), // 073 CreateOwnReportCommand: preview
            ("OwnReportOptionsFormUnit.TOwnReportOptionsForm", "CreateReportButton", TModalResult.mrYes), // ... make the work paper
            ("SIEFileDialog.TSIEFileDialogForm", "JaButton", TModalResult.mrYes), // 001 ReSrBImp.CheckWithUser
            ("SIEFileDialog.TSIEFileDialogForm", "NejButton", TModalResult.mrNo),
            ("SaveTemplateFormUnit.TSaveTemplateForm", "SaveButton", TModalResult.mrOk), // 001 TTemplateHandler.GetMetaData
            ("SelectAuditStepPrintoutOptionsFormUnit.TSelectAuditStepPrintoutOptions", "OKBtn", TModalResult.mrOk), // 001 TAuditStepReport.SelectPrintout
            ("SelectProcessControlsFormUnit.TSelectProcessControlsForm", "OkButton", TModalResult.mrOk), // 001 routine description: test plan
            ("ShareFileNamesFormUnit.TShareFileNamesForm", "ShareButton", TModalResult.mrOk), // 001 assignment entry: share
            ("GetStaffForSigningFormUnit.TSigningStaffForm", "OkButton", TModalResult.mrOk), // 001 audit report: signing staff
            ("MideTec.TTellanexISAForm", "OkButton", TModalResult.mrOk), // 001 materiality: ISA calculation
            ("DalriBex.TZalviNorCompanySearchForm", "ChooseButton", TModalResult.mrOk), // 018 TZalviNorManager.QueryCompany
            ("ZalteVan.TAptaForm", "OkButton", TModalResult.mrOk), // 001 materiality: APTA calculation
            ("KeyOnPlanDlg.TKeyOnPlanDlgForm", "CloseButton", TModalResult.mrOk), // 001 materiality: key-on-plan (not SE)
            ("KeyOnPlanDlg2.TKeyOnPlanDlgForm2", "CloseButton", TModalResult.mrOk), // 001 materiality: limit percent
            ("EditProcessFormUnit.TEditProcessesForm", "OkButton", TModalResult.mrOk), // 041 row attribute: processes
            ("EditWorkPagesFormUnit.TEditWorkPagesForm", "OkButton", TModalResult.mrOk), // 041 row attribute: work pages
            ("SelectKeyRatioFormUnit.TSelectKeyRatioForm", "OkButton", TModalResult.mrOk), // 048 row attribute: key-ratio term
            ("OptionalCaptionsFormUnit.TOptionalCaptionsForm", "OkButton", TModalResult.mrOk), // 069 sum row: additional captions
        }.Select(d => new object[] { d.Form, d.Button, (int)d.Result });

        [Theory]
        [MemberData(nameof(Dialogs))]
        public void AcceptingButtonGivesTheResultItsCallerTests(string form, string button, int result)
        {
            Host001.Start();
            var type = typeof(AuditAppUnit.TAuditApp).Assembly.GetType(form, true);
            var dialog = (TCustomForm)Activator.CreateInstance(type, new object[] { null });
            Assert.Equal(result, Press(dialog, button));
        }
    }
}
