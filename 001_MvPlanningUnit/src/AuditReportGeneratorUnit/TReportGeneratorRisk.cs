/*
 * Holds one risk line for a generated audit report: its text, the posts and account claim
 * references it concerns, and its kind. TReportGeneratorData.AddRisk creates these objects and
 * appends them to its Risks list. When created that way, the strings are stored trimmed and Text
 * is never blank. The other members forward to TObjectHelper, and the static constructor runs the
 * unit's class constructor first.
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
	public partial class TReportGeneratorRisk
	{
		/// <summary>
		/// The field is public and unchecked, so the non-blank rule holds only for risks made by
		/// AddRisk.
		/// </summary>
		public System.String Text;
		/// <summary>
		/// Kept as a single string, trimmed by AddRisk; no splitting or validation happens here.
		/// </summary>
		public System.String Posts;
		public System.String AccountClaimRefs;
		/// <summary>
		/// Set from the aKind argument of AddRisk.
		/// </summary>
		public TReportGeneratorRiskKind Kind;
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
		public static System.String  ClassName(TReportGeneratorRisk.kg Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  ClassNameIs(TReportGeneratorRisk.kg Self, [System.Runtime.InteropServices.In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b  ClassParent(TReportGeneratorRisk.kg Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type  ClassInfo(TReportGeneratorRisk.kg Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  InheritsFrom(TReportGeneratorRisk.kg Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress(TReportGeneratorRisk.kg Self, [System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static System.String  MethodName(TReportGeneratorRisk.kg Self, System.Reflection.MemberInfo ACode)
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
		/// <summary>
		/// Runs the unit's class constructor before this class is first used.
		/// </summary>
		static TReportGeneratorRisk()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
		}
	}
}
