/*
 * Supplies the "DC" kind of address factory. It passes the fixed id from FactoryId to the base
 * constructor, hands out TDcCyveviaAddress objects as new addresses and builds a
 * TDcCyveviaAddressFrame under the given owner.
 */
using Borland.Vcl;
using DcCyveviaAddressFrameUnit;
using DcNorteRen;
using JalreRix;
using IxreVo;
using System.ComponentModel;
using System.Windows.Forms;

namespace DcJalreRix
{
	[Borland.Delphi.TUnitName("DcJalreRix")]
	public class TDcCyveviaAddressFactory : TCyveviaAddressFactory
	{
		public TDcCyveviaAddressFactory(string Caption) : base(FactoryId(), Caption)
		{
		}

		public override ICyveviaAddress NewAddress()
		{
			return new TDcCyveviaAddress();
		}

		public override TFrame GetAddressFrame(Component Owner)
		{
			return new TDcCyveviaAddressFrame(Owner);
		}

		public override UserControl GetAddressUserControl()
		{
			UserControl resultField;
			resultField = null;
			return resultField;
		}

		/// <summary>
		/// Static, so the constructor initializer can call it before the instance exists.
		/// </summary>
		public static string FactoryId()
		{
			return "DC";
		}
	}
}
