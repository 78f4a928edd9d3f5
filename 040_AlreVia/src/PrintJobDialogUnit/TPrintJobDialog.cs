/*
 * A dialog shown while a print job runs, letting the user cancel it. Its Cancel handler asks the
 * assigned printer device to abort, but only while that device reports an active print job.
 * PrinterDevice must be assigned before Cancel has any effect.
 */
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace PrintJobDialogUnit {
[TUnitName("PrintJobDialogUnit")]
public class TPrintJobDialog : TForm
	{

	public TLabel LblText;

	public TButton BtnCancel;

	internal PrinterDeviceUnit.TPrinterDevice FPrinterDevice;

	/// <summary>
	/// Does nothing when no device is assigned or the device is not inside a print job, so pressing
	/// Cancel outside a job has no effect.
	/// </summary>
	public void btnCancelClick(object Sender)
	  {
		 if (FPrinterDevice != null
			&& FPrinterDevice.InPrintJob)
		 {
			FPrinterDevice.AbortPrintJob();
		 }
	  }

	public void FormShow(object Sender)
	  {
		 // Runs on every show. Passing false to GetSystemMenu returns the window's current system
		 // menu, and one command item on it is changed by its command value.
		 Borland.Vcl.Units.Windows.EnableMenuItem(Borland.Vcl.Units.Windows.GetSystemMenu(Handle,false),0xF060,1);
	  }

	[Browsable(false)]
	public string DialogText
		  {
		  set
			{
		 }
	  }

	[Browsable(false)]
	public PrinterDeviceUnit.TPrinterDevice PrinterDevice
		  {
		  set
			{

			   FPrinterDevice = value;
		 }
	  }

	public TPrintJobDialog(Component AOwner) : base(AOwner)
	  {
	  }

	[TIdentifier(@"CreateNew")]
	public TPrintJobDialog(Component AOwner, [System.Runtime.InteropServices.DefaultParameterValue(0)] int Dummy, [In][System.Runtime.InteropServices.DefaultParameterValue(default(TCustomForm.__n0be0df517a220723ab663310))] TCustomForm.__n0be0df517a220723ab663310 i)
  : base(AOwner, Dummy, i)
	  {
	  }

	}
}
