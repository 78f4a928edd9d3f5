/*
 * Starts the System unit and the VCL units from Windows to StdCtrls in order, then calls the empty
 * Initialize. It also exposes one shared TConvertChoicesDlg slot.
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

namespace ReConvertChoicesDlg.Units
{
	public sealed class ReConvertChoicesDlg
	{
		/// <summary>
		/// Starts as null and nothing here sets it. Reading or writing it triggers the static
		/// constructor first, so the listed VCL units are started before the slot is first touched.
		/// </summary>
		public static TConvertChoicesDlg ConvertChoicesDlg;
		public static void Initialize()
		{
		}
		private static class TypeReferences
		{
			private static TConvertChoicesDlg TConvertChoicesDlg;
		}
		/// <summary>
		/// Only System and VCL units are listed, so a failure here, reported as
		/// TypeInitializationException, comes from one of them.
		/// </summary>
		static ReConvertChoicesDlg()
		{
			// Returns at once, because this class is the one being initialized.
			RuntimeHelpers.RunClassConstructor(typeof(ReConvertChoicesDlg).TypeHandle);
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
			Initialize();
		}
	}
}
