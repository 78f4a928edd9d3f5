/*
 * Factory for the NA address kind: it pairs the id "NA" with TNaCyveviaAddress objects and the
 * TNaCyveviaAddressFrame editor.
 */
using Borland.Delphi;

namespace NaJalreRix
{
	[TUnitName("NaJalreRix")]
	public class TNaCyveviaAddressFactory: JalreRix.TCyveviaAddressFactory
	{
		/// <summary>
		/// The static FactoryId feeds the base constructor. TNaCyveviaAddress calls the same
		/// method, so factory and address agree on "NA".
		/// </summary>
		public TNaCyveviaAddressFactory([System.Runtime.InteropServices.In] string Caption): base(FactoryId(), Caption)
        {
		}
		public override IxreVo.ICyveviaAddress NewAddress()
		{
			return new NaNorteRen.TNaCyveviaAddress();
		}
		public override Borland.Vcl.TFrame GetAddressFrame(System.ComponentModel.Component Owner)
		{
			return new NaCyveviaAddressFrameUnit.TNaCyveviaAddressFrame(Owner);
		}
		public override System.Windows.Forms.UserControl GetAddressUserControl()
		{
			return null;
		}
		public static string FactoryId()
		{
			return "NA";
		}
	}
}
