/*
 * Holds string-based message arguments. TStrParamList wraps a TStringList that callers can read
 * only by Count and index, and it is copied with Assign or Duplicate. TStrMsgArgObj carries a
 * version, a command, a path string and a TStrParamList that it owns. Setting its list stores a
 * duplicate, so Assign and Duplicate give each object its own list. Both classes free their list
 * once, guarded by Disposed_.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Vcl.SysUtils;
using System.Runtime.InteropServices;

namespace DelfTypesUnit
{
	using DelfResourceStringsUnit;

	[TUnitName("DelfTypesUnit")]
	public partial class TStrParamList : System.IDisposable
	{
		/// <summary>
		/// Created in the constructor and owned by this object; it is freed only by Dispose.
		/// </summary>
		internal TStringList FList;
		/// <summary>
		/// Set by the first Dispose, so a second call does nothing.
		/// </summary>
		protected internal bool Disposed_;

		internal int GetCount()
		{
			return FList.Count;
		}
		/// <summary>
		/// The index goes straight to the string list with no range check here.
		/// </summary>
		internal System.String GetItems(int I)
		{
			return FList.get_Strings(I);
		}
		public TStrParamList()
		{
			FList = new TStringList();
		}
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FList.Free();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// Copies the other list's strings into this object's own TStringList; the source list is
		/// not shared or changed.
		/// </summary>
		public void Assign(DelfTypesUnit.TStrParamList StrParamList)
		{
			FList.Assign(StrParamList.FList);
		}
		/// <summary>
		/// Returns a new, independent list that the caller owns and must free.
		/// </summary>
		public DelfTypesUnit.TStrParamList Duplicate()
		{
			DelfTypesUnit.TStrParamList ResultField = default;

			ResultField = new DelfTypesUnit.TStrParamList();
			ResultField.Assign(this);

			return ResultField;
		}

		[System.ComponentModel.Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		/// <summary>
		/// This indexer is read-only; from outside, the contents can only be changed by Assign.
		/// </summary>
		[System.Runtime.CompilerServices.IndexerName("Items")]
		[System.ComponentModel.Browsable(false)]
		public System.String this[int I]
		{
			get
			{
				return GetItems(I);
			}
		}

		#region TObject Implementation
		/// <summary>
		/// These TObject-style members delegate to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.String ClassName(DelfTypesUnit.TStrParamList.ax Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static bool ClassNameIs(DelfTypesUnit.TStrParamList.ax Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TClassType.clsStatic)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(DelfTypesUnit.TStrParamList.ax Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.Type ClassInfo(DelfTypesUnit.TStrParamList.ax Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static bool InheritsFrom(DelfTypesUnit.TStrParamList.ax Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.Reflection.MemberInfo MethodAddress(DelfTypesUnit.TStrParamList.ax Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.String MethodName(DelfTypesUnit.TStrParamList.ax Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion

		/// <summary>
		/// Runs the unit's class constructor before the first use of this class.
		/// </summary>
		static TStrParamList()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
		}
	}

	[TUnitName("DelfTypesUnit")]
	public partial class TStrMsgArgObj : System.IDisposable
	{
		internal int FVersion;
		internal int FCommand;
		internal System.String FStrPath;
		/// <summary>
		/// Owned by this object; it is replaced only through SetStrDataList and may be null after a
		/// null is set.
		/// </summary>
		internal DelfTypesUnit.TStrParamList FStrDataList;
		protected internal bool Disposed_;

		/// <summary>
		/// Setting the list frees the current one and stores a duplicate, so the caller keeps
		/// ownership of the list it passed in. Passing null leaves the field null, which the
		/// next set and Dispose skip.
		/// </summary>
		internal void SetStrDataList(DelfTypesUnit.TStrParamList Value)
		{
			FStrDataList?.Free();
			if (Value != null)
				FStrDataList = Value.Duplicate();
			else
				FStrDataList = null;
		}
		/// <summary>
		/// Starts with zero version and command, an empty path and an empty list, so StrDataList is
		/// non-null until null is set explicitly.
		/// </summary>
		public TStrMsgArgObj()
		{
			FVersion = 0;
			FCommand = 0;
			FStrPath = "";
			FStrDataList = new DelfTypesUnit.TStrParamList();
		}
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				// The null check is needed because SetStrDataList can leave the field null.
				FStrDataList?.Free();
				Disposed_ = true;
			}
		}
		/// <summary>
		/// The scalar fields are copied directly, but the list goes through the property setter, so
		/// this object stores a duplicate instead of sharing the source's list. A null list on the
		/// source becomes null here.
		/// </summary>
		public void Assign(DelfTypesUnit.TStrMsgArgObj StrMsgArgObj)
		{
			FVersion = StrMsgArgObj.Version;
			FCommand = StrMsgArgObj.Command;
			FStrPath = StrMsgArgObj.StrPath;
			StrDataList = StrMsgArgObj.StrDataList;
		}
		/// <summary>
		/// Gives a copy with its own list; the caller must free it.
		/// </summary>
		public DelfTypesUnit.TStrMsgArgObj Duplicate()
		{
			DelfTypesUnit.TStrMsgArgObj ResultField = default;

			ResultField = new DelfTypesUnit.TStrMsgArgObj();
			ResultField.Assign(this);

			return ResultField;
		}

		[System.ComponentModel.Browsable(false)]
		public int Version
		{
			get
			{
				return FVersion;
			}
			set
			{
				FVersion = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public int Command
		{
			get
			{
				return FCommand;
			}
			set
			{
				FCommand = value;
			}
		}

		[System.ComponentModel.Browsable(false)]
		public System.String StrPath
		{
			get
			{
				return FStrPath;
			}
			set
			{
				FStrPath = value;
			}
		}

		/// <summary>
		/// The getter hands out the owned list itself, not a copy, so it is freed together with
		/// this object.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public DelfTypesUnit.TStrParamList StrDataList
		{
			get
			{
				return FStrDataList;
			}
			set
			{
				SetStrDataList(value);
			}
		}

		#region TObject Implementation
		/// <summary>
		/// These TObject-style members delegate to TObjectHelper.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.String ClassName(DelfTypesUnit.TStrMsgArgObj.ay Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static bool ClassNameIs(DelfTypesUnit.TStrMsgArgObj.ay Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(TClassType.clsStatic)]
		[return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(DelfTypesUnit.TStrMsgArgObj.ay Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.Type ClassInfo(DelfTypesUnit.TStrMsgArgObj.ay Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(TClassType.clsStatic)]
		public static bool InheritsFrom(DelfTypesUnit.TStrMsgArgObj.ay Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.Reflection.MemberInfo MethodAddress(DelfTypesUnit.TStrMsgArgObj.ay Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(TClassType.clsStatic)]
		public static System.String MethodName(DelfTypesUnit.TStrMsgArgObj.ay Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public System.Object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref System.Object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		#endregion

		/// <summary>
		/// Runs the unit's class constructor before this class is first used.
		/// </summary>
		static TStrMsgArgObj()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit.Units.DelfTypesUnit).TypeHandle);
		}
	}
}
