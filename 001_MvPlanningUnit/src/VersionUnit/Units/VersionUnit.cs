/*
 * Defines BuildValueNotDefined, the constant -1, for use as a build value. It also sets up the
 * static initialization order of its dependencies. The static constructor forces the System,
 * SysUtils and VersionInfo units to initialize, then calls cmj, which has an empty body. No other
 * behavior is shown.
 */
using System.IO;
using System.Security;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using Borland.Vcl.Controls;
using Borland.Vcl.Dialogs;
using Borland.Vcl.Messages;
using Borland.Vcl.Forms;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.Interfaces;
using Borland.Delphi.Collections;
using Borland.Delphi.Classes;
using Borland.Delphi.Consts;
using Borland.Delphi.ComTypes;
using Borland.Delphi.Data;
using Borland.Delphi.Controls;
using Borland.Delphi.Dialogs;
using Borland.Delphi.Forms;
using Borland.Delphi.Runtime;
using Borland.Delphi.Variants;
using Borland.Delphi.Windows;
using Borland.Delphi.Graphics;
using Borland.Delphi.Printers;
using Borland.Delphi.SysUtils;
using Borland.Delphi.Types;
using Borland.Vcl.Types;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using VersionInfo.Units;

namespace VersionUnit.Units {
	#region type defs

	/// <remarks>
	/// Original Delphi File: VersionUnit.pas
	/// </remarks>
	public sealed class VersionUnit {
		#region helper classes

		private static class afx {
			public static TCmpValue TCmpValue;
			public static TBuildVersion TBuildVersion;
			public static TCyveviaAppVersion TCyveviaAppVersion = null;
		}

		#endregion
		#region constants

		/// <remarks>
		/// Original Delphi File: VersionUnit.pas
		/// </remarks>
		public const sbyte BuildValueNotDefined = -1;
		#endregion

		#region initialization/finalization
		/// <summary>
		/// Reading BuildValueNotDefined does not run this constructor, because a C# const is copied
		/// into the calling code at compile time. Only access to a static method such as cmj
		/// triggers it.
		/// </summary>
		static VersionUnit() {
			RuntimeHelpers.RunClassConstructor(typeof(VersionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			// The VersionInfo unit is forced to initialize here, so its static state is ready
			// before cmj runs and before any later code of this class uses it.
			RuntimeHelpers.RunClassConstructor(typeof(VersionInfo.Units.VersionInfo).TypeHandle);
			cmj();
		}
		public static void cmj() {
		}


		#endregion
	}
	#endregion
}
