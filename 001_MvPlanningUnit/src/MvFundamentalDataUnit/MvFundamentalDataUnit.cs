/*
 * Links fundamental data to error checking. TFundamentalDataErrorHandler implements IErrorSeeker,
 * and SeekErrors hands the storage unit to TMvFundamentalDataModel.AuditErrorsControles. The
 * remaining members forward Delphi TObject calls to TObjectHelper.
 */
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
		/// A null storage unit is skipped without error. Any other value must be a
		/// TAuditStorageUnit, or the cast throws InvalidCastException.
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


		/// <summary>
		/// Instance members pass this and static ones pass the Self class reference to
		/// TObjectHelper, returning its result. Class results are cast to _TClass.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: TAliasType(typeof(TClass))]
		public TClass ClassType()
		{
			return (Borland.Delphi._TClass)TObjectHelper.ClassType(this);
		}

		[TMethod(4u)]
		public static string ClassName(MetaTFundamentalDataErrorHandler Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(4u)]
		public static bool ClassNameIs(MetaTFundamentalDataErrorHandler Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(4u)]
		[return: TAliasType(typeof(TClass))]
		public static TClass ClassParent(MetaTFundamentalDataErrorHandler Self)
		{
			return (Borland.Delphi._TClass)TObjectHelper.ClassParent(Self);
		}

		[TMethod(4u)]
		public static Type ClassInfo(MetaTFundamentalDataErrorHandler Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(4u)]
		public static bool InheritsFrom(MetaTFundamentalDataErrorHandler Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(4u)]
		public static System.Reflection.MemberInfo MethodAddress(MetaTFundamentalDataErrorHandler Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(4u)]
		public static string MethodName(MetaTFundamentalDataErrorHandler Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		/// <summary>
		/// Message is passed by ref, so changes made during dispatch reach the caller.
		/// </summary>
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
