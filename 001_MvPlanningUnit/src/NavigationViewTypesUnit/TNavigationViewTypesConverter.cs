/*
 * Translates between TActiveStage values and fixed lower-case stage strings, in both directions.
 * ConvertToStr and StrToActiveStage share the same six literals, so converting any of those six
 * stages to a string and back gives the same stage. Any other stage, asNone included, becomes an
 * empty string. Any string that matches no literal comes back as asNone, so the round trip from
 * asNone is also stable. The remaining members forward to TObjectHelper.
 */
namespace NavigationViewTypesUnit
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
	
	/// <summary>
	///  This class contains routines to convert from TActiveStage to a
	/// string and vice versa.
	/// </summary>
	[TUnitName("NavigationViewTypesUnit")]
	public partial class TNavigationViewTypesConverter
	{
		/// <summary>
		/// Converts a TActiveStage value to its string.
		/// </summary>
		public static System.String ConvertToStr(TActiveStage ActiveStage)
		{
			// Each literal must stay identical to its counterpart in StrToActiveStage, spelling
			// included, or that stage stops converting back.
			System.String result;
			switch (ActiveStage)
			{
				case TActiveStage.asPlane:  {
					result = "planning";
					break;
				}
				case TActiveStage.asExamening:  {
					result = "examening";
					break;
				}
				case TActiveStage.asConclusion:  {
					result = "conclusion";
					break;
				}
				case TActiveStage.asReporting:  {
					result = "reporting";
					break;
				}
				case TActiveStage.asFundamentalData:  {
					result = "fundamental-data";
					break;
				}
				case TActiveStage.asAnalysis:  {
					result = "analysis";
					break;
				}
				// Covers asNone and any other value not listed; StrToActiveStage turns the empty
				// string back into asNone.
				default:  {
					result = "";
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Converts a string to a TActiveStage value.
		/// </summary>
		public static TActiveStage StrToActiveStage([System.Runtime.InteropServices.In] System.String ActiveStageStr)
		{
			TActiveStage result;
			// Matching is case-insensitive through AnsiSameText, so "Planning" and "PLANNING" both
			// give asPlane. Surrounding spaces are not trimmed, so " planning" gives asNone.
			if (SysUtils.AnsiSameText(ActiveStageStr, "planning"))
			{
				result = TActiveStage.asPlane;
			}
			else if (SysUtils.AnsiSameText(ActiveStageStr, "examening"))
			{
				result = TActiveStage.asExamening;
			}
			else if (SysUtils.AnsiSameText(ActiveStageStr, "conclusion"))
			{
				result = TActiveStage.asConclusion;
			}
			else if (SysUtils.AnsiSameText(ActiveStageStr, "reporting"))
			{
				result = TActiveStage.asReporting;
			}
			else if (SysUtils.AnsiSameText(ActiveStageStr, "fundamental-data"))
			{
				result = TActiveStage.asFundamentalData;
			}
			else if (SysUtils.AnsiSameText(ActiveStageStr, "analysis"))
			{
				result = TActiveStage.asAnalysis;
			}
			else
			{
				// Any input that matches no literal, including an empty string, falls back to
				// asNone instead of failing.
				result = TActiveStage.asNone;
			}
			return result;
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
		public static System.String  ClassName(TNavigationViewTypesConverter.kd Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  ClassNameIs(TNavigationViewTypesConverter.kd Self, [System.Runtime.InteropServices.In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b  ClassParent(TNavigationViewTypesConverter.kd Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type  ClassInfo(TNavigationViewTypesConverter.kd Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  InheritsFrom(TNavigationViewTypesConverter.kd Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress(TNavigationViewTypesConverter.kd Self, [System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static System.String  MethodName(TNavigationViewTypesConverter.kd Self, System.Reflection.MemberInfo ACode)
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
		static TNavigationViewTypesConverter()
		{
			// Runs the class constructor of NavigationViewTypesUnit before this class is first
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(NavigationViewTypesUnit.Units.NavigationViewTypesUnit).TypeHandle);
		}
		/// <summary>
		/// Both conversion methods are static, so no instance is needed to call them.
		/// </summary>
		public TNavigationViewTypesConverter()
		{
		}
	}
}
