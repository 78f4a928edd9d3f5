/*
 * Edits an MV address in a frame with two text boxes. Init copies the provider id and the address
 * text from a given address into the edits. The Address property builds a new address from
 * whatever the edits hold at that moment.
 */
using Borland.Vcl;
using System.ComponentModel;
using Borland.Vcl.Units;
using Borland.Delphi;
using NorteRen;
using MvNorteRen;
using MvJalreRix;
using AddressFrameInterfaceUnit;
using IxreVo;
namespace MvCyveviaAddressFrameUnit
{
	[TUnitName("MvCyveviaAddressFrameUnit")]
	public class TMvCyveviaAddressFrame : Borland.Vcl.TFrame, IAddressFrame
	{
		public TLabel AddressLabel;
		public TEdit AddressEdit;
		public TLabel Label1;
		public TLabel Label2;
		public TEdit ProviderEdit;

		internal void Init(ICyveviaAddress Address, bool IsLoopAddress)
		{
			TMvCyveviaAddress MvAddress;

			// A null address leaves both edits as they were.
			if (Address != null)
			{
				MvAddress = (TMvCyveviaAddress)Address.GetAsObject();
				ProviderEdit.Text = MvAddress.ProviderId;
				AddressEdit.Text = MvAddress.Address;
			}
		}

		void IAddressFrame.Init(ICyveviaAddress Address, bool IsLoopAddress)
		{ this.Init(Address, IsLoopAddress); }
		ICyveviaAddress IAddressFrame.Address { get { return get_Address(); } }

		internal ICyveviaAddress get_Address()
		{
			ICyveviaAddress Result;
			TMvCyveviaAddress MvAddress;
			// Each read creates a fresh address, so later typing in the frame does not change an
			// address already returned.
			MvAddress = new TMvCyveviaAddress();
			MvAddress.ProviderId = ProviderEdit.Text;
			MvAddress.Address = AddressEdit.Text;
			Result = MvAddress;
			return Result;
		}

		public TMvCyveviaAddressFrame(Component AOwner)
			: base(AOwner)
		{
		}
	}
}
