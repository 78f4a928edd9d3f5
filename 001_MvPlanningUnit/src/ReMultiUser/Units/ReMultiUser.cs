/*
 * Holds only a static constructor and an empty cmk method. The constructor forces the System and
 * Classes units to initialize, then calls cmk, which does nothing more. Any first access to a
 * static member of ReMultiUser, such as calling cmk, therefore has the side effect of running the
 * initializers of those units first. The nested class holds two static fields set to null.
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

namespace ReMultiUser.Units {
	/// <remarks>
	/// Original Delphi File: ReMultiUser.pas
	/// </remarks>
	public sealed class ReMultiUser {
		#region helper classes

		private static class afy {
			public static TAccessItem TAccessItem = null;
			public static TAccessManager TAccessManager = null;
		}

		#endregion

		#region initialization/finalization
		static ReMultiUser() {
			RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			cmk();
		}
		public static void cmk() {
		}


		#endregion
	}
}
