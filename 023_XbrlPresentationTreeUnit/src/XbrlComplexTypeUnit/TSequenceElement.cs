/*
 * Holds one sequence entry of a complex type, made of a ref and minimum and maximum occurrence
 * counts that are exposed through read-only properties. Validate rejects an entry whose ref is
 * missing. The other methods forward object-level queries to TObjectHelper, and the static
 * constructor runs the unit's class constructor first.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;

namespace XbrlComplexTypeUnit
{
[TUnitName("XbrlComplexTypeUnit")]
public partial class TSequenceElement
{
	/// <summary>
	/// The constructor sets this to 1, so an entry counts as required until something changes it.
	/// </summary>
	internal int FMinOccurs;
	/// <summary>
	/// The constructor does not set this field, so it starts at the int default of 0.
	/// </summary>
	internal int FMaxOccurs;
	internal string FRef;
	/// <summary>
	/// Throws when FRef is null or empty and otherwise does nothing. Call it after FRef has been
	/// filled and before relying on Ref.
	/// </summary>
	internal void Validate()
	{ {
		if (System.String.IsNullOrEmpty(FRef))
		{ {
			throw new System.Exception("TSequenceElement.ValieDate: Sequence element is missing ref."); }
		} }
	}
	public TSequenceElement()
	{ this.FMinOccurs = 1; }
	[System.ComponentModel.Browsable(false)]
	public string Ref
	{
		get
		{ { return FRef; } }
	}
	[System.ComponentModel.Browsable(false)]
	public int MinOccurs
	{
		get
		{ { return FMinOccurs; } }
	}
	[System.ComponentModel.Browsable(false)]
	public int MaxOccurs
	{
		get
		{ { return FMaxOccurs; } }
	}
	public void Free()
	{ Borland.Delphi.TObjectHelper.Free(this); }
	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
	public __na21253d601aa31a4612b438b ClassType()
	{ {
		return TObjectHelper.ClassType(this); } }
	[TMethod((ushort) 4)]
	public static string ClassName(__na21253d601aa31a4612b438b Self)
	{ {
		return TObjectHelper.ClassName(Self); } }
	[TMethod((ushort) 4)]
	public static bool ClassNameIs(__na21253d601aa31a4612b438b Self, [In] string Name)
	{ {
		return TObjectHelper.ClassNameIs(Self, Name); } }
	[TMethod((ushort) 4)]
	[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
	public static __na21253d601aa31a4612b438b ClassParent(__na21253d601aa31a4612b438b Self)
	{ {
		return TObjectHelper.ClassParent(Self); } }
	[TMethod((ushort) 4)]
	public static System.Type ClassInfo(__na21253d601aa31a4612b438b Self)
	{ {
		return TObjectHelper.ClassInfo(Self); } }
	[TMethod((ushort) 4)]
	public static bool InheritsFrom(__na21253d601aa31a4612b438b Self, __na21253d601aa31a4612b438b AClass)
	{ {
		return TObjectHelper.InheritsFrom(Self, AClass); }
	}
	[TMethod((ushort) 4)]
	public static System.Reflection.MemberInfo MethodAddress(__na21253d601aa31a4612b438b Self, [In] string AName)
	{ {
		return TObjectHelper.MethodAddress(Self, AName); }
	}
	[TMethod((ushort) 4)]
	public static string MethodName(__na21253d601aa31a4612b438b Self, System.Reflection.MemberInfo ACode)
	{ {
		return TObjectHelper.MethodName(Self, ACode); }
	}
	public object FieldAddress([In] string AName)
	{ {
		return TObjectHelper.FieldAddress(this, AName); }
	}
	public void Dispatch(ref object Message)
	{ TObjectHelper.Dispatch(this, ref Message); }
	/// <summary>
	/// RunClassConstructor forces the static initialization of the XbrlComplexTypeUnit unit type
	/// before any static member or instance of this class is used.
	/// </summary>
	static TSequenceElement()
	{
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlComplexTypeUnit.Units.XbrlComplexTypeUnit).TypeHandle);
	}
}
}
