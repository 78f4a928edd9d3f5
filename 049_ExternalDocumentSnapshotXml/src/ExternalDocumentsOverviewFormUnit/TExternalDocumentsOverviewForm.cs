/*
 * Shows a modal dialog around a TExternalDocumentViewFrame. ShowDlg creates the form, copies its
 * arguments into the frame's settings and into the form's registry name and help topic, passes the
 * manager to the frame's Init, then shows the form and frees it. While the form is open, it
 * restores and saves its size under a settings section built from FrameNameInReg, writes the
 * frame's settings when destroyed, and opens help from the button or from an unmodified F1.
 */
namespace ExternalDocumentsOverviewFormUnit
{
    using System.ComponentModel;
    using Borland.Delphi;
    using Borland.Vcl;
    using ExternalDocumentUnit;
    using ExternalDocumentViewDocumentsFrameUnit;
    using HelpSystemUnit;
    using CYVEVIASettingsUnit;

    [TUnitName("ExternalDocumentsOverviewFormUnit")]
    public class TExternalDocumentsOverviewForm : TForm
    {
        /// <summary>
        /// Windows virtual-key code for F1.
        /// </summary>
        private const ushort VK_F1 = 112;

        public TButton HelpButton;
        public TButton OKButton;
        public TBevel Bevel1;
        public TLabel LabelHeadlineLabel;
        public TExternalDocumentViewFrame ExternalDocumentViewFrame;
        /// <summary>
        /// Used as the suffix of the settings section "ExternalDocuments" plus this name, which
        /// holds the dialog size, and passed to the frame's WriteSettingsToRegistry; it must be set
        /// before the form is shown.
        /// </summary>
        internal string FFrameNameInReg;
        internal string FHelpTopicID;

        static TExternalDocumentsOverviewForm()
        {
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentsOverviewFormUnit.Units.ExternalDocumentsOverviewFormUnit).TypeHandle);
        }

        public TExternalDocumentsOverviewForm(Component AOwner) : base(AOwner)
        {
        }

        [Browsable(false)]
        public string FrameNameInReg
        {
            get { return FFrameNameInReg; }
            set { FFrameNameInReg = value; }
        }

        public void FormDestroy(object Sender)
        {
            ExternalDocumentViewFrame.GetSettings().WriteSettingsToRegistry(FrameNameInReg);
        }

        public void HelpButtonClick(object Sender)
        {
            THelpSystem.ShowHelp(FHelpTopicID);
        }

        /// <summary>
        /// Shift == 0 means no Shift, Ctrl, Alt or mouse-button state, so Ctrl+F1 or Shift+F1 does
        /// not open help.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            if (Key == VK_F1 && Shift == 0)
            {
                HelpButtonClick(Sender);
            }
        }

        /// <summary>
        /// With FrameNameInReg set to "Lab", the section is "ExternalDocumentsLab". The key
        /// "DlgVidth" must stay spelled as it is in FormClose, or the stored width is not found;
        /// Constraints.MinWidth and MinHeight are passed as the third argument.
        /// </summary>
        public void FormShow(object Sender)
        {
            TMEPSettings settings = TMEPSettings.GetInstance();
            Width = settings.ReadInteger("ExternalDocuments" + FrameNameInReg, "DlgVidth", Constraints.MinWidth, false);
            Height = settings.ReadInteger("ExternalDocuments" + FrameNameInReg, "DlgHeight", Constraints.MinHeight, false);
            // SetFocus is called only while the tree view is showing, because VCL raises an error
            // when asked to focus a control that is not visible.
            if (ExternalDocumentViewFrame.TreeView.Showing)
            {
                ExternalDocumentViewFrame.TreeView.SetFocus();
            }
        }

        public void FormClose(object Sender, ref TCloseAction Action)
        {
            TMEPSettings settings = TMEPSettings.GetInstance();
            // Writes to the same section and keys that FormShow reads, so the size from one
            // session is what the next session restores.
            settings.WriteInteger("ExternalDocuments" + FrameNameInReg, "DlgVidth", Width, false);
            settings.WriteInteger("ExternalDocuments" + FrameNameInReg, "DlgHeight", Height, false);
        }

        /// <summary>
        /// Frame settings and FrameNameInReg are filled in before Init and ShowModal, because
        /// FormShow reads FrameNameInReg. A null aVisibleGroups adds no groups, and the finally
        /// block frees the form even if Init or ShowModal throws.
        /// </summary>
        public static void ShowDlg(TExternalDocumentManager aExternalDocumentManager, string aGroupNameForNewDocuments, IXMLDocument aMetaDataForNewDocuments, string aFrameName, int aLevelsInTree, TStringList aVisibleGroups, string aDefaultDirectory, string aHelpTopicID)
        {
            TExternalDocumentsOverviewForm form = new TExternalDocumentsOverviewForm(null);
            try
            {
                form.ExternalDocumentViewFrame.GetSettings().LevelsInTree = aLevelsInTree;
                if (aVisibleGroups != null)
                {
                    for (int i = 0; i < aVisibleGroups.Count; i++)
                    {
                        form.ExternalDocumentViewFrame.GetSettings().VisibleGroups.Add(aVisibleGroups[i]);
                    }
                }
                form.ExternalDocumentViewFrame.GetSettings().DefaultDirectory = aDefaultDirectory;
                form.ExternalDocumentViewFrame.GetSettings().GroupNameForNewDocuments = aGroupNameForNewDocuments;
                form.ExternalDocumentViewFrame.GetSettings().MetaDataForNewDocuments = aMetaDataForNewDocuments;
                form.FrameNameInReg = aFrameName;
                form.FHelpTopicID = aHelpTopicID;
                form.ExternalDocumentViewFrame.Init(aExternalDocumentManager);
                form.ShowModal();
            }
            finally
            {
                form.Free();
            }
        }
    }
}
