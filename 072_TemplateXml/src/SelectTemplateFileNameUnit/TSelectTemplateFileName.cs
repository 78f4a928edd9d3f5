/*
 * Runs a modal dialog that asks for a name to save a template under, checks the name against
 * existing templates, and returns the metadata and file name to use. Execute creates the form,
 * calls Init to store the options, metadata and helper and to lay out the controls, then calls
 * Select, and frees the form in a finally block. Select shows the dialog until the helper accepts
 * the entered name or the user cancels. FUtils is built in Init, used in Select and freed in
 * Destroy, so Init must run before Select.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Windows.Forms.VisualStyles;

using Borland.Delphi;
using Borland.Delphi.Units;

using Borland.Vcl;
using Borland.Vcl.Units;

using TemplateStrings = TemplateManagementStrings.Units.TemplateManagementStrings;
using DelphiSystem = Borland.Delphi.Units.System;
using TTemplateMetadata = TemplateMetadataUnit.TTemplateMetadata;

namespace SelectTemplateFileNameUnit
{
    [TUnitNameAttribute("SelectTemplateFileNameUnit")]
    public class TSelectTemplateFileName : TForm
    {
        public TLabel Label1;
        public TEdit FileNameEdit;
        public TPanel DescriptionPanel;
        public TLabel Label2;
        public TMemo DescriptionMemo;
        public TButton OkButton;
        public TButton CancelButton;
        public TButton HelpButton;

        /// <summary>
        /// Holds the templates found in the output and search paths; it is created in Init and
        /// freed in Destroy.
        /// </summary>
        internal SelectTemplateFileUtilsUnit.TSelectTemplateFileUtils FUtils;
        /// <summary>
        /// Template being saved; its Description fills the name box when no file name is given, and
        /// it is copied to make new metadata.
        /// </summary>
        internal TTemplateMetadata FCurrentMetaData;
        internal TSelectTemplateFileName.TOptions FOptions;
        internal string FHelpTopicId;
        public void HelpButtonClick(object Sender)
        {
            if (!string.IsNullOrEmpty(FHelpTopicId))
            {
                HelpSystemUnit.THelpSystem.ShowHelp(FHelpTopicId);
            }
        }

        /// <summary>
        /// F1 with no modifier keys does the same as the Help button, so help is only shown when a
        /// topic id was supplied.
        /// </summary>
        public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
        {
            if ((Key == 112) && (Shift == default(TShiftState)))
            { // F1
                HelpButtonClick(Sender);
            }
        }

        internal void Init(string OutputPath, string SearchPath, string TemplateExtension, string TemplateType, TTemplateMetadata aCurrentMetaData, TSelectTemplateFileName.TOptions aOptions, string aHelpTopicId)
        {
            FUtils = new SelectTemplateFileUtilsUnit.TSelectTemplateFileUtils(OutputPath, SearchPath, TemplateExtension, TemplateType, aCurrentMetaData.Kind);
            FHelpTopicId = aHelpTopicId;
            FCurrentMetaData = aCurrentMetaData;
            FOptions = aOptions;
            // Without the long-description flag the panel is hidden and the form shrinks by the
            // panel's height, and only then does OK become the default button.
            if ((FOptions & TSelectTemplateFileName.TOptions.oShowLongDescription) == 0)
            {
                DescriptionPanel.Visible = false;
                Height = Height - DescriptionPanel.Height;
                OkButton.Default = true;
            }
            // With no help topic each button moves one slot right: OK takes Cancel's place and
            // Cancel takes Help's, so no gap is left where Help was.
            if (string.IsNullOrEmpty(FHelpTopicId))
            {
                OkButton.Left = CancelButton.Left;
                CancelButton.Left = HelpButton.Left;
                HelpButton.Visible = false;
            }
        }

        internal bool Select(out TTemplateMetadata MetaData, ref string TemplateFileName)
        {
            bool Result = false;
            bool TempBool = false;
            TempBool = false;
            MetaData = null;
            if (string.IsNullOrEmpty(TemplateFileName))
            {
                FileNameEdit.Text = FCurrentMetaData.Description;
            }
            else
            {
                FileNameEdit.Text = TemplateFileName;
            }
            // The loop runs until the helper accepts the name; a rejected name or a failed file
            // name shows the dialog again with the text as typed, and Cancel leaves with TempBool
            // still false.
            do
            {
                Caption = DelphiSystem.LoadResString(typeof(TemplateStrings), "TemplateManagementStrings:SaveTemplateDlgCaption");
                Label1.Caption = DelphiSystem.LoadResString(typeof(TemplateStrings), "TemplateManagementStrings:SaveTemplateDlgPrompt");
                if ((ShowModal() == Controls.mrOk))
                {
                    // Returns true with MetaData null when no template has this name, and true
                    // with a copy when the user agreed to overwrite one; either way
                    // TemplateFileName is then set.
                    TempBool = FUtils.CheckExistingTemplates((FOptions & TSelectTemplateFileName.TOptions.oOverWriteSystemTemplate) != 0, out MetaData, FileNameEdit.Text);
                    if (TempBool == true)
                    {
                        if (MetaData == null)
                        {
                            // An empty or invalid name makes this false, so the dialog is shown
                            // again.
                            TempBool = FUtils.BuildFileName(out TemplateFileName, FileNameEdit.Text);
                        }
                        else
                        {
                            TemplateFileName = MetaData.Filename;
                        }
                    }
                }
                else
                {
                    break;
                }
            }
            while (!(TempBool == true));
            // On Cancel, Result stays false and MetaData stays null, because
            // CheckExistingTemplates only sets it when returning true.
            if (TempBool == true)
            {
                Result = true;
                // Null here means a brand-new template, so the metadata is built from the current
                // one with the typed name as both Name and Description.
                if (MetaData == null)
                {
                    MetaData = FCurrentMetaData.CreateCopy();
                    // A copy of a system template records the system template's name as
                    // BasedOnName.
                    if (FCurrentMetaData.State == TemplateXml.TTemplateState.tsSystem)
                    {
                        MetaData.BasedOnName = FCurrentMetaData.Name;
                    }
                    MetaData.Name = FileNameEdit.Text;
                    MetaData.Description = FileNameEdit.Text;
                    MetaData.LongDescription = DescriptionMemo.Text;
                }
                // Both new and overwritten metadata get a fresh creation time and become user
                // templates.
                MetaData.CreationDate = SysUtils.Now();
                MetaData.State = TemplateXml.TTemplateState.tsUser;
            }
            return Result;
        }

        public override void Destroy()
        {
            // The flag makes repeated calls free FUtils only once.
            if (Disposed_ == false)
            {
                FUtils.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public enum TOption : byte
        {
            oOverWriteSystemTemplate,
            oShowLongDescription
        }
        /// <summary>
        /// Flag set with one bit per TOption: oOverWriteSystemTemplate is 1 &lt;&lt; 0 = 1 and
        /// oShowLongDescription is 1 &lt;&lt; 1 = 2, so both together are 3.
        /// </summary>
        [Serializable]
        [System.Flags]
        [TSetElementType(typeof(TSelectTemplateFileName.TOption))]
        public enum TOptions : byte
        {
            oOverWriteSystemTemplate = 1 << ((byte)TSelectTemplateFileName.TOption.oOverWriteSystemTemplate), // (0)
            oShowLongDescription = 1 << ((byte)TSelectTemplateFileName.TOption.oShowLongDescription) // (1)
        }


        public static bool Execute(string OutputPath, string SearchPath, string TemplateExtension, string TemplateType, TemplateMetadataUnit.TTemplateMetadata aCurrentMetaData, TSelectTemplateFileName.TOptions aOptions, out TTemplateMetadata MetaData, ref string TemplateFileName, string aHelpTopicId = "")
        {
            // The form has no owner, so the finally block is what frees it even when Init or
            // Select throws.
            TSelectTemplateFileName TheForm = new TSelectTemplateFileName(null);
            try
            {
                TheForm.Init(OutputPath, SearchPath, TemplateExtension, TemplateType, aCurrentMetaData, aOptions, aHelpTopicId);
                return TheForm.Select(out MetaData, ref TemplateFileName);
            }
            finally
            {
                TheForm.Free();
            }
        }

        /// <summary>
        /// Runs the unit's class constructor before this type is first used.
        /// </summary>
        static TSelectTemplateFileName()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::SelectTemplateFileNameUnit.Units.SelectTemplateFileNameUnit).TypeHandle);
        }

        public TSelectTemplateFileName(Component AOwner) : base(AOwner)
        {
        }

        [TIdentifier("CreateNew")] public TSelectTemplateFileName(Component AOwner, int Dummy = 0, TCustomForm.__n0be0df517a220723ab663310 CreateNew = default(TCustomForm.__n0be0df517a220723ab663310)) : base(AOwner, Dummy, CreateNew)
        {
        }
    }
}
