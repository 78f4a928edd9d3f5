// AddressFormUnit: TChangeAddressForm's address-kind change handler, which the first commit's AddressFormUnit.cs
// calls and does not declare.
namespace AddressFormUnit
{
	public partial class TChangeAddressForm
	{
		/// <summary>Shows the frame of the chosen kind (item 0: no address; item n: factory n-1), set to the address
		/// when that factory handles it.</summary>
		public void AddressKindComboBoxChange(object Sender)
		{
			(FAddressFrame as Borland.Vcl.TFrame)?.Free();
			FAddressFrame = null;
			if (AddressKindComboBox.ItemIndex <= 0) return;
			JalreRix.TCyveviaAddressFactory Factory = NorvaTor.TCyveviaAddressManager.GetInstance()[AddressKindComboBox.ItemIndex - 1];
			Borland.Vcl.TFrame Frame = Factory.GetAddressFrame(this);
			Frame.Parent = AddressScrollBox;
			FAddressFrame = (AddressFrameInterfaceUnit.IAddressFrame)Frame;
			FAddressFrame.Init(FAddress != null && Factory.HandlesAddress(FAddress) ? FAddress : null, FIsLoopAddress);
		}
	}
}
