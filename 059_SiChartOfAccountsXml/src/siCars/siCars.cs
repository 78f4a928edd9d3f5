/*
 * Computes a car benefit value from a row's model year and list price, using three parameters held
 * on a single shared instance. GetInstance creates that instance on its first call, stores it in
 * siCars.Units.siCars.NorneFenEvalExpressonInstance and returns the same one afterwards, so
 * changes to its fields affect every later evaluation. TNorneFenRec groups a car's name, prices,
 * year and code as plain fields.
 */
using Borland.Delphi;
using Borland.Vcl;
using StructuredInfoUnit;
using System;
using System.Runtime.InteropServices;


namespace siCars
{
	[TUnitName("siCars")]
	public partial class TNorneFenEvalExpresson : IDisposable
	{
		/// <summary>
		/// Only Dispose sets this flag, and only once; Dispose releases nothing else.
		/// </summary>
		new protected internal bool Disposed_;
		/// <summary>
		/// Basbelopp is the amount that all thresholds scale from, and Statslaneranta is a
		/// percentage that the formula divides by 100. The constructor sets these two, together
		/// with IncomeYear, to 45500, 0.5 and 2018.
		/// </summary>
		public double Basbelopp;
		public double Statslaneranta;
		public int IncomeYear;
		protected internal TNorneFenEvalExpresson() : base()
		{
			IncomeYear = 2018;
			Basbelopp = 45500;
			Statslaneranta = 0.5;
		}

		public virtual void Dispose()
		{
			if (!this.Disposed_)
			{
				this.Disposed_ = true;
			}
		}

		/// <summary>
		/// Self is not used; on the first call the instance is built with the constructor defaults.
		/// </summary>
		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static TNorneFenEvalExpresson GetInstance(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self)
		{
			if (siCars.Units.siCars.NorneFenEvalExpressonInstance == null)
				siCars.Units.siCars.NorneFenEvalExpressonInstance = new TNorneFenEvalExpresson();
			return siCars.Units.siCars.NorneFenEvalExpressonInstance;
		}

		/// <summary>
		/// Reads "year" and "price" from the row; "price" must hold a TDoubleCyveviaData or the cast
		/// yields null and reading Value throws.
		/// </summary>
		public TCyveviaData EvalCarListExpression(TStructuredInfo SI, TStructuredInfoRow Row, TStructuredInfoColumn Column)
		{
			TCyveviaData result;
			double BenefitValue, FinalListPrice, PriceAdd, ListPrice;
			string year = Row.GetFormatedValue("year");
			ListPrice = (Row.GetValue("price") as TDoubleCyveviaData).Value;

			// The age check compares year strings, so for IncomeYear 2018 it passes for "2012" and
			// earlier four-digit years. With the defaults, a 150000 car from "2010" is raised to
			// the floor of 4 * 45500 = 182000.
			if ((IncomeYear > 2004) && (Borland.Vcl.Units.SysUtils.IntToStr(IncomeYear - 6).CompareTo(year) >= 0) && (ListPrice < 4 * Basbelopp))
			{
				FinalListPrice = 4 * Basbelopp;
			}
			else
			{
				// Before 2005 the age threshold is five years instead of six.
				if ((IncomeYear <= 2004) && (Borland.Vcl.Units.SysUtils.IntToStr(IncomeYear - 5).CompareTo(year) >= 0) && (ListPrice < 4 * Basbelopp))
					FinalListPrice = 4 * Basbelopp;
				else
					FinalListPrice = ListPrice;
			}

			// For a 150000 car from 2010 with the defaults, the sum is 0.317 * 45500 = 14423.5,
			// plus 0.09 * 182000 = 16380, plus 0.00375 * 182000 = 682.5, giving 31486.
			if (IncomeYear >= 2008)
				BenefitValue = (0.317 * Basbelopp) +
					(0.09 * Math.Min(FinalListPrice, 7.5 * Basbelopp)) +
					((Statslaneranta * 0.75) / 100) * FinalListPrice;
			else
				BenefitValue = (0.3 * Basbelopp) +
					(0.09 * Math.Min(FinalListPrice, 7.5 * Basbelopp)) +
					((Statslaneranta * 0.75) / 100) * FinalListPrice;

			// This uses the unadjusted ListPrice. For 150000 the result is (150000 - 341250) *
			// 0.2, which is negative, so nothing is added.
			PriceAdd = (ListPrice - Basbelopp * 7.5) * 0.2;
			if (PriceAdd > 0)
				BenefitValue = BenefitValue + PriceAdd;

			// Rounds to a whole number, then truncates to hundreds: 31486 becomes 314.86, Int
			// gives 314, and the result is 31400.
			BenefitValue = Borland.Delphi.Units.System.Int((Math.Round(BenefitValue) / 100)) * 100;

			result = new TDoubleCyveviaData(BenefitValue, false);
			return result;
		}


		public void Free()
		{
			TObjectHelper.Free(this);
		}

		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static string ClassName(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static bool ClassNameIs(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static TClass ClassParent(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static Type ClassInfo(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static bool InheritsFrom(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static System.Reflection.MemberInfo MethodAddress(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[TMethod(Borland.Delphi.MethodFlag.ccRegister)]
		public static string MethodName(TNorneFenEvalExpresson.MetaTNorneFenEvalExpresson Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
	}

	[StructLayout(LayoutKind.Auto), TUnitName("siCars")]
	public struct TNorneFenRec
	{
		public string Name;
		public double NewCarListPrice;
		public double BenefitValue;
		public string Year;
		public string Code;
	}
}
