/*
 * Carries a single field number as a plain public int, with no checks on its value. The other
 * members forward to TObjectHelper, passing this for instance calls and the Self argument for the
 * static ones. The static constructor runs the DelfModelUnit unit's class constructor first.
 */
using Borland.Delphi;
using DelfTypesUnit;
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace DelfModelUnit
{
	[TUnitNameAttribute("DelfModelUnit")]
	public partial class TdvChangeFieldParam
	{
		/// <summary>
		/// The constructor sets nothing, so this is 0 until a caller assigns it directly.
		/// </summary>
		public int FieldNo;
		/// <summary>
		/// Release goes through TObjectHelper rather than through logic on this class.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(4u)]
		public static string ClassName([In] dp Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(4u)]
		public static bool ClassNameIs([In] dp Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent([In] dp Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(4u)]
		public static Type ClassInfo([In] dp Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(4u)]
		public static bool InheritsFrom([In] dp Self, [In][TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress([In] dp Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(4u)]
		public static string MethodName([In] dp Self, [In] System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		/// <summary>
		/// FieldAddress and Dispatch pass this to TObjectHelper. Dispatch passes Message by
		/// reference, so any change TObjectHelper makes to it is seen by the caller.
		/// </summary>
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Runs DelfModelUnit's class constructor before the type is first used.
		/// </summary>
		static TdvChangeFieldParam()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelUnit.Units.DelfModelUnit).TypeHandle);
		}
		public TdvChangeFieldParam()
		{
		}
	}
}
