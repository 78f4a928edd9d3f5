/*
 * Holds one header and text pair for a generated audit report. TReportGeneratorData.AddComment
 * creates these objects and keeps them in its Comments list. The remaining members forward to
 * Borland.Delphi.TObjectHelper, which gives the class the usual Delphi object methods. The static
 * constructor makes sure the unit's class constructor has run first.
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
	public partial class TReportGeneratorComment
	{
		/// <summary>
		/// The field is public and unchecked, so the header may be any string, including an empty
		/// one.
		/// </summary>
		public System.String Header;
		/// <summary>
		/// Text added through the status-checked AddComment overload is never blank after trimming,
		/// but it is stored untrimmed.
		/// </summary>
		public System.String Text;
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
		/// These static class-level methods pass the Self argument unchanged to the matching
		/// TObjectHelper routine.
		/// </summary>
		[TMethod(4u)]
		public static System.String  ClassName(TReportGeneratorComment.kf Self)
		{
			return Borland.Delphi.TObjectHelper.ClassName(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  ClassNameIs(TReportGeneratorComment.kf Self, [System.Runtime.InteropServices.In] System.String Name)
		{
			return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethod(4u)]
		[return : TAliasType(typeof(__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b  ClassParent(TReportGeneratorComment.kf Self)
		{
			return Borland.Delphi.TObjectHelper.ClassParent(Self);
		}
		[TMethod(4u)]
		public static System.Type  ClassInfo(TReportGeneratorComment.kf Self)
		{
			return Borland.Delphi.TObjectHelper.ClassInfo(Self);
		}
		[TMethod(4u)]
		public static System.Boolean  InheritsFrom(TReportGeneratorComment.kf Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethod(4u)]
		public static System.Reflection.MemberInfo  MethodAddress(TReportGeneratorComment.kf Self, [System.Runtime.InteropServices.In] System.String AName)
		{
			return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethod(4u)]
		public static System.String  MethodName(TReportGeneratorComment.kf Self, System.Reflection.MemberInfo ACode)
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
		/// Runs the class constructor of AuditReportGeneratorUnit before this class is first used.
		/// </summary>
		static TReportGeneratorComment()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AuditReportGeneratorUnit.Units.AuditReportGeneratorUnit).TypeHandle);
		}
	}
}
