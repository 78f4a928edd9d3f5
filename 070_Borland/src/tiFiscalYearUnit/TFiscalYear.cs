/*
 * Holds a fiscal year as a start date, a stop date and a period id string, exposed through
 * properties. A date of 0 means unset, and the constructor gives that value to both dates. The
 * read-only FiscalYear property builds display text from the two dates only when both are set.
 * Assign copies all three values, and IsEqual compares all three, which is how a client record
 * copies and compares its fiscal year.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using Borland.Delphi;
using Borland.Vcl.Units;


namespace tiFiscalYearUnit
{

	[TUnitName("tiFiscalYearUnit")]
	public partial class TFiscalYear
	{
		internal TDateTime fStart;
		internal TDateTime FStop;
		internal string FPeriodIdStr;

		//method
		internal string GetFiscalYear()
		{
			// Returns an empty string unless both dates are nonzero; for example, Start set with
			// Stop still 0 gives "". Otherwise the two DateToStr texts are joined by
			// SysUtils.DateSeparator.
			string Result = SysUtils.EmptyStr;
			if (!(this.fStart == 0) && !(this.FStop == 0))
			{
				Result = SysUtils.DateToStr(this.fStart) + SysUtils.DateSeparator + SysUtils.DateToStr(this.FStop);
			}
			return Result;
		}

		//-----------------------------------------------------------------------
		//constructor
		public TFiscalYear()
		{
			// 0 marks each date as unset, which GetFiscalYear checks for.
			this.fStart = 0;
			this.FStop = 0;
			this.FPeriodIdStr = SysUtils.EmptyStr;
		}

		//-----------------------------------------------------------------------
		//method
		public bool IsEqual(tiFiscalYearUnit.TFiscalYear AFiscalYear)
		{
			// All three values must match, with PeriodIdStr compared ordinally, so case matters.
			return ((this.Start == AFiscalYear.Start) && (this.Stop == AFiscalYear.Stop) && (this.PeriodIdStr == AFiscalYear.PeriodIdStr));
		}

		//-----------------------------------------------------------------------
		//method
		public void Assign(TFiscalYear FiscalYear)
		{
			// Copies the backing fields directly, so the result is the same as copying through the
			// properties.
			this.fStart = FiscalYear.fStart;
			this.FStop = FiscalYear.FStop;
			this.FPeriodIdStr = FiscalYear.FPeriodIdStr;
		}

		[Browsable(false), TDate]
		//property
		public TDateTime Start
		{
			[return: TDate]
			get
			{
				return fStart;
			}
			[param: TDate]
			set
			{
				fStart = value;
			}
		}

		[Browsable(false), TDate]
		//property
		public TDateTime Stop
		{
			[return: TDate]
			get
			{
				return FStop;
			}
			[param: TDate]
			set
			{
				FStop = value;
			}
		}

		[Browsable(false)]
		//property
		public string PeriodIdStr
		{
			get
			{
				return FPeriodIdStr;
			}
			set
			{
				FPeriodIdStr = value;
			}
		}

		[Browsable(false)]
		//property
		public string FiscalYear
		{
			get
			{
				return GetFiscalYear();
			}
		}

		/// <summary>
		/// This member and those below forward to TObjectHelper; the class-level ones take the
		/// metaclass as Self.
		/// </summary>
		public System.Object FieldAddress(string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}


		public void Free()
		{
			TObjectHelper.Free(this);
		}


		public TClass ClassType()
		{
			return TObjectHelper.ClassType(this);
		}


		[TMethod(0x4)]
		public static System.String ClassName(TFiscalYear.MetaClass Self)
		{
			return TObjectHelper.ClassName(Self);
		}


		[TMethod(0x4)]
		public static bool ClassNameIs(TFiscalYear.MetaClass Self, string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}


		[TMethod(0x4)]
		public static TClass ClassParent(TFiscalYear.MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self);
		}


		[TMethod(0x4)]
		public static Type ClassInfo(TFiscalYear.MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}


		[TMethod(0x4)]
		public static bool InheritsFrom(TFiscalYear.MetaClass Self, TClass AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}


		[TMethod(0x4)]
		public static System.Reflection.MemberInfo MethodAddress(TFiscalYear.MetaClass Self, string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}


		[TMethod(0x4)]
		public static System.String MethodName(TFiscalYear.MetaClass Self, System.Reflection.MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}


		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		static TFiscalYear() { System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(tiFiscalYearUnit.Units.tiFiscalYearUnit).TypeHandle); }
	}
}
