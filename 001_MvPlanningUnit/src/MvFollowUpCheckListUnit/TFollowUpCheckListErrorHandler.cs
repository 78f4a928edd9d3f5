/*
 * Hands error seeking for the follow-up checklist to the model's own audit routine and forwards
 * the standard object helpers, such as Free and ClassName, to TObjectHelper. SeekErrors passes the
 * storage unit it receives straight to TMvFollowUpCheckListModel.AuditErrorsControles.
 */
using System;
using System.Reflection;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace MvFollowUpCheckListUnit
{
	[Borland.Delphi.TUnitNameAttribute("MvFollowUpCheckListUnit")]
	public class TFollowUpCheckListErrorHandler : ErrorRegistrationUnit.IErrorSeeker
	{
		
		/// <summary>
		/// A null AppStorageUnit goes through the cast and reaches the model as null. A non-null
		/// one that is not a TAuditStorageUnit makes the cast throw InvalidCastException before the
		/// audit runs.
		/// </summary>
		public void SeekErrors(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, ErrorRegistrationUnit.TTimePoint TimePoint)
		{
			AuditStorageUnit.TAuditStorageUnit auditStorageUnit = ((AuditStorageUnit.TAuditStorageUnit) AppStorageUnit);
			TMvFollowUpCheckListModel.AuditErrorsControles(AppStorageUnit);
		}
		
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		/// <summary>
		/// Wraps a class reference so the static class-level helpers below can take it as their
		/// Self argument and forward it to TObjectHelper.
		/// </summary>
		public struct MetaClass
		{
			public __na21253d601aa31a4612b438b Class;
		}
		
		[TMethodAttribute(4)]public static string ClassName(MetaClass Self)
		{
			return TObjectHelper.ClassName(Self.Class);
		}
		
		[TMethodAttribute(4)]public static bool ClassNameIs(MetaClass Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self.Class, Name);
		}
		
		[TMethodAttribute(4)][return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]public static __na21253d601aa31a4612b438b ClassParent(MetaClass Self)
		{
			return TObjectHelper.ClassParent(Self.Class);
		}
		
		[TMethodAttribute(4)]public static System.Type ClassInfo(MetaClass Self)
		{
			return TObjectHelper.ClassInfo(Self.Class);
		}
		
		[TMethodAttribute(4)]public static bool InheritsFrom(MetaClass Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self.Class, AClass);
		}
		
		[TMethodAttribute(4)]public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self.Class, AName);
		}
		
		[TMethodAttribute(4)]public static string MethodName(MetaClass Self, MemberInfo ACode)
		{
			return TObjectHelper.MethodName(Self.Class, ACode);
		}
		
		public object FieldAddress([In] string AName)
		{
			return TObjectHelper.FieldAddress(this, AName);
		}
		
		public void Dispatch(ref object Message)
		{
			TObjectHelper.Dispatch(this, ref Message);
		}
		/// <summary>
		/// Forces the static initializer of Units.MvFollowUpCheckListUnit to run before this class
		/// is first used.
		/// </summary>
		static TFollowUpCheckListErrorHandler()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Units.MvFollowUpCheckListUnit).TypeHandle);
		}
	}
}
