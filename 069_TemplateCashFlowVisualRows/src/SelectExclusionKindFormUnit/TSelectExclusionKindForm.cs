/*
 * Lets the user pick one exclusion kind from a name=value list, showing the values and returning
 * the chosen entry's name, or an empty string on cancel or when nothing is selected.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
namespace SelectExclusionKindFormUnit
{
	[TUnitName("SelectExclusionKindFormUnit")]
	public class TSelectExclusionKindForm : TForm
	{
		public TListBox ListBox;
		public TButton OkButton;
		public TButton CancelButton;
		/// <summary>
		/// Setting the modal result closes the dialog as if OK were pressed.
		/// </summary>
		public void ListBoxDblClick(object Sender)
			{
				ModalResult = TModalResult.mrOk;
			}
		
		internal void Init(TStrings Kinds)
			{
				ListBox.Items.Clear();
				for (int I = 0; I <= Kinds.Count - 1; I++)
					ListBox.Items.Add(Kinds.get_ValueFromIndex(I));
			}
		
		/// <summary>
		/// List box positions match Kinds positions because Init clears the box and adds items in
		/// order, so the selected index picks the name directly.
		/// </summary>
		internal string GetData(TStrings Kinds)
			{
				string result;
				if (ListBox.ItemIndex >= 0)
					result = Kinds.get_Names(ListBox.ItemIndex);
				else
					result = "";
				return result;
			}
		
		public static string Execute(TStrings Kinds)
			{
				string result;
				TSelectExclusionKindForm SelectExclusionKindForm = new TSelectExclusionKindForm(null);
				try
				{
					SelectExclusionKindForm.Init(Kinds);
					if (SelectExclusionKindForm.ShowModal() == (int)TModalResult.mrOk)
						result = SelectExclusionKindForm.GetData(Kinds);
					else
						result = "";
				}
				finally
				{
					SelectExclusionKindForm.Free();
				}
				return result;
			}
		
		public TSelectExclusionKindForm(Component AOwner) : base(AOwner) {}
	}
}
