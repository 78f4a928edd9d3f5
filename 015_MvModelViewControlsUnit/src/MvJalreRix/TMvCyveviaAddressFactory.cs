/*
 * Creates MV addresses and the frame used to edit them. It registers with the base class under the
 * MV factory id together with the given caption.
 */
using NorteRen;
using IxreVo;
using MvNorteRen;
using MvCyveviaAddressFrameUnit;
using Borland.Vcl;
using System.ComponentModel;
using Borland.Vcl.Units;
using System.Windows.Forms;
using Borland.Delphi;
using JalreRix;
namespace MvJalreRix
{
	[TUnitName("MvJalreRix")]
	public class TMvCyveviaAddressFactory : JalreRix.TCyveviaAddressFactory
	{

		public TMvCyveviaAddressFactory([System.Runtime.InteropServices.In] string Caption)
			: base (FactoryId(), Caption)
		{
		}

		public override ICyveviaAddress NewAddress()
		{
			return new TMvCyveviaAddress();
		}

		public override TFrame GetAddressFrame(Component Owner)
		{
			return new TMvCyveviaAddressFrame(Owner);
		}

		/// <summary>
		/// Returns null, so editing goes through the frame from GetAddressFrame instead.
		/// </summary>
		public override UserControl GetAddressUserControl()
		{
			return null;
		}

		/// <summary>
		/// Also read by TMvCyveviaAddress and TMvDataProviderItem.HandleFactoryId, so changing it
		/// breaks stored addresses and provider matching.
		/// </summary>
		public static string FactoryId()
		{
			return "MV";
		}

	}
}
