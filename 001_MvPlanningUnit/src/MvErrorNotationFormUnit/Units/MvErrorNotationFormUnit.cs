/*
 * Brings up every unit the error notation form type relies on by running their class constructors
 * in the listed order, then calls the empty Initialize. The order runs from the System and VCL
 * units through the model, view, workpaper, storage, help and message units. Unlike the checklist
 * editor it keeps no shared form slot: the only class-level state is the private TypeReferences
 * holder, and all work happens once, when a static member is first touched.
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
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Grids;
using MvEndlessControlUnit.Units;
using MvViewUnit.Units;
using MvModelViewControlsUnit.Units;
using MvModelUnit.Units;
using MvWorkPaperUnit.Units;
using BaseAppStorageUnit.Units;
using MvPlanningUnit.Units;
using ColorStyleUnit.Units;
using MvUtilsUnit.Units;
using MvCompanyDescriptionUnit.Units;
using HelpSystemUnit.Units;
using AuditStorageUnit.Units;
using CYVEVIAMessagesUnit.Units;
using AuditBasicUnit.Units;

namespace MvErrorNotationFormUnit.Units
{
	public sealed class MvErrorNotationFormUnit
	{
		/// <summary>
		/// Runs last in the static constructor, after every listed unit has started, so a body
		/// added here may rely on them; for now it does nothing.
		/// </summary>
		public static void Initialize()
		{
		}
		/// <summary>
		/// Private holder with one static field typed TMvErrorNotationForm; the field name repeats
		/// its type name, and it can be reached only inside MvErrorNotationFormUnit.
		/// </summary>
		private static class TypeReferences
		{
			private static TMvErrorNotationForm TMvErrorNotationForm;
		}
		/// <summary>
		/// Runs at most once. RunClassConstructor also skips any unit that has already started, so
		/// a unit that appears both here and in other units' constructors is initialized only by
		/// whichever call reaches it first.
		/// </summary>
		static MvErrorNotationFormUnit()
		{
			// Asking for this class's own constructor while it is running returns at once rather
			// than recursing.
			RuntimeHelpers.RunClassConstructor(typeof(MvErrorNotationFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			// Windows and Messages are started although the using list names neither; the
			// global-qualified type names need no using directive.
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Grids).TypeHandle);
			// The application units begin here. Any entry already started by an earlier entry, or
			// by another class, is not run again, so its place in this list only counts when this
			// class is the first to reach it.
			RuntimeHelpers.RunClassConstructor(typeof(global::MvEndlessControlUnit.Units.MvEndlessControlUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvWorkPaperUnit.Units.MvWorkPaperUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvPlanningUnit.Units.MvPlanningUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
			Initialize();
		}
	}
}
