/*
 * Lets the user edit the rows of a list box one at a time. Clicking a row copies its text into the
 * edit box, and the change button writes the edit box text back over the selected row. F1 with no
 * modifier keys, or the help button, opens the dialog's help topic.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using HelpSystemUnit;
using Borland.Vcl.Design;

namespace ChTextUnit
{
	[TUnitName("ChTextUnit")]
	public class TGraphTextForm : Borland.Vcl.TForm
	{
    	public Borland.Vcl.TGroupBox GroupBox1;
    	public Borland.Vcl.TEdit ChangeEdit;

    	public Borland.Vcl.TButton ChangeRowButton;

    	public Borland.Vcl.TListBox RowsListBox;
    	

		public Borland.Vcl.TButton Button2;

		public Borland.Vcl.TButton Button3;

    	public Borland.Vcl.TButton HelpButton;
    	
	
		public void FormShow(System.Object Sender) {   
		// With an empty list ItemIndex stays at -1, so the click and change handlers do nothing
		// until a row exists.
		if (RowsListBox.Items.Count > 0) RowsListBox.ItemIndex = 0;
		}
		
		public void FormKeyDown(System.Object Sender, ref System.UInt16 Key, Borland.Vcl.TShiftState Shift) {   
		// 112 is the F1 virtual-key code, and Shift equal to 0 means no Shift, Ctrl or Alt is
		// held.
		if ((Key == 112) && (Shift == 0)) HelpButtonClick(Sender);   
		}
		
		public void RowsListBoxClick(System.Object Sender) {   
		if (RowsListBox.ItemIndex >= 0) ChangeEdit.Text = RowsListBox.Items.get_Strings(RowsListBox.ItemIndex);
		}
		
		public void ChangeRowButtonClick(System.Object Sender) {   
		// Replaces the row in place, so the row count and order stay the same.
		if (RowsListBox.ItemIndex >= 0) RowsListBox.Items.set_Strings(RowsListBox.ItemIndex, ChangeEdit.Text);
		}
		
		public void HelpButtonClick(System.Object Sender) {   
		THelpSystem.ShowHelp("GraphChangeText_DLG") ;   
		}
		
		/// <remarks>Calls inherited ctor.</remarks>
		public TGraphTextForm(System.ComponentModel.Component AOwner) : base(AOwner) {
		}
		
		[Identifier("CreateNew")]
		public TGraphTextForm(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] System.Int32 Dummy, [System.Runtime.InteropServices.In,System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 a) : base(AOwner, Dummy, a) {
		}
	
	static TGraphTextForm() {
	            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ChTextUnit.Units.ChTextUnit).TypeHandle);
	}
}
}
