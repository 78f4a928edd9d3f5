using Borland.Delphi;

namespace NaJalreRix
{
	[TUnitName("NaJalreRix")]
	public class TNaCyveviaAddressFactory: JalreRix.TCyveviaAddressFactory
	{
		/// <summary>
		/// The key comes from the static FactoryId, so the factory and the address type it creates
		/// always share "NA".
		/// </summary>
		public TNaCyveviaAddressFactory([System.Runtime.InteropServices.In] string Caption): base(FactoryId(), Caption)
        {
		}
		public override IxreVo.ICyveviaAddress NewAddress()
		{
			IxreVo.ICyveviaAddress Result = new NaNorteRen.TNaCyveviaAddress();
			return Result;
		}
		public override Borland.Vcl.TFrame GetAddressFrame(System.ComponentModel.Component Owner)
		{
			Borland.Vcl.TFrame Result = new NaCyveviaAddressFrameUnit.TNaCyveviaAddressFrame(Owner);
			return Result;
		}
		/// <summary>
		/// This type supplies only the VCL frame, so callers must handle a null here.
		/// </summary>
		public override System.Windows.Forms.UserControl GetAddressUserControl()
		{
			System.Windows.Forms.UserControl Result = null;
			return Result;
		}
		public static string FactoryId()
		{
			string Result = "NA";
			return Result;
		}
	}
}
