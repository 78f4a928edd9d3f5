/*
 * Holds a field number and a binary path as two public fields with no behaviour of their own. The
 * other members forward to TObjectHelper, using this for instance calls and the Self argument for
 * static ones. The static constructor runs the DelfViewBridgeUnit unit's class constructor first.
 */
using System;
using Borland.Vcl;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Borland.Delphi;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DelfViewBridgeUnit
{
	[TUnitNameAttribute("DelfViewBridgeUnit")]
	public partial class TFieldData
	{
		/// <summary>
		/// Unsigned, so it cannot hold a negative number; it stays 0 until assigned, since the
		/// constructor sets nothing.
		/// </summary>
		public uint FieldNo;
		/// <summary>
		/// The constructor leaves this at its type's default, and it is stored exactly as callers
		/// assign it.
		/// </summary>
		public DelfTypesUnit.TBinPath BinPath;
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
		public static string ClassName([In] du Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(4u)]
		public static bool ClassNameIs([In] du Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent([In] du Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(4u)]
		public static Type ClassInfo([In] du Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(4u)]
		public static bool InheritsFrom([In] du Self, [In][TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress([In] du Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(4u)]
		public static string MethodName([In] du Self, [In] System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		/// <summary>
		/// Message is passed by reference, so changes TObjectHelper makes to it reach the caller.
		/// </summary>
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TFieldData()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfViewBridgeUnit.Units.DelfViewBridgeUnit).TypeHandle);
		}
		public TFieldData()
		{
		}
	}
}
