/*
 * Declares partial classes TWriteArrFile, TReadArrFile and TFileObj, and a struct grouping an
 * input stream, a pack flag and an output file.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace Arrfile {
	[Borland.Delphi.TUnitName("Arrfile")]
	public partial class TWriteArrFile {
	}

	[Borland.Delphi.TUnitName("Arrfile")]
	public partial class TReadArrFile {
	}

	internal partial class TFileObj {
	}

	/// <summary>
	/// Auto layout lets the runtime reorder these fields, so this struct cannot be marshalled to
	/// unmanaged code.
	/// </summary>
	[StructLayout(LayoutKind.Auto)]
	internal struct ConversionState {
		public Borland.Vcl.TStream InputStream;
		public bool Pack;
		public Borland.Vcl.TFileStream OutFile;
	}
}
