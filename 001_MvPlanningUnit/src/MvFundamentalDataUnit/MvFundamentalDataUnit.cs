using System;
using System.Runtime.InteropServices;

using Mp = CyveviaSystemTypes;

using Borland.Delphi;
using Borland.Vcl;
using Type = System.Type;

namespace MvFundamentalDataUnit
{
	using BaseAppStorageUnit;
	using AuditStorageUnit;
	using ErrorRegistrationUnit;
	using TClass = Borland.Delphi._TClass;
	


	namespace Units
	{
		public partial class MvFundamentalDataUnit
		{
		}
	}

	[TUnitName("MvFundamentalDataUnit")]
	public partial class TFundamentalDataErrorHandler : IErrorSeeker
	{
		/// <summary>
		/// Error seeker for fundamental data; a null storage is skipped silently, otherwise it must
		/// be a TAuditStorageUnit or the cast throws.
		/// </summary>
		public void SeekErrors(TBaseAppStorageUnit AppStorageUnit, TTimePoint TimePoint)
		{
			AuditStorageUnit.TAuditStorageUnit AStorage;

			if (AppStorageUnit != null)
			{
				AStorage = (AuditStorageUnit.TAuditStorageUnit)AppStorageUnit;
				TMvFundamentalDataModel.AuditErrorsControles(AStorage);
			}
		}


		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			TClass Result;
			Result = (Borland.Delphi._TClass)TObjectHelper.ClassType(this);
			return Result;
		}

		[TMethod(4u)]
		public static string ClassName(MetaTFundamentalDataErrorHandler Self)
		{
			string Result;
			Result = TObjectHelper.ClassName(Self);
			return Result;
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTFundamentalDataErrorHandler Self, [In] string Name)
		{
			bool Result;
			Result = TObjectHelper.ClassNameIs(Self, Name);
			return Result;
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTFundamentalDataErrorHandler Self)
		{
			TClass Result;
			Result = (Borland.Delphi._TClass)TObjectHelper.ClassParent(Self);
			return Result;
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTFundamentalDataErrorHandler Self)
		{
			Type Result;
			Result = TObjectHelper.ClassInfo(Self);
			return Result;
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTFundamentalDataErrorHandler Self, TClass AClass)
		{
			bool Result;
			Result = TObjectHelper.InheritsFrom(Self, AClass);
			return Result;
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTFundamentalDataErrorHandler Self, [In] string AName)
		{
			System.Reflection.MemberInfo Result;
			Result = TObjectHelper.MethodAddress(Self, AName);
			return Result;
		}

		[TMethod(4u)]
		public static string MethodName(MetaTFundamentalDataErrorHandler Self, System.Reflection.MemberInfo ACode)
		{
			string Result;
			Result = TObjectHelper.MethodName(Self, ACode);
			return Result;
		}

		public object FieldAddress([In] string AName)
		{
			object Result;
			Result = TObjectHelper.FieldAddress(this, AName);
			return Result;
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
			return;
		}

		static TFundamentalDataErrorHandler()
		{
		}
	}
}
