/*
 * Sets up the field-note list-of-lists unit when the class is first touched. Its static
 * constructor forces the type initializers of the system, container, field-note list, SysUtils and
 * Classes units, in that order. It then calls Initialize, which is empty, so the dependency
 * loading is the only effect.
 */
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Classes;
using Borland.Vcl.Contnrs;
using FieldNoteListUnit;
using FieldNoteUnit;

namespace FieldNoteListListUnit.Units
{
	public sealed class FieldNoteListListUnit
	{
		static FieldNoteListListUnit()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListListUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListUnit.Units.FieldNoteListUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			Initialize();
		}
		
		/// <summary>
		/// Empty body; callers may invoke it without any effect.
		/// </summary>
		public static void Initialize(){
		}
	}
}
