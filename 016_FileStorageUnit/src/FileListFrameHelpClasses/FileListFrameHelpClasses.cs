/*
 * Declares two callback shapes for file list columns: one maps a string to a display string, and
 * one turns two strings into an int. The static constructor only forces the System unit's class
 * constructor.
 */
using Borland.Delphi;
using Borland.Delphi.Units;

namespace FileListFrameHelpClasses {
	[TUnitName("FileListFrameHelpClasses")]
	public delegate string TFormatColumnProc (string String1);
	/// <summary>
	/// Only strings reach this comparison, so columns holding numbers or dates have to be compared
	/// from their text form.
	/// </summary>
	[TUnitName("FileListFrameHelpClasses")]
	public delegate int TSortColumnProc (string String1, string String2);
	namespace Units {
		public sealed class FileListFrameHelpClasses {
			private sealed class TypeReferences {
				private TSortColumnProc TSortColumnProc = null;
				private TFormatColumnProc TFormatColumnProc = null;
				private TFileListColumn TFileListColumn;
				private TFileListColumn[] TArrayOfFileListColumns = null;
			}
			public static void Initialization() {
			}
			static FileListFrameHelpClasses() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FileListFrameHelpClasses).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				Initialization();
			}
		}
	}
}
