/*
 * Lets the user pick one external document of the active storage unit and enter a description for
 * the reference to it. ShowDlg creates the form, prefills the description and shows it modally.
 * Only on OK does it hand back the chosen document's unique id and the final description, and it
 * frees the form either way. FormShow fills the list sorted by original file name, with each entry
 * carrying its document object. Clicking an entry finds that document's position in the manager to
 * look up the unique id. OK is enabled only while an entry is selected and the trimmed description
 * is not empty.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using AuditAppUnit;
using Borland.Vcl.Design;
using AuditAppUnit.Units;
using static AuditAppUnit.Units.AuditAppUnit;
using HelpSystemUnit;
using AttachedFileExtenderUnit;
using ExternalDocumentUnit;

namespace ExternalDocRefFormUnit
{
	[TUnitName("ExternalDocRefFormUnit")]
	public class TExternalDocumentReferenceForm : Borland.Vcl.TForm
	{
	public Borland.Vcl.TButton OkButton;
    	
 	public Borland.Vcl.TButton CancelButton;

 	public Borland.Vcl.TButton HelpButton;

	///<summary> The UI editor's UNIQUE ID </summary>
	internal System.String FUniqueId;
	public Borland.Vcl.TListBox ExtDocListBox;
	
	public Borland.Vcl.TEdit DescriptionEdit;
	
	public Borland.Vcl.TLabel Label1;
	
	public Borland.Vcl.TLabel Label2;
	
	public Borland.Vcl.TBevel Bevel1;
	
	public void DescriptionEditChange(System.Object Sender) {
    	SetButtonStatus();
		}
		
		public void ExtDocListBoxClick(System.Object Sender) {   
		int i;
		int item;
		TExternalDocument TheDoc;
		SetButtonStatus();
		
		if (ExtDocListBox.ItemIndex >= 0)
		{
		// unfortunately, need to do a slow search to find the unique id
		item = 0;
		for (i = 0; i <= (AuditApp.ActiveStorageUnit.ExternalDocumentManager.Count - 1); i++)
		{
		TheDoc = AuditApp.ActiveStorageUnit.ExternalDocumentManager[i];
		// Compares by reference against the object stored with the list entry, because the list is
		// sorted and its positions differ from the manager's.
		if (TheDoc == (TExternalDocument)(ExtDocListBox.Items.get_Objects(ExtDocListBox.ItemIndex)))
		{
		item = i;
		break;
		}
		}
		
		// now we can get the unique ID
		this.FUniqueId = TAttachedFile.GetExternalDocumentUniqueId(AuditApp.ActiveStorageUnit, item);
		
		// Uses the file name as the description only when none was typed or prefilled, so an
		// existing description is kept.
		if (string.IsNullOrEmpty(DescriptionEdit.Text)) DescriptionEdit.Text = ExtDocListBox.Items.get_Strings(ExtDocListBox.ItemIndex);
		}
		}
		
		public void FormShow(System.Object Sender) {   
		int i;
		
		TStringList SortedDocList;
		TExternalDocument TheDoc;
		
		SortedDocList = new TStringList();
		
		// put the list in a sorted stringlist
		for (i = 0; i <= (AuditApp.ActiveStorageUnit.ExternalDocumentManager.Count - 1); i++)
		{
		TheDoc = AuditApp.ActiveStorageUnit.ExternalDocumentManager[i];
		// Keeps the document object with its name so the entry can still be matched to its
		// document after sorting.
		SortedDocList.AddObject(TheDoc.OriginalFilename, TheDoc);
		}
		SortedDocList.Sort();
		
		// copy the stringlist to the listbox
		for (i = 0; i <= (AuditApp.ActiveStorageUnit.ExternalDocumentManager.Count - 1); i++)
		{
		ExtDocListBox.Items.AddObject(SortedDocList.get_Strings(i), SortedDocList.get_Objects(i));
		}

	}
	
	public void HelpButtonClick(System.Object Sender) {   
	THelpSystem.ShowHelp("SelectFileToReference_DLG") ;   
	}
	
	public void FormKeyDown(System.Object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift) {   
		if ((Key == 112) && (Shift == 0)) HelpButtonClick(Sender);   
		}

	               ///  Sets the ok button status according to what has been choosen
		internal void SetButtonStatus() {
        	// For example, a description of only spaces trims to empty and leaves OK disabled even
        	// with an entry selected.
        	OkButton.Enabled = ((ExtDocListBox.ItemIndex >= 0) && string.IsNullOrEmpty(SysUtils.Trim(DescriptionEdit.Text))==false ) ? true : false;
		}
		
		/// <summary> The editor's UNIQUE ID </summary>
		[Browsable(false)]
		public System.String UniqueId {
			get { return FUniqueId; }
		}
		
		public static System.Boolean ShowDlg(ref System.String UniqueId, ref System.String Description) {
		System.Boolean result = default(System.Boolean);
		TExternalDocumentReferenceForm form;
		
		form = new TExternalDocumentReferenceForm(null);
		try {
		      form.DescriptionEdit.Text = Description;
		      result= form.ShowModal() == Borland.Vcl.Units.Controls.mrOk;
		      // On cancel both ref parameters keep the values the caller passed in.
		      if (result) {
        	        UniqueId = form.UniqueId;
        	        Description = form.DescriptionEdit.Text;
		      }
		} finally {
		         // Freed in finally so the form is released even when ShowModal raises.
		         form.Free();
		}

		return result;

		}
	
	static TExternalDocumentReferenceForm() {
	            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ExternalDocRefFormUnit.Units.ExternalDocRefFormUnit).TypeHandle);
	}
	
	/// <remarks>Calls inherited ctor.</remarks>
		public TExternalDocumentReferenceForm(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
		
		[Identifier("CreateNew")]
		public TExternalDocumentReferenceForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) {
		}
	}
}
