/*
 * Sets up the field-notes type unit when the class is first touched. The static constructor forces
 * the system, Windows and container units to initialize, in that order, and then calls Initialize,
 * which is empty.
 */
using System.Diagnostics.CodeAnalysis;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Contnrs;
using FieldNoteUnit;

namespace FieldNotesTypes.Units
{
	public sealed class FieldNotesTypes
	{
		static FieldNotesTypes()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNotesTypes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			Initialize();
		}
		
		public static void Initialize(){
		}
	}
}
