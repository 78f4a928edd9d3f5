/*
 * A dialog that reads one line of input, from InputEdit when _HistId is 0 and from InputComboBox
 * otherwise. When it closes with OK and a validation callback is set, the callback gets the text
 * and decides whether the form may close. F1 pressed with no modifier, or the Help button, shows
 * help for HelpKeyStr when that key is set.
 */
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using HelpSystemUnit;
using UiInput;
using _UiVar.Units;

namespace UiInput
{
	[TUnitName("UiInput")]
	public class TInputDlg : Borland.Vcl.TForm
	{
	 public TButton OKButton;
	 public TButton CancelButton;
	 public TButton HelpButton;
	 public TLabel InputLabel;
	 public TComboBox InputComboBox;
	 public TEdit InputEdit;

	 internal String HelpKeyStr;
	 internal TValidFunc _Eval_CallBack;
	 internal Byte _HistId;

	 public void HelpButtonClick(System.Object Sender)

	 {
	  if (!String.IsNullOrEmpty(HelpKeyStr))
	   THelpSystem.ShowHelp(HelpKeyStr);
	 }
	public void FormCloseQuery(System.Object Sender, ref Boolean CanClose)

	 {
	  // Only an OK close is checked; any other modal result closes without calling the callback.
	  if (_Eval_CallBack != null && base.ModalResult == Borland.Vcl.TModalResult.mrOk)
	  {
	   String C;
	   if (_HistId == 0)
	    C=InputEdit.Text;
	   else
	    C=InputComboBox.Text;
	   // A false result from the callback keeps the form open; the text is written back to the
	   // same control afterwards.
	   CanClose=_Eval_CallBack(C);
	   if (_HistId == 0)
	    InputEdit.Text=C;
	   else
	    InputComboBox.Text=C;
	  }
	 }

	public void FormKeyDown([In] System.Object Sender, ref UInt16 Key, Borland.Vcl.TShiftState Shift)

	 {
	  // 112 is the Windows virtual-key code for F1, and a Shift of 0 means no Shift, Ctrl or Alt
	  // is held.
	  if (Key == 112 && Shift == 0)
	   HelpButtonClick(Sender);
	 }
	public TInputDlg(System.ComponentModel.Component AOwner) : base(AOwner) { }

	 [TIdentifierAttribute("CreateNew")]
	 public TInputDlg(System.ComponentModel.Component AOwner,
	  [DefaultParameterValue(0)] int Dummy,
	  [In] [DefaultParameterValue((Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310)0)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 b) :
	 base(AOwner,Dummy,b) { }
	}//End of TInputDlg.
}//End of UiInput.
