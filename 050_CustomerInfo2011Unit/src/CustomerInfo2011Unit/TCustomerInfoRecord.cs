/*
 * Customer record holding a name and a nine-entry info array that callers must allocate, and can
 * later un-share, explicitly.
 */
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Runtime.InteropServices;

namespace CustomerInfo2011Unit {
	[StructLayout(LayoutKind.Auto)]
	[TUnitName("CustomerInfo2011Unit")]
	public struct TCustomerInfoRecord {
		public string[] Info;

		public string Name;

		public void __Initialize__() {
			Info = new string[9];
		}

		public void CopyInfo() {
			// Copies of this struct share one array reference, so cloning gives this copy its own
			// array and later writes to Info stay local to it.
			this.Info = (string[])this.Info.Clone();
		}
		static TCustomerInfoRecord() {
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CustomerInfo2011Unit.Units.CustomerInfo2011Unit).TypeHandle);
		}
	}
}
