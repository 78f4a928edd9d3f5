/*
 * Pairs an address with the data control it refers to, and can clone that pair with a different
 * attribute. The constructor stores both references as given, and Address and DataCtrl return
 * them. Clone builds a new handle whose address comes from TDelfAddressFactory.New, then sets its
 * BinPath attribute. The rest forwards to TObjectHelper.
 */
using System;
using Borland.Vcl;
using System.Windows.Forms;
using System.Windows.Forms.VisualStyles;
using Borland.Delphi;
using System.Drawing.Drawing2D;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DelfViewBridgeUnit
{
	[TUnitNameAttribute("DelfViewBridgeUnit")]
	public partial class TControlDataHandle : IControlDataHandle
	{
		/// <summary>
		/// May be null, and Clone checks for that before building a new address.
		/// </summary>
		internal DelfAddressUnit.IDelfAddress FAddress;
		internal object FDataCtrl;
		public TControlDataHandle([In] DelfAddressUnit.IDelfAddress aAddress, [In] object aDataCtrl)
		{
			this.FAddress = aAddress;
			this.FDataCtrl = aDataCtrl;
		}
		[return: TAliasTypeAttribute(typeof(DelfAddressUnit.IDelfAddress))]
		public DelfAddressUnit.IDelfAddress Address()
		{
			return this.FAddress;
		}
		public object DataCtrl()
		{
			return this.FDataCtrl;
		}
		/// <summary>
		/// The clone shares FDataCtrl with this handle. With a null address the clone also gets a
		/// null address, and aAttribute is applied nowhere.
		/// </summary>
		public IControlDataHandle Clone([In] int aAttribute)
		{
			IControlDataHandle result;
			if (this.FAddress != null)
			{
				// The new address is made from FAddress by TDelfAddressFactory.New, and the
				// attribute below is written through the clone's Address rather than through
				// FAddress.
				result = new TControlDataHandle(DelfAddressUnit.TDelfAddressFactory.New(this.FAddress), this.FDataCtrl);
			}
			else
			{
				result = new TControlDataHandle(null, this.FDataCtrl);
			}
			// For example, Clone(3) on a handle with an address returns a handle whose
			// Address().BinPath.Attribute is 3.
			if (result.Address() != null)
			{
				result.Address().BinPath.Attribute = aAttribute;
			}
			return result;
		}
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
		public static string ClassName([In] dr Self)
		{
			return TObjectHelper.ClassName(Self);
		}
		[TMethodAttribute(4u)]
		public static bool ClassNameIs([In] dr Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}
		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent([In] dr Self)
		{
			return TObjectHelper.ClassParent(Self);
		}
		[TMethodAttribute(4u)]
		public static Type ClassInfo([In] dr Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}
		[TMethodAttribute(4u)]
		public static bool InheritsFrom([In] dr Self, [In][TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))] __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}
		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress([In] dr Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
		[TMethodAttribute(4u)]
		public static string MethodName([In] dr Self, [In] System.Reflection.MemberInfo ACode)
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
		/// Runs DelfViewBridgeUnit's class constructor before the type is first used.
		/// </summary>
		static TControlDataHandle()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DelfViewBridgeUnit.Units.DelfViewBridgeUnit).TypeHandle);
		}
	}
}
