/*
 * Shows a modal checklist for choosing which columns are visible. ShowDlg creates the form, Init
 * lists each column checked by its Visible flag, and on OK UpdateColumns writes the check states
 * back. On cancel the columns are left untouched, and the form is freed in every case.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using AccountsListFrameUnit;
using HelpSystemUnit;

namespace SelColsToShowFormUnit
{
	[TUnitName("SelColsToShowFormUnit")]
	public class TSelColsToShowForm : Borland.Vcl.TForm
	{
		
		public Borland.Vcl.TCheckListBox CheckListBox;
		
		public Borland.Vcl.TButton OKButton;
		
		public Borland.Vcl.TButton CancelButton;
		
		public Borland.Vcl.TButton HelpButton;
		
		
		internal TALFColumns FColumns;

		
		public void HelpButtonClick(object Sender)
		{
			THelpSystem.ShowHelp("SelColsToShow_DLG");
		}
		
		public void FormKeyDown(object Sender, ref ushort Key, TShiftState Shift)
		{
			// 112 = F1 without modifier keys
			if ((Key == 112) && (Shift == 0))
			{
				HelpButtonClick(Sender);
			}
		}
		
		internal void Init(TALFColumns Columns)
		{
			FColumns = Columns;
			if (FColumns != null)
			{
				for (int I = 0; I <= (FColumns.Count - 1); I++)
				{
					CheckListBox.Items.Add(FColumns[I].Caption);
					// Columns marked AlwaysNeeded are shown disabled, so their check state cannot
					// be changed.
					CheckListBox.set_Checked(CheckListBox.Items.Count - 1, FColumns[I].Visible);
					CheckListBox.set_ItemEnabled(CheckListBox.Items.Count - 1, !FColumns[I].AlwaysNeeded);
				}
			}
		}
		
		internal void UpdateColumns()
		{
			for (int I = 0; I <= (CheckListBox.Items.Count - 1); I++)
			{
				FColumns[I].Visible = CheckListBox.get_Checked(I);
			}
		}
		
		public static bool ShowDlg(TALFColumns Columns)
		{
			// ShowModal returns 1 when the dialog is closed with OK, so only then are the columns
			// updated and true returned.
			const int mrOK = 1;
			bool Result;
			TSelColsToShowForm Dlg = new TSelColsToShowForm(null);
			try
			{
				Dlg.Init(Columns);
				Result = Dlg.ShowModal() == mrOK;
				if (Result)
				{
					Dlg.UpdateColumns();
				}
			}
			finally
			{
				Dlg.Free();
			}
			return Result;
		}
		
		static TSelColsToShowForm()
		{
			// Assure that the unit "SelColsToShowFormUnit" is initialized
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(SelColsToShowFormUnit.Units.SelColsToShowFormUnit).TypeHandle);
		}

		public TSelColsToShowForm(System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[TIdentifier("CreateNew")]
		public TSelColsToShowForm(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [In, DefaultParameterValue(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.coDefault)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 Option) : base(AOwner, Dummy, Option)
		{
		}
	}
}
