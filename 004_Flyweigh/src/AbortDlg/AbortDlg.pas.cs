/*
 * A confirmation form shown while a print job runs, which lets the user cancel it. Pressing Cancel
 * and closing the form both abort the printer's current job, so every way of closing the form
 * stops the print. The caption comes from a shared string resource when the form is created.
 * SetMessage puts a fixed printing prefix before the caller's text and redraws the label at once.
 */
using System.Windows.Forms;
using System.Runtime.InteropServices;

namespace AbortDlg
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Delphi.Runtime;
	using System.ComponentModel;
	using Borland.Vcl;
	using Borland.Vcl.Units;

	[TUnitName("AbortDlg")]
	public class TPrinterAbortDialog : TForm
	{
		public TButton BtnCancel;
		public TLabel LblMessage;
		public TLabel Label1;

		public void BtnCancelClick(object Sender)
    {
      // Abort is called only while the printer reports Printing, so pressing Cancel after the job
      // has ended just closes the form.
      if (Printers.Printer().Printing)
        Printers.Printer().Abort();
      Close();
    }

    public void FormCloseQuery(object Sender, ref bool CanClose)
    {
      if (Printers.Printer().Printing)
        Printers.Printer().Abort();
      // Closing is never refused; the Printing check here also covers closing through the title
      // bar.
      CanClose = true;
    }

		public void FormCreate(object Sender)
    {
      Caption = DelfModelManagerStrings.Units.DelfModelManagerStrings.DraftPrintDlgCaptionStr;
    }

		public void SetMessage([global::System.Runtime.InteropServices.In] string Value)
    {
      LblMessage.Caption = AbortDlg.Units.AbortDlg.Printing_PrinterAbortDlg + " " + Value;
      // Repaint draws the new text right away instead of waiting for a later paint message.
      LblMessage.Repaint();
    }

		public TPrinterAbortDialog(global::System.ComponentModel.Component AOwner) : base(AOwner)
		{
		}
		
		[TIdentifier("CreateNew")]
		public TPrinterAbortDialog(global::System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(TCustomForm.__n0be0df517a220723ab663310.None), In] TCustomForm.__n0be0df517a220723ab663310 a) : base (AOwner, Dummy, a)
		{
		}
	}
}
