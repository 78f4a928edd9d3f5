/*
 * Bundles a transfer type with two print callbacks, one for field notes and one for their header,
 * so they can be passed around as one object. The constructor sets all three values. The property
 * and the get_/set_ accessors can later read or replace them, and the event syntax writes to the
 * same fields. The Delphi-style helpers at the end forward Free and the class-name and reflection
 * queries to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;

#pragma warning disable 1591

namespace DelfControlCommandParams  {
	[TUnitName("DelfControlCommandParams")]
	public class TShowFieldNoteParam  {
		internal FieldNotesTypes.TTransferType FTransferType;
		internal FieldNoteUnit.TPrintFieldNote FOnPrintFieldNote;
		internal FieldNotesTypes.TPrintFieldNoteHeader FOnPrintFieldNoteHeader;
		/// <summary>
		/// Values are stored exactly as given, including null callbacks.
		/// </summary>
		public TShowFieldNoteParam( FieldNotesTypes.TTransferType aTransferType, FieldNoteUnit.TPrintFieldNote aOnPrintFieldNote, FieldNotesTypes.TPrintFieldNoteHeader aOnPrintFieldNoteHeader ) : base() {
			FTransferType = aTransferType;
			FOnPrintFieldNote = aOnPrintFieldNote;
			FOnPrintFieldNoteHeader = aOnPrintFieldNoteHeader;
		}
		/// <summary>
		/// Hidden from the designer's property grid, and read and written without locking, unlike
		/// the synchronized callback accessors.
		/// </summary>
		[Browsable(false)]
		public FieldNotesTypes.TTransferType TransferType {
			get {
				return FTransferType;
			}
			set {
				FTransferType = value;
			}
		}
		/// <summary>
		/// Synchronized locks on this instance, so each read and write of a callback through these
		/// accessors and the events is serialized per object.
		/// </summary>
		[MethodImpl(MethodImplOptions.Synchronized)]
		public FieldNoteUnit.TPrintFieldNote get_OnPrintFieldNote() {
			return FOnPrintFieldNote;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintFieldNote( FieldNoteUnit.TPrintFieldNote Value ) {
			FOnPrintFieldNote = Value;
		}
		[Browsable(false)]
		public event FieldNoteUnit.TPrintFieldNote OnPrintFieldNote {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnPrintFieldNote(value); }
			remove {}
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public FieldNotesTypes.TPrintFieldNoteHeader get_OnPrintFieldNoteHeader() {
			return FOnPrintFieldNoteHeader;
		}
		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnPrintFieldNoteHeader( FieldNotesTypes.TPrintFieldNoteHeader Value ) {
			FOnPrintFieldNoteHeader = Value;
		}
		[Browsable(false)]
		public event FieldNotesTypes.TPrintFieldNoteHeader OnPrintFieldNoteHeader {
			[MethodImpl(MethodImplOptions.Synchronized)]
			add { set_OnPrintFieldNoteHeader(value); }
			remove {}
		}
		public void Free() {
			TObjectHelper.Free(this);
		}
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType() {
			return TObjectHelper.ClassType(this);
		}
		public class Meta : TClass  {
		}
		/// <summary>
		/// Each class-level helper forwards the Meta reference, passed as Self, unchanged to
		/// TObjectHelper.
		/// </summary>
		[TMethod(TMethodKind.mkClassProcedure)]
		public static string ClassName( TShowFieldNoteParam.Meta Self ) {
			return TObjectHelper.ClassName(Self);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static bool ClassNameIs( TShowFieldNoteParam.Meta Self,  [In] string Name ) {
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent( TShowFieldNoteParam.Meta Self ) {
			return TObjectHelper.ClassParent(Self);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static Type ClassInfo( TShowFieldNoteParam.Meta Self ) {
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static bool InheritsFrom( TShowFieldNoteParam.Meta Self, TClass AClass ) {
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static System.Reflection.MemberInfo MethodAddress( TShowFieldNoteParam.Meta Self,  [In] string AName ) {
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(TMethodKind.mkClassProcedure)]
		public static string MethodName( TShowFieldNoteParam.Meta Self,  System.Reflection.MemberInfo ACode ) {
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress( [In] string AName ) {
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch( ref object Message ) {
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the unit's class constructor to run first, so unit-level setup is complete before
		/// this class is used.
		/// </summary>
		static TShowFieldNoteParam() {
			RuntimeHelpers.RunClassConstructor(typeof(Units.DelfControlCommandParams).TypeHandle);
		}
	}
}
