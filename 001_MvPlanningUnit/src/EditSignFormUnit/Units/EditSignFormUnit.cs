/*
 * Brings the units the sign-editing form relies on to a fully initialized state before
 * EditSignFormUnit is used. Its static constructor runs the class constructors of the VCL runtime
 * and control units, the model and view units and the date unit, in the order written. It then
 * calls the empty das; nothing else runs here and no state is kept.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl; 
using MvAssignmentEntryUnit;
using SignatureFrameUnit;
using MvModelViewControlsUnit;
using MvViewUnit;
using MvModelUnit;
using CYVEVIADateUnit;

namespace EditSignFormUnit.Units
{
	public sealed class EditSignFormUnit
	{
		private class TypeReferences
		{
			public TEditSignForm TEditSignForm;
		}

		public static void das()
		{
		}

		static EditSignFormUnit()
		{
			// Targets this class, whose initializer is the one already running, so the call
			// returns without further effect.
			RuntimeHelpers.RunClassConstructor(typeof(EditSignFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvViewUnit.Units.MvViewUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelUnit.Units.MvModelUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(global::CYVEVIADateUnit.Units.CYVEVIADateUnit).TypeHandle);
			// The body of das is empty, so this call only marks the end of the sequence; anything
			// placed there runs after every listed unit is ready.
			das();
		}
	}
}
