/*
 * Holds one checklist entry as an identifier, display text and a flag marking it as a menu entry,
 * all set once by the constructor. The remaining methods give it the usual object API by passing
 * straight through to TObjectHelper, the instance ones with this and the static ones with the Self
 * argument.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace CheckListEditorFormUnit
{
	internal partial class TCheckListItem
        {
	internal System.String FId;
	internal System.String FText;
	internal System.Boolean FIsMenu;
	
	/// <summary>
	/// Stores the arguments as given without checking them, so a null Id or Text is kept as null.
	/// </summary>
	public TCheckListItem([In] System.String Id, [In] System.String Text, System.Boolean IsMenu) {
	        this.FId = Id;
	        FText = Text;
	        FIsMenu = IsMenu;
	}
	
	/// <summary>
	/// Frees the item through TObjectHelper, the same way as the other objects in this code.
	/// </summary>
	public void Free() {
	TObjectHelper.Free(this );
	}
	
	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
	public __na21253d601aa31a4612b438b ClassType() {
	            return Borland.Delphi.TObjectHelper.ClassType(this );
	}

	public static System.String ClassName(adh Self) {
	            return Borland.Delphi.TObjectHelper.ClassName(Self );
	}
	public static System.Boolean ClassNameIs(adh Self, [In] System.String Name) {
	            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name );
	}
	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
	public static __na21253d601aa31a4612b438b ClassParent(adh Self) {
	            return Borland.Delphi.TObjectHelper.ClassParent(Self );
	}
	public static System.Type ClassInfo(adh Self) {
	            return Borland.Delphi.TObjectHelper.ClassInfo(Self );
	}
	public static System.Boolean InheritsFrom(adh Self, __na21253d601aa31a4612b438b AClass) {
	            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass );
	}
	public static System.Reflection.MemberInfo MethodAddress(adh Self, [In] System.String AName) {
	            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName );
	}
	public static System.String MethodName(adh Self, System.Reflection.MemberInfo ACode) {
	            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode );
	}
	
	public System.Object FieldAddress([In] System.String AName)  {
	            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName );
	}
	
	public void Dispatch(ref System.Object Message)  {
	Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
	}
	
	/// <summary>
	/// Runs the class constructor of the CheckListEditorFormUnit unit type first, so that unit's
	/// static state is set up before this class is used.
	/// </summary>
	static TCheckListItem() {
	            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CheckListEditorFormUnit.Units.CheckListEditorFormUnit).TypeHandle);
	}
}
}
