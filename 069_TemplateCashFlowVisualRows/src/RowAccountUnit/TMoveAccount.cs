/*
 * Pairs an account id with a row-account list and exposes both as read-only properties. It also
 * forwards Delphi-style object methods such as Free and ClassName to TObjectHelper.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;

namespace RowAccountUnit
{
	[TUnitName("RowAccountUnit")]
	public partial class TMoveAccount : System.Object
	{
		internal string FAccountId;
		internal TRowAccountList FRowAccountList;

		/// <summary>
		/// Stores both arguments as given, without null checks.
		/// </summary>
		public TMoveAccount(string aAccountId, TRowAccountList aRowAccountList)
		{
			FAccountId = aAccountId;
			FRowAccountList = aRowAccountList;
		}

		/// <summary>
		/// Browsable(false) hides the property from designer property grids; with only a getter,
		/// code outside this assembly cannot change the id after construction.
		/// </summary>
		[Browsable(false)]
		public string AccountId
		{
			get => FAccountId;
		}

		[Browsable(false)]
		public TRowAccountList RowAccountList
		{
			get => FRowAccountList;
		}

		/// <summary>
		/// Passes this instance to TObjectHelper.Free; the members below forward to TObjectHelper
		/// the same way, passing Self or this.
		/// </summary>
		public void Free() => TObjectHelper.Free(this);

		public __na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);

		public static string ClassName(fh Self) => TObjectHelper.ClassName(Self);

		public static bool ClassNameIs(fh Self, [In] string Name) => TObjectHelper.ClassNameIs(Self, Name);

		public static __na21253d601aa31a4612b438b ClassParent(fh Self) => TObjectHelper.ClassParent(Self);

		public static Type ClassInfo(fh Self) => TObjectHelper.ClassInfo(Self);

		public static bool InheritsFrom(fh Self, __na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);

		public static MemberInfo MethodAddress(fh Self, [In] string AName) => TObjectHelper.MethodAddress(Self, AName);

		public static string MethodName(fh Self, MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);

		public Object FieldAddress([In] string AName) => TObjectHelper.FieldAddress(this, AName);

		public void Dispatch(ref Object Message) => TObjectHelper.Dispatch(this, ref Message);

		/// <summary>
		/// Runs the RowAccountUnit unit's class constructor before this type is first used, so that
		/// unit's initialization has already happened.
		/// </summary>
		static TMoveAccount() => RuntimeHelpers.RunClassConstructor(typeof(RowAccountUnit.Units.RowAccountUnit).TypeHandle);
	}
}
