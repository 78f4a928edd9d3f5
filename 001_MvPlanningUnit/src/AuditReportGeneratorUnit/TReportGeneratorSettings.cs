/*
 * Holds the options for one report generation run. These are the report header, whether notes and
 * amounts are included, a status set, and a flag for each report kind, plus an index for the
 * letter-to-board report. Every property reads and writes its backing field directly, with no
 * checks and no side effects, unlike the value setters in TReportGeneratorData. The other members
 * forward to TObjectHelper, and the static constructor runs the unit's class constructor first.
 */
namespace AuditReportGeneratorUnit
{
	using System;
	using Borland.Delphi;
	using Borland.Delphi.Interfaces;
	using Borland.Delphi.Delegates;
	using Borland.Delphi.Callbacks;
	using Borland.Vcl.Units;
	using Borland.Vcl;
	using System.Reflection;
	using Borland.Delphi.Collections;
	using Borland.Delphi.Types;
	
	[TUnitName("AuditReportGeneratorUnit")]
	public partial class TReportGeneratorSettings
	{
		/// <summary>
		/// Stored as given; a null or empty header is not rejected.
		/// </summary>
		internal System.String FReportHeader;
		internal System.Boolean FIncludeNotes;
		/// <summary>
		/// IncludeNotes and IncludeAmounts are plain flags, and setting IncludeAmounts does not
		/// touch the PrintValues of any section.
		/// </summary>
		internal System.Boolean FIncludeAmounts;
		/// <summary>
		/// The Statuses setter replaces this value as a whole, with no merging.
		/// </summary>
		internal TReportGeneratorStatuses FStatuses;
		internal System.Boolean FLetterToBoardReport;
		/// <summary>
		/// Kept independently of LetterToBoardReport: it is stored and returned even when that flag
		/// is false. Any Int32 is accepted, including negative values.
		/// </summary>
		internal System.Int32 FLetterToBoardIndex;
		/// <summary>
		/// The report-kind flags are independent booleans, and nothing here stops several of them,
		/// or none, from being true at once.
		/// </summary>
		internal System.Boolean FSumOfRisksReport;
		internal System.Boolean FASMReport;
		internal System.Boolean FSRMReport;
		internal System.Boolean FCompleteReport;
		/// <summary>
		/// Properties.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.String ReportHeader
		{
			get
			{
				return FReportHeader;
			}
			
			set
			{
				FReportHeader = value;
			}
		}
		/// <summary>
		/// Browsable(false) hides each property from the designer's property list but does not
		/// affect access from code.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		public System.Boolean IncludeNotes
		{
			get
			{
				return FIncludeNotes;
			}
			
			set
			{
				FIncludeNotes = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Boolean IncludeAmounts
		{
			get
			{
				return FIncludeAmounts;
			}
			
			set
			{
				FIncludeAmounts = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Boolean LetterToBoardReport
		{
			get
			{
				return FLetterToBoardReport;
			}
			
			set
			{
				FLetterToBoardReport = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Int32 LetterToBoardIndex
		{
			get
			{
				return FLetterToBoardIndex;
			}
			
			set
			{
				FLetterToBoardIndex = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Boolean SumOfRisksReport
		{
			get
			{
				return FSumOfRisksReport;
			}
			
			set
			{
				FSumOfRisksReport = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Boolean ASMReport
		{
			get
			{
				return FASMReport;
			}
			
			set
			{
				FASMReport = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Boolean SRMReport
		{
			get
			{
				return FSRMReport;
			}
			
			set
			{
				FSRMReport = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public System.Boolean CompleteReport
		{
			get
			{
				return FCompleteReport;
			}
			
			set
			{
				FCompleteReport = value;
			}
		}
		[System.ComponentModel.Browsable(false)]
		public TReportGeneratorStatuses Statuses
		{
			get
			{
				return FStatuses;
			}
			
			set
			{
				FStatuses = value;
			}
		}
		public void  Free()
		{
			Borland.Delphi.TObjectHelper.Free(this);
		}
		
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b  ClassType()
		{
			return Borland.Delphi.TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// These static class-level helpers pass Self unchanged to the matching TObjectHelper
		/// routine.
		/// </summary>
		[TMethod(4u)]
		public static System.String  ClassName(TReportGeneratorSettings.kh Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  ClassNameIs(TReportGeneratorSettings.kh Self, [System.Runtime.InteropServices.In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b  ClassParent(TReportGeneratorSettings.kh Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type  ClassInfo(TReportGeneratorSettings.kh Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  InheritsFrom(TReportGeneratorSettings.kh Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress(TReportGeneratorSettings.kh Self, [System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static System.String  MethodName(TReportGeneratorSettings.kh Self, System.Reflection.MemberInfo ACode)
		{
			return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
		}
		public System.Object  FieldAddress([System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
		}
		public void  Dispatch(ref System.Object Message)
		{
			Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
		}
		static TReportGeneratorSettings()
		{
			// Makes sure the class constructor of AuditReportGeneratorUnit has run before this
			// class is used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
		}
	}
}
