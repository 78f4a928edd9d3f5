/*
 * Lets the user rename a form across every address in a TDGDStream. Execute builds the dialog and
 * calls Init, which walks the stream's addresses with FindOldFormName and puts the first form name
 * found into OldEdit. If the dialog closes with mrOk, the stream is walked again with
 * SetNewFormName, which rewrites each address whose form name matches OldEdit to NewEdit's text.
 * FOldFormName is the state carried between the walk and the edit box, so Init must run before the
 * dialog is shown.
 */
namespace ChangeFormAddressesFormUnit
{
using System.ComponentModel;
using System.Runtime.InteropServices;

using Borland.Vcl;
using Borland.Vcl.Units;

using DGDStreamUnit;
using IxreVo;
using NjXMLAddressManagerUnit;

public class TChangeFormAddressesForm : TForm
{
	public TButton ChangeButton;
	public TButton CancelButton;
	public TEdit OldEdit;
	public TEdit NewEdit;
	public TActionList ActionList1;
	public TAction ChangeAction;
	public TLabel OldLabel;
	public TLabel NewLabel;
	public TShape Shape1;
	public TLabel Label1;

	/// <summary>
	/// Form name captured during Init; once it is non-empty, FindOldFormName leaves it alone, so
	/// the first address that yields a name wins.
	/// </summary>
	internal string FOldFormName;

	/// <summary>
	/// Keeps the Change action disabled until both the old and the new name are filled in, so an
	/// empty name can never be searched for or written.
	/// </summary>
	public void ChangeActionUpdate(object Sender)
	{
		Borland.Vcl.TAction action = this.ChangeAction;
		bool enabled;
		if (string.IsNullOrEmpty(this.NewEdit.Text) || string.IsNullOrEmpty(this.OldEdit.Text))
		{
			enabled = false;
		}
		else
		{
			enabled = true;
		}
		action.Enabled = enabled;
	}

	/// <summary>
	/// Callback for IterateAddresses. Kinds ordered before akCA hold the name in Form, akCA holds
	/// it in a CaAddress property under the default property id, and any later kind contributes
	/// nothing.
	/// </summary>
	internal void FindOldFormName([System.Runtime.InteropServices.InAttribute()] TXMLAddress Address)
	{
		if (string.IsNullOrEmpty(this.FOldFormName))
		{
			TXMLAddressKind kind = Address.Kind;
			if (kind < TXMLAddressKind.akCA)
			{
				this.FOldFormName = Address.Form;
			}
			else
			{
				if (Address.Kind == TXMLAddressKind.akCA)
				{
					Address.CaAddress.GetPropertyValue(default(TPropertyId), out this.FOldFormName);
				}
			}
		}
	}

	/// <summary>
	/// Callback for IterateAddresses that renames one address. The comparison uses AnsiSameText, so
	/// it ignores case: an old name "Main" also matches an address stored as "MAIN". For akCA, the
	/// property is rewritten only when it can be read and it matches.
	/// </summary>
	internal void SetNewFormName([System.Runtime.InteropServices.InAttribute()] TXMLAddress Address)
	{
		string s;
		s = default(string);
		TXMLAddressKind kind = Address.Kind;
		if (kind < TXMLAddressKind.akCA)
		{
			if (Borland.Vcl.Units.SysUtils.AnsiSameText(Address.Form, this.OldEdit.Text))
			{
				Address.Form = this.NewEdit.Text;
			}
		}
		else
		{
			if ((Address.Kind == TXMLAddressKind.akCA) && Address.CaAddress.GetPropertyValue(default(TPropertyId), out s) && Borland.Vcl.Units.SysUtils.AnsiSameText(s, this.OldEdit.Text))
			{
				Address.CaAddress.SetPropertyValue(default(TPropertyId), this.NewEdit.Text);
			}
		}
	}

	internal void Init(TDGDStream DgdStream)
	{
		DgdStream.IterateAddresses(this.FindOldFormName);
		this.OldEdit.Text = this.FOldFormName;
	}

	/// <summary>
	/// The form has no owner and is freed in finally, even if Init or ShowModal throws; the stream
	/// is changed only when the result is mrOk.
	/// </summary>
	public static void Execute(TDGDStream DgdStream)
	{
		var form = new TChangeFormAddressesForm(null);
		try
		{
			form.Init(DgdStream);
			if (form.ShowModal() == Borland.Vcl.Units.Controls.mrOk)
			{
				DgdStream.IterateAddresses(form.SetNewFormName);
			}
		}
		finally
		{
			form.Free();
		}
	}

	public TChangeFormAddressesForm(System.ComponentModel.Component AOwner) : 
		base(AOwner)
	{
	}
}
}
