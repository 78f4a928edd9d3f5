/*
 * Holds the two print callbacks used when field notes are shown: one for a note and one for its
 * header. Each one is read and written through getter and setter methods marked Synchronized, so
 * on an instance they lock that instance. The events wrap the same fields with single-handler
 * behaviour: adding a handler replaces the stored one instead of combining them, and removing any
 * handler clears the field. A caller that needs the current callback, as the model manager does,
 * reads it through the getter. The remaining members only forward to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.SysInit;
using Borland.Vcl.Classes;
using FieldNoteUnit;
using FieldNotesTypes;

namespace FieldNotesModelManagerSettingsUnit
{
	[TUnitNameAttribute("FieldNotesModelManagerSettingsUnit")]
	public partial class TFieldNotesModelManagerSettings
	{
		/// <summary>
		/// Backing field for OnPrintFieldNote; it holds at most one callback.
		/// </summary>
		internal TPrintFieldNote FOnPrintFieldNote;
		
		internal TPrintFieldNoteHeader FOnPrintFieldNoteHeader;
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TPrintFieldNote get_OnPrintFieldNote()
		{
			var result = default(TPrintFieldNote);
			result = FOnPrintFieldNote;
			return result;
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnPrintFieldNote(TPrintFieldNote Value)
		{
			FOnPrintFieldNote = Value;
		}
		
		[Browsable(false)]
		public event TPrintFieldNote OnPrintFieldNote
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// Overwrites any earlier handler, so after two adds only the second one is kept.
				set_OnPrintFieldNote(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the callback whatever handler is passed, even one that was never added.
				set_OnPrintFieldNote(null);
			}
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public TPrintFieldNoteHeader get_OnPrintFieldNoteHeader()
		{
			var result = default(TPrintFieldNoteHeader);
			result = FOnPrintFieldNoteHeader;
			return result;
		}
		
		[MethodImplAttribute(MethodImplOptions.Synchronized)]
		public void set_OnPrintFieldNoteHeader(TPrintFieldNoteHeader Value)
		{
			FOnPrintFieldNoteHeader = Value;
		}
		
		[Browsable(false)]
		public event TPrintFieldNoteHeader OnPrintFieldNoteHeader
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				// As with OnPrintFieldNote, a later add replaces the earlier header handler.
				set_OnPrintFieldNoteHeader(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				// Clears the header callback whatever handler is passed.
				set_OnPrintFieldNoteHeader(null);
			}
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(TFieldNotesModelManagerSettings.TFieldNotesModelManagerSettingsClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(TFieldNotesModelManagerSettings.TFieldNotesModelManagerSettingsClass Self,string Name)
		{
			return TObjectHelper.ClassNameIs(Self,Name);
		}

		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(TFieldNotesModelManagerSettings.TFieldNotesModelManagerSettingsClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(TFieldNotesModelManagerSettings.TFieldNotesModelManagerSettingsClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(TFieldNotesModelManagerSettings.TFieldNotesModelManagerSettingsClass Self,TAliasType AClass)
		{
			return TObjectHelper.InheritsFrom(Self,AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(TFieldNotesModelManagerSettings.TFieldNotesModelManagerSettingsClass Self,string AName)
		{
			return TObjectHelper.MethodAddress(Self,AName);
		}

		public static string MethodName(TFieldNotesModelManagerSettings.TFieldNotesModelManagerSettingsClass Self,System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self,ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}
}
