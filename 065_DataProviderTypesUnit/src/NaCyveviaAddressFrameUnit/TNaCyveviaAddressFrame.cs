/*
 * Frame that edits an NA address through one edit box. Init copies the address text into the box,
 * and reading Address builds a new TNaCyveviaAddress from the box text. Both are reached through
 * the IAddressFrame interface.
 */
using Borland.Delphi;

namespace NaCyveviaAddressFrameUnit
{
	[TUnitName("NaCyveviaAddressFrameUnit")]
	public class TNaCyveviaAddressFrame : Borland.Vcl.TFrame, AddressFrameInterfaceUnit.IAddressFrame
	{
		public Borland.Vcl.TLabel AddressLabel;
		public Borland.Vcl.TEdit AddressEdit;
		internal void Init(IxreVo.ICyveviaAddress Address, bool IsLoopAddress)
		{
			NaNorteRen.TNaCyveviaAddress NaAddr;
			if (Address != null)
			{
				// The cast needs the address to be backed by TNaCyveviaAddress. A null Address
				// leaves the edit box unchanged.
				NaAddr = (NaNorteRen.TNaCyveviaAddress)(Address.GetAsObject());
				AddressEdit.Text = NaAddr.Address;
			}
		}
		void AddressFrameInterfaceUnit.IAddressFrame.Init(IxreVo.ICyveviaAddress Address, bool IsLoopAddress)
		{
			this.Init(Address, IsLoopAddress);
		}
		internal IxreVo.ICyveviaAddress get_Address()
		{
			IxreVo.ICyveviaAddress Result;
			NaNorteRen.TNaCyveviaAddress NaAddr;
			// A new object on each read, so only the text carries over. Provider id and caption
			// keep the constructor's "" values.
			NaAddr = new NaNorteRen.TNaCyveviaAddress();
			NaAddr.Address = AddressEdit.Text;
			Result = NaAddr;
			return Result;
		} // get_Address
		IxreVo.ICyveviaAddress AddressFrameInterfaceUnit.IAddressFrame.Address => get_Address();
		public TNaCyveviaAddressFrame(System.ComponentModel.Component AOwner) : base(AOwner)
        {
		}
	}
}
