/*
 * Sets up the field-note show-options unit when the class is first touched. The static constructor
 * forces the system, field-note and field-notes type units to initialize, in that order, and then
 * calls Initialize, which is empty.
 */
using System.Diagnostics.CodeAnalysis;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Types;
using FieldNoteUnit;
using FieldNotesTypes;

namespace FieldNoteShowOptionsUnit.Units
{
	public sealed class FieldNoteShowOptionsUnit
	{
		static FieldNoteShowOptionsUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteShowOptionsUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteUnit.Units.FieldNoteUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNotesTypes.Units.FieldNotesTypes).TypeHandle);
			Initialize();
		}
		
		public static void Initialize(){
		}
	}
}
