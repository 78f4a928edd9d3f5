/*
 * Runs a modal dialog where the user names a document template to save and can record
 * change-history text. Execute creates the form, calls Init with the caller's paths, current
 * metadata, group and help topic, then calls Select and frees the form. Select reopens the dialog
 * until the name passes the template checks or the user closes it another way. It then returns
 * metadata for either the matching existing template or a copy of the current one. The metadata is
 * stamped as a user template with the current time. When a history group is given, the group
 * receives the change text and the caller receives the state of the reuse checkbox.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using System.Runtime.InteropServices;

namespace SaveDocumentTemplateFormUnit
{
	[Borland.Delphi.TUnitNameAttribute("SaveDocumentTemplateFormUnit")]
	public partial class TSaveDocumentTemplateForm : TForm
	{
		public TButton OkButton = default(TButton);
		public TButton HelpButton = default(TButton);
		public TButton CancelButton = default(TButton);
		public TEdit FileNameEdit = default(TEdit);
		public TLabel Label1 = default(TLabel);
		public TPanel HistoryPanel = default(TPanel);
		public TLabel Label3 = default(TLabel);
		public TEdit ChangeHeaderEdit = default(TEdit);
		public TLabel Label4 = default(TLabel);
		public TMemo ChangeDescriptionMemo = default(TMemo);
		public TLabel Label5 = default(TLabel);
		public TCheckBox UseLastChangeInfoCheckBox = default(TCheckBox);
		public TBevel Bevel1 = default(TBevel);
		public TPanel ExplainForDummiesPanel = default(TPanel);
		public TMemo InfoMemo = default(TMemo);
	internal SelectTemplateFileUtilsUnit.TSelectTemplateFileUtils FUtils = default(SelectTemplateFileUtilsUnit.TSelectTemplateFileUtils);
	internal TemplateMetadataUnit.TTemplateMetadata FCurrentMetaData = default(TemplateMetadataUnit.TTemplateMetadata);
		internal string FHelpTopicId;

		/// <summary>
		/// Ticking the box disables manual entry of the change header and description, because the
		/// last change info is reused instead.
		/// </summary>
		public void UseLastChangeInfoCheckBoxClick(System.Object Sender)
		{
			ChangeHeaderEdit.Enabled = !UseLastChangeInfoCheckBox.Checked;
			ChangeDescriptionMemo.Enabled = !UseLastChangeInfoCheckBox.Checked;
		}

		/// <summary>
		/// rhdsNo is reported when the checkbox is hidden; the other two values mirror its state.
		/// </summary>
		public enum TReuseHistoryDataState : byte
		{
			rhdsNo,
			rhdsChecked,
			rhdsUnchecked
		}

		/// <summary>
		/// Returns true only if the user confirmed a name that passed the checks; on cancel
		/// MetaData stays null and nothing else is written.
		/// </summary>
		internal bool Select(out TemplateMetadataUnit.TTemplateMetadata MetaData, ref string TemplateFileName, ref TReuseHistoryDataState aReuseHistoryData, DgdHistoryUnit.TDgdHistory.TGroup aGroup)
		{
			bool result = false;
			
			bool ok = false;
			MetaData = null;
			
			// An empty file name pre-fills the edit with the current template's description.
			if (string.IsNullOrEmpty(TemplateFileName))
				FileNameEdit.Text = FCurrentMetaData.Description;
			else
				FileNameEdit.Text = TemplateFileName;
			do
			{
				// 1 is the VCL mrOk result; any other result ends the loop with ok false.
				if (1 == ShowModal())
				{
					// A non-null MetaData means the name matches an existing template, whose file
					// name is reused; otherwise a new file name is built from the text. If either
					// step fails, the dialog is shown again.
					ok = FUtils.CheckExistingTemplates(false, out MetaData, FileNameEdit.Text);
					
					if (ok)
					{
						if (null == MetaData)
							ok = FUtils.BuildFileName(out TemplateFileName, FileNameEdit.Text, "");
						else
							TemplateFileName = MetaData.Filename;
						
					}
					
				}
				else
					break;
				
			}
			while (!(ok));
			if (ok)
			{
				result = true;
				if (null == MetaData)
				{
                    // A new template starts as a copy of the current metadata; when that source is
                    // a system template, BasedOnName records where it came from.
                    MetaData = FCurrentMetaData.CreateCopy();
                    if (FCurrentMetaData.State == TemplateXml.TTemplateState.tsSystem)
                        MetaData.BasedOnName = FCurrentMetaData.Name;
					
				    MetaData.Name = FileNameEdit.Text;
				    MetaData.Description = FileNameEdit.Text;
				}
				
			    // Applied to both new and overwritten templates.
			    MetaData.CreationDate = Borland.Vcl.Units.SysUtils.Now();
			    MetaData.State = TemplateXml.TTemplateState.tsUser;
				if (null != aGroup)
				{
					if (UseLastChangeInfoCheckBox.Visible)
					{
						if (UseLastChangeInfoCheckBox.Checked)
							aReuseHistoryData = TReuseHistoryDataState.rhdsChecked;
						else
							aReuseHistoryData = TReuseHistoryDataState.rhdsUnchecked;
						
					}
					else
						aReuseHistoryData = TReuseHistoryDataState.rhdsNo;
					
					// Runs also when the box is hidden but unchecked, so the typed header and
					// description are stored then too.
					if (!(UseLastChangeInfoCheckBox.Checked))
					{
						aGroup.DescriptionHeader = ChangeHeaderEdit.Text;
						aGroup.Description = ChangeDescriptionMemo.Text;
					}
					
				}
				
			}
			
			return result;
		}

		public override void Destroy()
		{
			// Guards against freeing FUtils twice.
			if (!Disposed_)
			{
				FUtils.Free();
				base.Destroy();
				Disposed_ = true;
			}
		}

		public static bool Execute([In] string OutputPath, [In] string SearchPath, [In] string TemplateExtension, [In] string TemplateType, [In] TemplateMetadataUnit.TTemplateMetadata aCurrentMetaData, out TemplateMetadataUnit.TTemplateMetadata MetaData, ref string TemplateFileName, DgdHistoryUnit.TDgdHistory.TGroup aGroup, ref TReuseHistoryDataState aReuseHistoryData, [In] string aHelpTopicId)
		{
			// No owner is given, so the finally block is what releases the form.
			var Dlg = new TSaveDocumentTemplateForm(null);
			try
			{
				Dlg.Init(OutputPath, SearchPath, TemplateExtension, TemplateType, aCurrentMetaData, aGroup, ref aReuseHistoryData, aHelpTopicId);
				return Dlg.Select(out MetaData, ref TemplateFileName, ref aReuseHistoryData, aGroup);
			}
			finally
			{
				Dlg.Free();
			}
		}

		public TSaveDocumentTemplateForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
	}
}
