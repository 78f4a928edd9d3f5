/*
 * Groups row IDs. TRowIdGroup keeps a list of ID strings. TRowIdGroupList keeps groups in an
 * object list and answers which group an ID belongs to. Both types free their inner list at most
 * once, guarded by Disposed_. Their ClassName, InheritsFrom and similar members only forward to
 * TObjectHelper.
 */
using Borland.Delphi;

namespace RowIdGroupUnit
{
	using System;
	using Borland.Delphi.System;
	using System.ComponentModel;
	using Borland.Delphi.Types;
	using Borland.Vcl;

	public class TRowIdGroup : IDisposable
	{
		internal TStringList FIDList;
		protected internal bool Disposed_ = false;

		public TRowIdGroup(params string[] aIDs)
		{
			int I;
			
			FIDList = new TStringList();
			// A null array is treated as empty, and each ID is appended in the order it was given.
			for (I = 0; I < (aIDs != null ? aIDs.Length : 0); I += 1)
			{
				FIDList.Add(aIDs[I]);
			}
		}

		public virtual void Dispose()
		{

			// The Disposed_ flag keeps repeated Dispose calls from freeing FIDList twice.
			if (Disposed_ == false)
			
			{
			FIDList.Free();
			}
			Disposed_ = true;
		}

		/// <summary>
		/// Returns the internal list itself, so changes a caller makes to it change the group.
		/// </summary>
		[Browsable(false)]
		public TStringList IDList
		{
			get
			{
				return FIDList;
			}
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public Type ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(Type Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(Type Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static Type ClassParent(Type Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(Type Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(Type Self, Type AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(Type Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(Type Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the unit's class constructor to run before the type is first used, as in
		/// TRowIdGroupList.
		/// </summary>
		static TRowIdGroup()
		{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowIdGroupUnit.Units.RowIdGroupUnit).TypeHandle);
		}
	}

} // RowIdGroupUnit
namespace RowIdGroupUnit
{
	using System;
	using Borland.Delphi.System;
	using System.ComponentModel;
	using Borland.Delphi.Types;
	using Borland.Vcl;

	public class TRowIdGroupList : IDisposable
	{
		internal TObjectList FList;
		protected internal bool Disposed_ = false;

		public TRowIdGroupList()
		{
			// Groups are added only through AddGroup, which builds a new TRowIdGroup for each
			// call.
			FList = new TObjectList();
		}

		public virtual void Dispose()
		{

			// Frees FList only on the first call; later calls only set the flag again.
			if (Disposed_ == false)
			
			{
			FList.Free();
			}
			Disposed_ = true;
		}

		public void AddGroup(params string[] aIDs)
		{
			FList.Add(new TRowIdGroup(aIDs));
		}

		/// <summary>
		/// Scans the groups in insertion order and returns the first whose ID list contains aId, or
		/// null when none does. If an ID was put into two groups, the one added first is returned:
		/// after AddGroup("a","b") and AddGroup("b"), FindGroup("b") gives the first group.
		/// </summary>
		public TRowIdGroup FindGroup(string aId)
		{
			TRowIdGroup Result;
			int I;

			Result = null;
		
			for (I = 0; I <= FList.Count - 1; I += 1)
			{
				if (((TRowIdGroup) FList[I]).IDList.IndexOf(aId) >= 0)
				{
					Result = (TRowIdGroup) FList[I];
					break;
				}
			}
			
			return Result;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public Type ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		public static string ClassName(Type Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		public static bool ClassNameIs(Type Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		public static Type ClassParent(Type Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		public static Type ClassInfo(Type Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		public static bool InheritsFrom(Type Self, Type AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		public static System.Reflection.MemberInfo MethodAddress(Type Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		public static string MethodName(Type Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TRowIdGroupList()
		{
global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(RowIdGroupUnit.Units.RowIdGroupUnit).TypeHandle);
		}
	}

} // RowIdGroupUnit
