/*
 * Pairs an account's unique id with a ledger amount as a plain data holder. Apart from its two
 * public fields, its members only forward to TObjectHelper for freeing and class-type queries. The
 * static constructor makes the ReSRegnskap unit's class constructor run when this type is
 * initialized.
 */
namespace ReSRegnskap
{
	using Borland.Delphi;
	using System;
	using System.Windows.Forms;
	using System.Reflection;
	using Borland.Vcl;
	
	using System.Runtime.InteropServices;
	[Borland.Delphi.TUnitNameAttribute("ReSRegnskap")]
	public partial class TAccountLedgerItem
	{
		/// <summary>
		/// Each of these helpers passes this instance or Self straight to TObjectHelper and adds no
		/// logic of its own.
		/// </summary>
		public void Free() => TObjectHelper.Free(this);
		[return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public Borland.Delphi.__na21253d601aa31a4612b438b ClassType() => TObjectHelper.ClassType(this);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String ClassName(ReSRegnskap.TAccountLedgerItem.uy Self) => TObjectHelper.ClassName(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean ClassNameIs(ReSRegnskap.TAccountLedgerItem.uy Self, [System.Runtime.InteropServices.InAttribute()] System.String Name) => TObjectHelper.ClassNameIs(Self, Name);
		[Borland.Delphi.TMethodAttribute(4u)][return: Borland.Delphi.TAliasTypeAttribute(typeof(Borland.Delphi.__na21253d601aa31a4612b438b))]
		public static Borland.Delphi.__na21253d601aa31a4612b438b ClassParent(ReSRegnskap.TAccountLedgerItem.uy Self) => TObjectHelper.ClassParent(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Type ClassInfo(ReSRegnskap.TAccountLedgerItem.uy Self) => TObjectHelper.ClassInfo(Self);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Boolean InheritsFrom(ReSRegnskap.TAccountLedgerItem.uy Self, Borland.Delphi.__na21253d601aa31a4612b438b AClass) => TObjectHelper.InheritsFrom(Self, AClass);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(ReSRegnskap.TAccountLedgerItem.uy Self, [System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.MethodAddress(Self, AName);
		[Borland.Delphi.TMethodAttribute(4u)]
		public static System.String MethodName(ReSRegnskap.TAccountLedgerItem.uy Self, System.Reflection.MemberInfo ACode) => TObjectHelper.MethodName(Self, ACode);
		public System.Object FieldAddress([System.Runtime.InteropServices.InAttribute()] System.String AName) => TObjectHelper.FieldAddress(this, AName);
		public void Dispatch(ref System.Object Message) => TObjectHelper.Dispatch(this, ref Message);
		/// <summary>
		/// Forces the ReSRegnskap unit's class constructor to run before this type's own
		/// initialization is finished.
		/// </summary>
		static TAccountLedgerItem() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ReSRegnskap.Units.ReSRegnskap).TypeHandle);
		public TAccountLedgerItem()
		{
		}
		/// <summary>
		/// An integer key for the account, with no lookup or check against any account list here.
		/// </summary>
		public System.Int32 AccountUniqueID;
		/// <summary>
		/// A double amount. This type does no rounding or validation on it.
		/// </summary>
		public System.Double Ledger;
	}
}
