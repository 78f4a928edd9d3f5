/*
 * A PDF save-file dialog that adds a panel with a button for editing the attached
 * TPdfExportSettings in TPDFSettingsForm. ShowDlg creates one, sets the initial folder and the
 * mail-option flag, runs Execute and frees it. Execute copies the settings' FileName into the
 * dialog and copies the chosen name back. When a bureau callback is registered and IsBureauReady
 * is set, that callback is offered first, with the standard dialog as a fallback. The two static
 * fields are shared by every instance.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.Units;
using PDFExportSettingsFormUnit;
using PdfExportSettingsUnit;
using SystemFacadeUnit;

namespace SavePdfDialogUnit
{
    [TUnitName("SavePdfDialogUnit")]
    public class TSavePdfDialog : TSaveDialog
    {
        internal TPanel fPanel;
        internal TButton fPdfButton;
        internal TPdfExportSettings fPDFExportSettings;
        internal bool FShowPDFMailActionOptions;
        /// <summary>
        /// Both static fields are set only through write-only static properties, and Execute needs
        /// both before it takes the bureau path.
        /// </summary>
        internal static TShowSavePdfToBureauDlgEvent FOnShowSavePdfToBureauDlgEvent;
        internal static bool FIsBureauReady;

        internal void onShowDlg(Object Sender)
        //Sender : System.Object
        {
            // Runs on OnShow, once the native dialog window exists. The panel is parented to that
            // window handle and placed at the bottom edge of the rectangle from GetStaticRect.
            TRect DlgInfo = GetStaticRect();
            fPanel.ParentWindow = Handle;
            fPanel.SetBounds(0, DlgInfo.Bottom, 200, 25);
            TButton with_1 = fPdfButton;
            with_1.ParentWindow = fPanel.Handle;
            with_1.Width = 150;
            with_1.Height = 25;
            with_1.Top = 0;
            with_1.Left = 6;
            // The button is disabled when no settings object was supplied, because the settings
            // dialog needs one.
            fPdfButton.Enabled = (!Object.ReferenceEquals(fPDFExportSettings, null));
        }

        protected internal void PdfButtonClick(Object Sender)
        //Sender : System.Object
        {
            // The result is ignored: on OK the settings object is updated in place, and on Cancel
            // nothing changes.
            TPDFSettingsForm.ShowDialog(TPDFSettingsForm.ed.ro, this.fPDFExportSettings, ShowPDFMailActionOptions);

        }

        public TSavePdfDialog(Component AOwner)
            : base(AOwner)
        {
            OnShow = onShowDlg;
            // Asks before overwriting, hides the read-only box, leaves the current directory
            // unchanged and requires an existing path.
            Options = (TOpenOptions.ofOverwritePrompt | TOpenOptions.ofHideReadOnly | TOpenOptions.ofNoChangeDir | TOpenOptions.ofPathMustExist);
            Title = SystemFacade.GetString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:PdfSaveDialog_Title_Txt");
            Filter = SystemFacade.GetString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:PdfSaveDialog_Filter_Txt");
            // The panel is owned by the dialog and freed with it. Its bounds here are replaced by
            // onShowDlg when the dialog appears.
            fPanel = new TPanel(this);
            DefaultExt = ".pdf";
            TButton Button;

            TPanel with_1 = fPanel;
            with_1.Name = "PdfPanel";
            with_1.SetBounds(0, 75, 200, 25);
            with_1.Caption = "";
            with_1.BevelInner = TBevelCut.bvNone;
            with_1.BevelOuter = TBevelCut.bvNone;

            // The button is owned by the panel, so freeing the dialog releases both.
            fPdfButton = new TButton(this.fPanel);
            Button = fPdfButton;
            Button.Name = "PdfButton";
            Button.ShowHint = true;
            Button.Hint = SystemFacade.GetString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:PdfSaveDialog_PdfButton_Hint");
            Button.Caption = SystemFacade.GetString(typeof(ReportGeneratorStrings.Units.ReportGeneratorStrings), "ReportGeneratorStrings:PdfSaveDialog_PdfButton_Txt");
            Button.OnClick = PdfButtonClick;
            Button.Parent = fPanel;
        }

        /// <summary>
        /// The Tag argument only distinguishes this overload. The settings object is just
        /// referenced here, and no member of this class frees it.
        /// </summary>
        [TIdentifier("CreateWithDocInfo")]
        public TSavePdfDialog(Component AOwner, TPdfExportSettings aPDFExportSettings, [In] [Optional] [DefaultParameterValue(ConstructorTag.None)] TSavePdfDialog.ConstructorTag Tag)
            : this(AOwner)
        {
            fPDFExportSettings = aPDFExportSettings;
        }

        /// <summary>
        /// Returns the Execute result, and the chosen file name is left in
        /// aPDFExportSettings.FileName. The mail options are hidden by default here, while
        /// TPDFSettingsForm.ShowDialog shows them by default.
        /// </summary>
        public static bool ShowDlg(TPdfExportSettings aPDFExportSettings, [Optional] [DefaultParameterValue("")] string aInitialDir, [Optional] [DefaultParameterValue(false)] bool aShowPDFMailActionOptions)
        {
            TSavePdfDialog dlgSave = new TSavePdfDialog(null, aPDFExportSettings, ConstructorTag.None);
            try
            {
                dlgSave.InitialDir = aInitialDir;
                dlgSave.ShowPDFMailActionOptions = aShowPDFMailActionOptions;
                return dlgSave.Execute();
            }
            finally
            {
                dlgSave.Free();
            }
        }

        public override bool Execute()
        {
            bool Result;

            if (PDFExportSettings != null && FIsBureauReady && FOnShowSavePdfToBureauDlgEvent != null)
            {
                FileName = PDFExportSettings.FileName;
                Result = false;
                string saveFileName;
                bool isShowStandardSaveDlg = true;
                // Trace: if the callback returns true, its file name is used and the loop ends. If
                // it returns false and asks for the standard dialog, that dialog runs, and
                // cancelling it repeats the loop with the bureau dialog. If it returns false and
                // does not ask, the loop ends with false.
                while (!(Result) && isShowStandardSaveDlg)
                {
                    // The proposed name is reset from the settings on each pass, because earlier
                    // passes leave the settings' FileName unchanged.
                    saveFileName = PDFExportSettings.FileName;
                    // EditPdfSettingsEvent is passed in so the callback can open the settings
                    // dialog itself.
                    Result = FOnShowSavePdfToBureauDlgEvent(EditPdfSettingsEvent, ref saveFileName, out isShowStandardSaveDlg);

                    if (Result)
                    {
                        FileName = saveFileName;
                        PDFExportSettings.SaveToBureau = true;
                    }

                    if (!(Result) && isShowStandardSaveDlg)
                    {
                        Result = base.Execute();
                    }
                }

                // The name is written back on every path out of the loop, including when nothing
                // was saved.
                PDFExportSettings.FileName = FileName;
            }
            else
            {
                // Without settings, the dialog runs as a plain save dialog and nothing is copied
                // in or out.
                if (PDFExportSettings != null)
                    FileName = PDFExportSettings.FileName;

                Result = base.Execute();

                if (PDFExportSettings != null)
                    PDFExportSettings.FileName = FileName;
            }

            return Result;
        }

        /// <summary>
        /// Edits the same settings object as the PDF button. The result is true only when the
        /// settings dialog closed with OK.
        /// </summary>
        public bool EditPdfSettingsEvent()
        {
            return TPDFSettingsForm.ShowDialog(TPDFSettingsForm.ed.ro, fPDFExportSettings, this.FShowPDFMailActionOptions);
        }

        [Browsable(false)]
        public TPdfExportSettings PDFExportSettings
        {
            get
            {
                return fPDFExportSettings;
            }
        }

        [Browsable(false)]
        public bool ShowPDFMailActionOptions
        {
            get
            {
                return FShowPDFMailActionOptions;
            }
            set
            {
                FShowPDFMailActionOptions = value;
            }
        }

        [Browsable(false)]
        public static TShowSavePdfToBureauDlgEvent OnShowSavePdfToBureauDlgEvent
        {
            // The setter is synchronized, so concurrent registrations are serialised on the static
            // field.
            [MethodImpl(MethodImplOptions.Synchronized)]
            set
            {
                FOnShowSavePdfToBureauDlgEvent = value;
            }
        }

        [Browsable(false)]
        public static bool IsBureauReady
        {
            set
            {
                FIsBureauReady = value;
            }
        }

        static TSavePdfDialog()
        {
            RuntimeHelpers.RunClassConstructor(typeof(SavePdfDialogUnit.Units.SavePdfDialogUnit).TypeHandle);
        }

        /// <summary>
        /// Its single value, None, only gives the CreateWithDocInfo constructor a distinct
        /// signature.
        /// </summary>
        public enum ConstructorTag : byte
        {
            None = 0
        }
    }
}
