/*
 * Forwards the basic object members to TObjectHelper and adds two static queries about the active
 * configuration. Each forwarding member passes this instance, or the Self argument for static
 * ones, straight to the helper and returns its result. The static constructor makes sure the
 * AuditMiscUnit.Units.AuditMiscUnit type is initialized first. ActiveMallType and IsArlActive
 * ignore Self and return fixed values.
 */
namespace AuditMiscUnit
{
	using System;
	using System.Reflection;
	using System.Runtime.InteropServices;

	using Borland.Delphi;

	using ReSimpleTypesUnit;

	[Borland.Delphi.TUnitName("AuditMiscUnit")]
	public partial class TAuditMisc /* : System.Object */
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
		public static string ClassName(adf Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool ClassNameIs(adf Self, [In]string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[Borland.Delphi.TMethod(4u)]
		[return: Borland.Delphi.TAliasType(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(adf Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static System.Type ClassInfo(adf Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool InheritsFrom(adf Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[Borland.Delphi.TMethod(4u)]
		public static MemberInfo MethodAddress(adf Self, [In]string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}

		[Borland.Delphi.TMethod(4u)]
		public static string MethodName(adf Self, MemberInfo ACode)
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

		static TAuditMisc()
		{
			// Forces that type's static constructor to run once before anything in this class is
			// used.
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::AuditMiscUnit.Units.AuditMiscUnit).TypeHandle);
		}

		public TAuditMisc()
			: base()
		{
		}

		[Borland.Delphi.TMethod(4u)]
		public static ReSimpleTypesUnit.TTemplateType ActiveMallType(adf Self)
		{
			// Returns ttARL_RS on every call, whatever Self is, so callers that branch on the type
			// always take the ttARL_RS path.
			return TTemplateType.ttARL_RS;
		}

		[Borland.Delphi.TMethod(4u)]
		public static bool IsArlActive(adf Self)
		{
			// Always true, independent of Self or any stored state.
			return true;
		}
	} // class TAuditMisc
}
