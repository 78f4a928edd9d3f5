/*
 * Runs a settings dialog for page numbers, a text logo, a title, and graphic header and footer
 * logos, working on five records held in public fields. FormShow pushes those records into the
 * controls, and FormClose pulls the controls back into the same records only when the dialog
 * closes with OK. btnSaveClick instead builds fresh records for the visible tabs, fills them from
 * the controls and writes them with WriteDefault. The Use check boxes keep their two
 * page-placement boxes in step, both file buttons share GetFilePath, and the help topic is chosen
 * from the active page index. FormShow reads the record fields, so callers assign them before
 * showing the form.
 */
using System;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using WordProcessorModelManagerSettingsUnit;
using WPProVar;

namespace Wplogo
{
    [TUnitNameAttribute("Wplogo")]
    public partial class TWpTextLogoDlg : TForm
    {
        #region Fields

        public TButton BtnOk;
        public TButton btnSave;
        public TButton btnCancel;
        public TButton BtnHelp;
        public TPageControl PageControl;
        public TTabSheet PageNoTabSheet;
        public TTabSheet TextLogoTabSheet;
        public TTabSheet TitleTabSheet;
        public TCheckBox ChkUsePageNo;
        public TCheckBox ChkPageNoOnFirstPage;
        public TGroupBox GrpPageNoPosition;
        public TRadioButton OptPageNoHigh;
        public TRadioButton OptPageNoLow;
        public TGroupBox GrpPageNoJustify;
        public TRadioButton OptPageNoLeft;
        public TRadioButton OptPageNoCenter;
        public TRadioButton OptPageNoRight;
        public TGroupBox GrpTabStop;
        public TSpinEdit EdtPageNoTabStop;
        public TGroupBox GrpFormat;
        public TEdit EdtPageNoFormat;
        public TEdit EdtTextLogoRow1;
        public TEdit EdtTextLogoRow2;
        public TEdit EdtTextLogoRow3;
        public TEdit EdtTextLogoRow4;
        public TCheckBox ChkUseTextLogo;
        public TGroupBox GrpTextLogoPosition;
        public TRadioButton OptTextLogoHigh;
        public TRadioButton OptTextLogoLow;
        public TGroupBox GrpTextLogoJustify;
        public TRadioButton OptTextLogoLeft;
        public TRadioButton OptTextLogoCenter;
        public TRadioButton OptTextLogoRight;
        public TGroupBox GrpTextLogoTabStop;
        public TSpinEdit EdtTextLogoTabStop;
        public TCheckBox ChkTextLogoOnFirstPage;
        public TCheckBox ChkTextLogoOnRestOfPages;
        public TLabel Label1;
        public TCheckBox chkUseTitel;
        public TCheckBox chkTitleOnFirstPage;
        public TCheckBox ChkTitelOnRestOfPages;
        public TGroupBox GroupBox1;
        public TRadioButton optTitelHigh;
        public TRadioButton optTitelLow;
        public TGroupBox GroupBox2;
        public TRadioButton optTitelLeft;
        public TRadioButton optTitelCenter;
        public TRadioButton optTitelRight;
        public TGroupBox TitleTab;
        public TSpinEdit EdtTitelTabStop;
        public TEdit edtTitelText;
        public TTabSheet GraphicLogoTabSheet;
        public TGroupBox HeaderGroupBox;
        public TGroupBox FooterGroupBox;
        public TGroupBox GroupBox3;
        public TRadioButton GLogoHeadLeftRadioButton;
        public TRadioButton GLogoHeadCenterRadioButton;
        public TRadioButton GLogoHeadRightRadioButton;
        public TGroupBox GroupBox4;
        public TSpinEdit GLogoHeadTabStopSpinEdit;
        public TGroupBox GroupBox5;
        public TRadioButton GLogoFootLeftRadioButton;
        public TRadioButton GLogoFootCenterRadioButton;
        public TRadioButton GLogoFootRightRadioButton;
        public TCheckBox GLogoHeadOnRestOfPagesCheckBox;
        public TCheckBox GLogoHeadFirstPageCheckBox;
        public TCheckBox UseGLogoHeadCheckBox;
        public TCheckBox UseGLogoFootCheckBox;
        public TCheckBox GLogoFootFirstpageCheckBox;
        public TCheckBox GLogoFootOnRestOfPagesCheckBox;
        public TGroupBox GroupBox6;
        public TSpinEdit GLogoFootTabStopSpinEdit;
        public TEdit GLogoHeadFileNameEdit;
        public TEdit GLogoFootFileNameEdit;
        public TButton GLogoHeadFileNameButton;
        public TButton Button1;
        public TLabel GLogoHeadFileNameLabel;
        public TLabel GLogoFootFileNameLabel;
        internal TWordProcessorModelManagerSettings FSettings;
        /// <summary>
        /// FormShow reads these five records and FormClose overwrites them on OK. Neither method
        /// frees them, so the caller keeps ownership.
        /// </summary>
        public WPProVar.TCyveviaTextLogo _TextLogo;
        public WPProVar.TCyveviaPageNo _PageNo;
        public WPProVar.TCyveviaTitle _Title;
        public WPProVar.TCyveviaGraphicLogoHeader _GraphHead;
        public WPProVar.TCyveviaGraphicLogoFooter _GraphFoot;

        #endregion

        #region Methods

        /// <summary>
        ///   <para>procedure FormShow(Sender: TObject);</para>
        /// </summary>
        public void FormShow(object Sender)
        {
            // This runs on every show, before the tab reset below, and hands the caller's current
            // records to UpdateDlgWithRec.
            UpdateDlgWithRec(_TextLogo,
                             _PageNo,
                             _Title,
                             _GraphHead,
                             _GraphFoot);
            // Opening on the first tab means pressing F1 right away maps to index 0 in
            // BtnHelpClick, which is the page-number topic.
            PageControl.ActivePageIndex = 0;
        } // FormShow

      /// <summary>
        ///   <para>procedure FormKeyDown(Sender: TObject; var Key: Word; Shift: TShiftState);</para>
        /// </summary>
        public void FormKeyDown(object Sender,
                                ref ushort Key,
                                TShiftState Shift)
        {
            // F1 without modifier keys
            if (Key == 112 && Shift == 0)
            {
                // BtnHelpClick looks only at the active page index, so passing null as the sender
                // is harmless.
                BtnHelpClick(null);
            }
        } // FormKeyDown

      /// <summary>
        ///   <para>procedure GLogoHeadFileNameButtonClick(Sender: TObject);</para>
        /// </summary>
        public void GLogoHeadFileNameButtonClick(object Sender)
        {
            string FilePath;

            // An empty result means the dialog was cancelled or the chosen file does not exist. In
            // that case the edit keeps its previous text.
            FilePath = GetFilePath();
            if (FilePath != "")
            {
                GLogoHeadFileNameEdit.Text = FilePath;
            }
        } // GLogoHeadFileNameButtonClick

      /// <summary>
        ///   <para>procedure Button1Click(Sender: TObject);</para>
        /// </summary>
        public void Button1Click(object Sender)
        {
            string FilePath;

            // This works the same as the header button, but the path goes to the footer file name
            // edit.
            FilePath = GetFilePath();
            if (FilePath != "")
            {
                GLogoFootFileNameEdit.Text = FilePath;
            }
        } // Button1Click

      /// <summary>
        ///   <para>function GetFilePath : string;</para>
        /// </summary>
        public string GetFilePath()
        {
            TOpenDialog OpenDialog;
            string Result;

            Result = "";
            // The open dialog is owned by the form, and a new one is created on each call.
            OpenDialog = new TOpenDialog(this);
            OpenDialog.Filter = WordProcessorStrings.Units.WordProcessorStrings.ImportGraphicLogoFilter;
            // Browsing starts in the folder of the running executable. ExtractFilePath keeps the
            // trailing separator.
            OpenDialog.InitialDir = Borland.Vcl.Units.SysUtils.ExtractFilePath(Borland.Vcl.Units.Forms.Application.ExeName);
            OpenDialog.Title = WordProcessorStrings.Units.WordProcessorStrings.ImportGraphicHeader;
            // ofNoChangeDir is ORed into the existing option set, so picking a file does not
            // change the process's current directory.
            OpenDialog.Options = OpenDialog.Options | (TOpenOptions)(1 << (int)TOpenOption.ofNoChangeDir);
            if (OpenDialog.Execute())
            {
                // A typed name for a file that does not exist is dropped, leaving Result empty.
                if (Borland.Vcl.Units.SysUtils.FileExists(OpenDialog.FileName) == true)
                {
                    Result = OpenDialog.FileName;
                }
            }
            return Result;
        }

        /// <summary>
        ///   <para>procedure btnSaveClick(Sender: TObject);</para>
        /// </summary>
        public void btnSaveClick(object Sender)
        {
            WPProVar.TCyveviaTextLogo L;
            WPProVar.TCyveviaPageNo P;
            WPProVar.TCyveviaTitle T;
            WPProVar.TCyveviaGraphicLogoHeader GraphHead;
            WPProVar.TCyveviaGraphicLogoFooter GraphFoot;

            // A record is created only for a tab the user can see. Hidden tabs yield null, so
            // UpdateRecFromDlg receives null for them and the null checks below skip writing them.
            if (TextLogoTabSheet.TabVisible)
            { L = new WPProVar.TCyveviaTextLogo(); }
            else
            { L = null; }
            if (PageNoTabSheet.TabVisible)
            { P = new WPProVar.TCyveviaPageNo(); }
            else
            { P = null; }
            if (TitleTabSheet.TabVisible)
            { T = new WPProVar.TCyveviaTitle(); }
            else
            { T = null; }
            // The header and footer graphic logos share one tab, so either both records exist or
            // neither does.
            if (GraphicLogoTabSheet.TabVisible)
            {
                GraphHead = new WPProVar.TCyveviaGraphicLogoHeader();
                GraphFoot = new WPProVar.TCyveviaGraphicLogoFooter();
            }
            else
            {
                GraphHead = null;
                GraphFoot = null;
            }
            // The finally block frees every record built here even if UpdateRecFromDlg or a
            // WriteDefault call throws. The five fields used by FormShow and FormClose are not
            // touched by saving.
            try
            {
                UpdateRecFromDlg(L,
                                 P,
                                 T,
                                 GraphHead,
                                 GraphFoot);
                if (L != null)
                {
                    L.WriteDefault();
                }
                if (P != null)
                {
                    P.WriteDefault();
                }
                if (T != null)
                {
                    T.WriteDefault();
                }
                if (GraphHead != null)
                {
                    GraphHead.WriteDefault();
                }
                if (GraphFoot != null)
                {
                    GraphFoot.WriteDefault();
                }
            }
            finally
            {
                if (L != null) L.Free();
                if (P != null) P.Free();
                if (T != null) T.Free();
                if (GraphHead != null) GraphHead.Free();
                if (GraphFoot != null) GraphFoot.Free();
            }
        } // btnSaveClick

      /// <summary>
        ///   <para>procedure BtnHelpClick(Sender: TObject);</para>
        /// </summary>
        public void BtnHelpClick(object Sender)
        {
            // Page indexes 0 to 3 select the page number, text logo, title and graphic logo
            // topics. Any other index shows no help.
            switch (PageControl.ActivePageIndex)
            {
                case 0:
                    HelpSystemUnit.THelpSystem.ShowHelp("WP_OptionsPagenumber");
                    break;
                case 1:
                    HelpSystemUnit.THelpSystem.ShowHelp("WP_OptionsTextLogo");
                    break;
                case 2:
                    HelpSystemUnit.THelpSystem.ShowHelp("WP_OptionsTitle");
                    break;
                case 3:
                    HelpSystemUnit.THelpSystem.ShowHelp("WP_OptionsGraphicLogo");
                    break;
            }
        }

        /// <summary>
        ///   <para>procedure ChkUseTextLogoClick(Sender: TObject);</para>
        /// </summary>
        public void ChkUseTextLogoClick(object Sender)
        {
            // Checking the Use box enables and checks both placement boxes, and unchecking
            // disables and clears them. Any earlier choice, such as first page only, is reset on
            // each toggle.
            ChkTextLogoOnFirstPage.Enabled = ChkUseTextLogo.Checked;
            ChkTextLogoOnRestOfPages.Enabled = ChkUseTextLogo.Checked;
            ChkTextLogoOnFirstPage.Checked = ChkUseTextLogo.Checked;
            ChkTextLogoOnRestOfPages.Checked = ChkUseTextLogo.Checked;
        } // ChkUseTextLogoClick

      /// <summary>
        ///   <para>procedure FormClose(Sender: TObject; var Action: TCloseAction);</para>
        /// </summary>
        public void FormClose(object Sender,
                              ref TCloseAction Action)
        {
            // Only an OK close copies the controls back into the records. Cancel or any other
            // modal result leaves the caller's records as they were.
            if (ModalResult == Borland.Vcl.Units.Controls.mrOk)
            {
                UpdateRecFromDlg(_TextLogo,
                                 _PageNo,
                                 _Title,
                                 _GraphHead,
                                 _GraphFoot);
            }
        } // FormClose

      /// <summary>
        ///   <para>procedure UseGLogoHeadCheckBoxClick(Sender: TObject);</para>
        /// </summary>
        public void UseGLogoHeadCheckBoxClick(object Sender)
        {
            // This is the same coupling as ChkUseTextLogoClick, applied to the header graphic logo
            // boxes.
            GLogoHeadFirstPageCheckBox.Enabled = UseGLogoHeadCheckBox.Checked;
            GLogoHeadOnRestOfPagesCheckBox.Enabled = UseGLogoHeadCheckBox.Checked;
            GLogoHeadFirstPageCheckBox.Checked = UseGLogoHeadCheckBox.Checked;
            GLogoHeadOnRestOfPagesCheckBox.Checked = UseGLogoHeadCheckBox.Checked;
        } // UseGLogoHeadCheckBoxClick

      /// <summary>
        ///   <para>procedure UseGLogoFootCheckBoxClick(Sender: TObject);</para>
        /// </summary>
        public void UseGLogoFootCheckBoxClick(object Sender)
        {
            // This is the same coupling, applied to the footer graphic logo boxes.
            GLogoFootFirstpageCheckBox.Enabled = UseGLogoFootCheckBox.Checked;
            GLogoFootOnRestOfPagesCheckBox.Enabled = UseGLogoFootCheckBox.Checked;
            GLogoFootFirstpageCheckBox.Checked = UseGLogoFootCheckBox.Checked;
            GLogoFootOnRestOfPagesCheckBox.Checked = UseGLogoFootCheckBox.Checked;
        } // UseGLogoFootCheckBoxClick

      /// <summary>
        ///   <para>procedure chkUseTitelClick(Sender: TObject);</para>
        /// </summary>
        public void chkUseTitelClick(object Sender)
        {
            // This is the same coupling, applied to the title placement boxes.
            chkTitleOnFirstPage.Enabled = chkUseTitel.Checked;
            ChkTitelOnRestOfPages.Enabled = chkUseTitel.Checked;
            chkTitleOnFirstPage.Checked = chkUseTitel.Checked;
            ChkTitelOnRestOfPages.Checked = chkUseTitel.Checked;
        }
        #endregion  // Methods

        #region Constructors

        public TWpTextLogoDlg(Component AOwner) : base(AOwner)
        {
        }

        /// <summary>
        /// Exposed under the name CreateNew. Dummy and aCreateMode are passed straight to the TForm
        /// base constructor.
        /// </summary>
        [TIdentifier("CreateNew")]
        public TWpTextLogoDlg(Component AOwner,
                              int Dummy = 0,
                              TCreateMode aCreateMode = 0) : base(AOwner,
                                                                  Dummy,
                                                                  aCreateMode)
        {
        }
        #endregion
    }
}
