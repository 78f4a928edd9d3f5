/*
 * Starts, in a fixed order, the class constructors of the libraries and application units that the
 * checklist editor form type depends on, then runs the empty Initialize hook. It also holds one
 * shared slot for a TGenericCheckListEditorForm. All of this happens inside the static
 * constructor, which the runtime runs once, on the first touch of any static member of
 * GenericCheckListEditorFormUnit, such as reading GenericCheckListEditorForm or calling
 * Initialize.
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
using Borland.Vcl.Grids;
using Borland.Vcl.Menus;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.XmlDoc;
using Borland.Vcl.XmlDom;
using Borland.Vcl.XmlIntf;
using Borland.Vcl.Buttons;
using Borland.Vcl.ComCtrls;
using TemplatesUnit.Units;
using Borland.Vcl.StrUtils;
using MvModelUnit.Units;
using ColorStyleUnit.Units;
using GenericCheckListFrameUnit.Units;
using AuditBasicUnit.Units;
using AuditAppUnit.Units;

namespace GenericCheckListEditorFormUnit.Units
{
	public sealed class GenericCheckListEditorFormUnit
	{
		/// <summary>
		/// Shared form slot that starts as null; nothing in this class assigns it, so code that
		/// reads it must cope with null until other code stores a form. Reading it is enough to
		/// fire the static constructor below.
		/// </summary>
		public static TGenericCheckListEditorForm GenericCheckListEditorForm;
		/// <summary>
		/// Empty hook called as the last step of the static constructor. An outside call first
		/// fires that constructor, so by the end of the first such call the body has run twice.
		/// </summary>
		public static void Initialize()
		{
		}
		private static class TypeReferences
		{
			private static TGenericCheckListEditorForm TGenericCheckListEditorForm;
		}
		/// <summary>
		/// If any class constructor named here throws, the runtime reports it as
		/// TypeInitializationException. This class then stays unusable for the rest of the run, so
		/// a failing dependency surfaces at the first use of GenericCheckListEditorForm.
		/// </summary>
		static GenericCheckListEditorFormUnit()
		{
			// This class is already being initialized on this thread, so the runtime returns at
			// once instead of starting it again.
			RuntimeHelpers.RunClassConstructor(typeof(GenericCheckListEditorFormUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Grids).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDoc).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlDom).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Buttons).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComCtrls).TypeHandle);
			// ComObj, Types and VersionUnit are started even though no using names them;
			// global-qualified type names need no using directive.
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ComObj).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::TemplatesUnit.Units.TemplatesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StrUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::GenericCheckListFrameUnit.Units.GenericCheckListFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditAppUnit.Units.AuditAppUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::VersionUnit.Units.VersionUnit).TypeHandle);
			Initialize();
		}
	}
}
