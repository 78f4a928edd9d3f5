/*
 * Dialog that edits a comma-separated list of excluded document kinds. ShowDlg passes the current
 * list and the available kinds to Init, which fills the list box and selects each kind already in
 * the list. After the modal run, GetData turns the selection back into comma text. Another modal
 * result can clear the list or leave it unchanged.
 */
namespace ExcludedDocumentKindsFormUnit
{
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;

public class TExcludedDocumentKindsForm : TForm
{
	public TListBox ListBox;
	public TButton OkButton;
	public TButton CancelButton;
	public TButton NoExcludedButton;

	/// <summary>
	/// Only kinds present in DocumentKinds can be selected. For example, ExcludedKinds "A,C" with
	/// kinds A and B selects A, and C is lost once GetData is used.
	/// </summary>
	internal void Init([System.Runtime.InteropServices.InAttribute()] string ExcludedKinds, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TStrings DocumentKinds)
	{
		this.ListBox.Items.Assign(DocumentKinds);
		var aStringList = new TStringList();
		aStringList.CommaText = ExcludedKinds;
		int count = DocumentKinds.Count;
		for (int i = 0; i < count; i++)
		{
			if (aStringList.IndexOf(DocumentKinds.get_Strings(i)) != -1)
			{
				this.ListBox.set_Selected(i, true);
			}
		}
		aStringList.Free();
	}

	/// <summary>
	/// Collects selected items in list-box order into a TStringList so that CommaText handles the
	/// separators and any quoting.
	/// </summary>
	internal string GetData()
	{
		var aStringList = new TStringList();
		int count = this.ListBox.Items.Count;
		for (int i = 0; i < count; i++)
		{
			if (this.ListBox.get_Selected(i))
			{
				aStringList.Add(this.ListBox.Items.get_Strings(i));
			}
		}
		string s = aStringList.CommaText;
		aStringList.Free();
		return s;
	}

	public static bool ShowDlg(ref string ExcludedKinds, [System.Runtime.InteropServices.InAttribute()] Borland.Vcl.TStrings DocumentKinds)
	{
		var exitForm = new TExcludedDocumentKindsForm(null);
		bool result;
		try
		{
			exitForm.Init(ExcludedKinds, DocumentKinds);
			result = true;
			// Result 1 stores the new selection and result 6 clears the list, both returning true;
			// any other result returns false and leaves ExcludedKinds untouched.
			switch(exitForm.ShowModal())
			{
				case 1:
					ExcludedKinds = exitForm.GetData();
					break;
				case 6:
					ExcludedKinds = "";
					break;
				default:
					result = false;
					break;
			}
		}
		finally
		{
			exitForm.Free();
		}
		return result;
	}

	public TExcludedDocumentKindsForm(System.ComponentModel.Component AOwner) : 
		base(AOwner)
	{
	}
}
}
