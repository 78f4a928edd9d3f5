/*
 * Takes a snapshot of a data row when it is constructed: the row's ID, plus one string per account
 * interval taken from that interval's GetInterval. The snapshot owns its own TStringList, and
 * Dispose frees that list once, with Disposed_ guarding against repeat calls. Later changes to the
 * row do not reach the snapshot, because the strings are copied at construction time. The other
 * members pass Delphi-style object operations to TObjectHelper, and the static constructor runs
 * the AccountRows unit's class constructor first.
 */
using System;
using System.Windows.Forms;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Reflection;
using Microsoft.Win32;


using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace AccountRows
{
	internal partial class TSaveRowAccount : System.IDisposable
	{
		public string RowId;
		/// <summary>
		/// Holds one entry per interval, in the same order as the row's AccountIntervals. This
		/// object owns the list and releases it in Dispose.
		/// </summary>
		public Borland.Vcl.TStringList Intervals;
		
		/// <summary>
		/// Set by the first Dispose call, so a later call does not free Intervals a second time.
		/// </summary>
		protected internal bool Disposed_;
		public TSaveRowAccount(AccountRows.TDataRow Row) : base()
		{
			RowId = Row.ID;
			Intervals = new Borland.Vcl.TStringList();
			// The loop runs from 0 to Count - 1 inclusive. A row with no intervals leaves
			// Intervals empty, but the list is still allocated.
			for (int i = 0; i <= Row.AccountIntervals.Count - 1; i++)
			{
				Intervals.Add(Row.AccountIntervals[i].GetInterval());
			}
		}
		
		public virtual void Dispose()
		{
			// Only the first call frees the list. After that, Intervals still refers to the freed
			// list, so it must not be used.
			if (!Disposed_)
			{
				Intervals.Free();
				Disposed_ = true;
			}
		}
			public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(_TClass))]
		
		public _TClass ClassType()
		{
			return TObjectHelper.ClassType(this) as _TClass;
		}
		
		[TMethodAttribute(4u)]
		public static string ClassName(TSaveRowAccount.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TSaveRowAccount.MetaClass Self, [System.Runtime.InteropServices.In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		
		[TMethodAttribute(4u)]
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(_TClass))]
		public static _TClass ClassParent(TSaveRowAccount.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self) as _TClass;
		}
		
		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(TSaveRowAccount.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		
		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TSaveRowAccount.MetaClass Self, _TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TSaveRowAccount.MetaClass Self, [System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		
		[TMethodAttribute(4u)]
		public static string MethodName(TSaveRowAccount.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}
		
		public object FieldAddress([System.Runtime.InteropServices.In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TSaveRowAccount()
		{
		  RuntimeHelpers.RunClassConstructor(typeof(AccountRows.Units.AccountRows).TypeHandle);
		}
	}
}
