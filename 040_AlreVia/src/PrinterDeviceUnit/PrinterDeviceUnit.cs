/*
 * Holds one printer's device, driver and port names, with copy, comparison and completeness
 * checks. Also adds a string-list helper that frees the object attached to each entry. Equality
 * compares device and driver only, while IsDefined needs all three names to be non-empty.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using System.Drawing.Printing;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
namespace PrinterDeviceUnit {
[TUnitName("PrinterDeviceUnit")]
public class TPrinterDeviceData
	{

	public string Device;

	public string Driver;

	public string Port;

	  public TPrinterDeviceData()
	  {
		 Clear();
	  }

	  public TPrinterDeviceData([In] string Device, [In] string Driver, [In] string Port)
	  {
		 this.Device = Device;
		 this.Driver = Driver;
		 this.Port = Port;
	  }

	  public void Clear()
	  {
		 this.Device = "";
		 this.Driver = "";
		 this.Port = "";
	  }

	  /// <summary>
	  /// Writes into an existing object, so Data must be non-null. The reference itself is never
	  /// reassigned.
	  /// </summary>
	  public void CopyTo(ref TPrinterDeviceData Data)
	  {
		 Data.Device = this.Device;
		 Data.Driver = this.Driver;
		 Data.Port = this.Port;
	  }

	  public bool Equals([In] TPrinterDeviceData Data)
	  {
		 bool Result;

		 // Port is not compared, so two entries that differ only in port are equal. A null
		 // argument gives false.
		 Result = ((Data != null) && ((Data.Device == this.Device) && ((Data.Driver == this.Driver))));
		 return Result;
	  }

	  public bool IsDefined()
	  {
		 bool Result;

		 Result = ((this.Device != "") && ((this.Driver != "") && ((this.Port != ""))));
		 return Result;
	  }
	}
[CLSCompliant(false)]
[ComVisible(false)]
[TUnitName("PrinterDeviceUnit")]
[TClassHelper(typeof(TStringList))]
public class TStringListHelper : TClassHelperBase
{
#region Methods
/// <summary>
/// Frees each entry's attached object but leaves the strings and object slots in the list. An empty
/// list does nothing.
/// </summary>
public static void FreeObjects(TStringList Self)
{
int I;

for (I = 0; I <= Self.Count - 1; I++)
{
TObjectHelper.Free(Self.get_Objects(I));
}
}
#endregion Methods
}
}
