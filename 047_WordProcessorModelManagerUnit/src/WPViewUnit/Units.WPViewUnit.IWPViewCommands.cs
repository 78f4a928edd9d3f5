/*
 * Declares the COM-visible command interface a word processor view exposes: editing, clipboard,
 * formatting toggles, dialogs, printing, three document export members and four boolean
 * properties. Callers reach the implementing object through GetInstance, which returns it untyped
 * as object.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using WordProcessorModelUnit;
using WordProcessorTypes;
using Borland.Vcl;
using WPProVar;

namespace WPViewUnit {
    #region Public Interfaces
    
    /// <summary>
    /// The fixed Guid is the interface's COM identity, so changing it breaks any client bound to
    /// the old value.
    /// </summary>
    [Guid("CB26602D-20D6-4CC3-BB8D-E40679E718C0")]
    [TUnitName("WPViewUnit")]
    public interface IWPViewCommands
    {
        #region Methods
        void Cut();
        void Copy();
        void Paste();
        void Delete();
        void Insert();
        bool CanUndo();
        void Undo();
        void New();
        void OpenFile();
        void SaveFile();
        void OpenGraphic();
        void ToggleBold();
        void ToggleItalic();
        void ToggleUnderlined();
        void ToggleStrikeOut();
        void Find();
        void Replace();
        void FindNext();
        void Repaginate();
        void GotoPage();
        void ShowFontSettings();
        void ShowParagraphSettings();
        void ShowTabSettings();
        void ToggleHardPageBreak();
        void SelectAll();
        void ShowPrinterMarginSettings();
        void ShowDocumentInfo();
        /// <summary>
        /// The callback receives a settings object and returns an int, as declared by
        /// TSelectFieldCallback in WordProcessorTypes.
        /// </summary>
        void InsertField(TSelectFieldCallback SelectFieldCallback);
        void ToggleHeaderFooter();
        void ShowPageNoSettings();
        void ShowTextLogoSettings();
        void ShowTitleSettings();
        void InsertTextLogo();
        bool PrintDoc();
        void PrintDocDlg();
        void StartDocumentExport();
        /// <summary>
        /// Takes the model as object, so no compile-time check ties it to a particular model type.
        /// </summary>
        bool AddDocumentForExport(object aModel);
        bool EndDocumentExport([In] string FileName);
        void InsertText([In] string aText);
        void InsertPicture([In] string aLongName, [In] TBitmap Bitmap);
        void ReplaceOldDocumentTextLogoAndPageNo(WPProVar.TCyveviaTextLogo TextLogo, WPProVar.TCyveviaPageNo PageNo);
        #endregion Methods

        #region Properties

        /// <summary>
        /// Browsable(false) hides the property from design-time property browsers; the [param: In]
        /// on the setter marks its value as input-only for marshaling.
        /// </summary>
        [Browsable(false)]
        bool ShowControlCharacters
        {
            get;
            [param: In]
            set;
        }

        [Browsable(false)]
        bool ShowPreview
        {
            get;
            [param: In]
            set;
        }

        [Browsable(false)]
        bool ShowHeaderFooter
        {
            get;
            [param: In]
            set;
        }

        [Browsable(false)]
        bool ReadOnly
        {
            get;
            [param: In]
            set;
        }

        object GetInstance();
        #endregion Properties
    }
    #endregion Public Interfaces
}
