/*
 * Creates model managers for the NorteTo.IMEPModelManagerCreator interface, each seeded with a
 * root id held in one static field. Because RootId is static, setting it affects every creator,
 * and it must be set before CreateModelManager for a new manager to receive it. The remaining
 * members forward to TObjectHelper, passing this or the Self argument.
 */
using Borland.Delphi;
using Borland.Vcl;
using DelfTypesUnit;
using StorageXmlIndexUnit;
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms;


namespace DelfModelManagerUnit
{
	[TUnitNameAttribute("DelfModelManagerUnit")]
	public partial class TDelfModelManagerCreator : NorteTo.IMEPModelManagerCreator
	{
		/// <summary>
		/// Shared by all instances and read afresh on each CreateModelManager call.
		/// </summary>
		internal static int FRootId;
		/// <summary>
		/// Each call builds a new TDelfModelManager from the current FRootId. If RootId is set to 5
		/// and later to 7, managers created between the two assignments get 5 and later ones get 7.
		/// </summary>
		internal DataModelTypes.IMEPModelManager CreateModelManager()
		{
			return new TDelfModelManager(TDelfModelManagerCreator.FRootId);
		}
		/// <summary>
		/// The explicit interface member only forwards to the internal method, so both paths read
		/// the same static root id.
		/// </summary>
		DataModelTypes.IMEPModelManager NorteTo.IMEPModelManagerCreator.CreateModelManager()
		{
			return this.CreateModelManager();
		}
		[Browsable(false)]
		public static int RootId
		{
			get
			{
				return TDelfModelManagerCreator.FRootId;
			}
			set
			{
				TDelfModelManagerCreator.FRootId = value;
			}
		}
		/// <summary>
		/// Free and the class-level helpers below hand off to TObjectHelper without adding logic of
		/// their own.
		/// </summary>
		public void Free()
		{
			TObjectHelper.Free(this);
		}
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public __na21253d601aa31a4612b438b ClassType()
		{
			return TObjectHelper.ClassType(this);
		}
		[TMethodAttribute(4u)]
		public static string ClassName([In] ds Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(4u)]
		public static bool ClassNameIs([In] ds Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent([In] ds Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(4u)]
		public static Type ClassInfo([In] ds Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(4u)]
		public static bool InheritsFrom([In] ds Self, [In][TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(4u)]
		public static MemberInfo MethodAddress([In] ds Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(4u)]
		public static string MethodName([In] ds Self, [In] MemberInfo ACode)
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
		/// <summary>
		/// Forces the DelfModelManagerUnit unit's class constructor to run before this type is
		/// used.
		/// </summary>
		static TDelfModelManagerCreator()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit.Units.DelfModelManagerUnit).TypeHandle);
		}
		public TDelfModelManagerCreator()
		{
		}
	}
}
