/*
 * Gives a plain class the basic object members, each forwarding directly to TObjectHelper with
 * either this instance or the passed Self. The class keeps no state of its own. The instance
 * members act on this object, and the static ones act on the Self argument. Before any member is
 * used, the static constructor forces the AuditAccumulationMetUnit.Units.AuditAccumulationMetUnit
 * type to be initialized.
 */
namespace AuditAccumulationMetUnit
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	using Borland.Delphi;

	[Borland.Delphi.TUnitName("AuditAccumulationMetUnit")]
	public partial class TAuditAccumulationMet /* : System.Object */
	{
		public void Free()
		{
			TObjectHelper.Free(this);
		}

		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}

		[Borland.Delphi.TMethod(4u)]
		public static string ClassName(ade Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(ade Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ade Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(ade Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(ade Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethod(4u)]
		public static MemberInfo MethodAddress(ade Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(ade Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self, ACode);
		}

		public object FieldAddress([In]string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}

		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}

		static TAuditAccumulationMet()
		{
			// RunClassConstructor runs that type's static constructor at most once, so its setup
			// is complete before any member of this class executes.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditAccumulationMetUnit.Units.AuditAccumulationMetUnit).TypeHandle);
		}

		public TAuditAccumulationMet()
			: base()
		{
		}
	} // class TAuditAccumulationMet
}
