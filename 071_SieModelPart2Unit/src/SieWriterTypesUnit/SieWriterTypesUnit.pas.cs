/*
 * Holds three read-only results: two file-name strings and an integer success code. The backing
 * fields are internal, so only code in the same assembly can assign them, and callers read them
 * through getter-only properties. The remaining instance and static methods forward TObject-style
 * services to TObjectHelper.
 */
using Borland.Delphi;
using System;
using System.ComponentModel;

namespace SieWriterTypesUnit
{
	namespace Units
	{
		[TUnitName("SieWriterTypesUnit")]
		public class SieWriterTypesUnit
		{
		}
	}

	[TUnitName("SieWriterTypesUnit")]
	public partial class TSieWriterOutParameters
	{
		/// <summary>
		/// These strings stay null until other code in the assembly sets them, and the getters
		/// return them exactly as stored.
		/// </summary>
		internal string FFileNameInclusivePath;
		internal string FFileNameExclusivePath;
		/// <summary>
		/// This is 0 if it is never assigned.
		/// </summary>
		internal int FSuccessCode;
		[Browsable(false)]
		public string FileNameInclusivePath
		{
			get
			{
				return FFileNameInclusivePath;
			}
		}

		[Browsable(false)]
		public string FileNameExclusivePath
		{
			get
			{
				return FFileNameExclusivePath;
			}
		}

		[Browsable(false)]
		public int SuccessCode
		{
			get
			{
				return FSuccessCode;
			}
		}

		/// <summary>
		/// This method and the static members below delegate to TObjectHelper, passing either this
		/// instance or the metaclass Self.
		/// </summary>
		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(4)]
		public static string ClassName(MetaTSieWriterOutParameters Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4)]
		public static bool ClassNameIs(MetaTSieWriterOutParameters Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTSieWriterOutParameters Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(4)]
		public static System.Type ClassInfo(MetaTSieWriterOutParameters Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4)]
		public static bool InheritsFrom(MetaTSieWriterOutParameters Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTSieWriterOutParameters Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4)]
		public static string MethodName(MetaTSieWriterOutParameters Self, System.Reflection.MemberInfo ACode)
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

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		/// <summary>
		/// Forces the unit class's static constructor to run before this type is first used.
		/// </summary>
		static TSieWriterOutParameters()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.SieWriterTypesUnit).TypeHandle);
		}
	}
}
