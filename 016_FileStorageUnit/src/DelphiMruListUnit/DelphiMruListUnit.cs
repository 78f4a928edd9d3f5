/*
 * Declares a contract for a list of file names: add a name, save, count, fetch one by index, and
 * read or set a byte-sized Maximum. The static constructor's Initialization sets
 * TMruListHandler.FInstance to null.
 */
using System.ComponentModel;

using Borland.Delphi;
using Borland.Delphi.Units;

namespace DelphiMruListUnit {
	[TUnitName("DelphiMruListUnit")]
	public interface IMruList {
		void AddFile (string fileName);
		void Save ();
		int Count ();
		string GetItem (int i);
		[Browsable(false)]
		byte Maximum {
			get;
			set;
		}
	}
	namespace Units {
		public sealed class DelphiMruListUnit {
			private sealed class TypeReferences {
				private IMruList IMruList = null;
				private TMruListHandler TMruListHandler = null;
			}
			public static void Initialization() {
				TMruListHandler.FInstance = null;
			}
			static DelphiMruListUnit() {
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelphiMruListUnit).TypeHandle);}
				{System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);}
				Initialization();
			}
		}
	}
}
