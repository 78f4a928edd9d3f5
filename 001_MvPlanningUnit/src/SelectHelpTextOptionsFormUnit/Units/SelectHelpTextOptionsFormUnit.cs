/*
 * Starts the System unit, the VCL units from Windows through ExtCtrls and then AuditBasicUnit, and
 * calls the empty Initialize. The class holds no public state, only a private holder typed for the
 * help text options type and its selection form.
 */
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using Borland.Delphi;
using Borland.Delphi.Classes;
using Borland.Delphi.Exceptions;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using Borland.Vcl.Variants;
using Borland.Vcl.Classes;
using Borland.Vcl.Graphics;
using Borland.Vcl.Controls;
using Borland.Vcl.Forms;
using Borland.Vcl.Dialogs;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.ExtCtrls;
using AuditBasicUnit.Units;

namespace SelectHelpTextOptionsFormUnit.Units
{
	public sealed class SelectHelpTextOptionsFormUnit
	{
		public static void Initialize()
		{
		}
		private static class TypeReferences
		{
			private static THelpTextOptions THelpTextOptions;
			private static TSelectHelpTextOptionsForm TSelectHelpTextOptionsForm;
		}
		/// <summary>
		/// Runs once, on the first call to Initialize, since that is the only member outside code
		/// can reach. That call then runs Initialize a second time, after the constructor's own
		/// call.
		/// </summary>
		static SelectHelpTextOptionsFormUnit()
		{
			// Returns at once, because this class is already being initialized.
			RuntimeHelpers.RunClassConstructor(typeof(SelectHelpTextOptionsFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			// AuditBasicUnit is the only application unit started, and it comes after every VCL
			// unit.
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
			Initialize();
		}
	}
}
