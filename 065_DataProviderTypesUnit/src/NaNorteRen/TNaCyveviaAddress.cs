/*
 * Address kind that adds one text field to the base fields and is constructed with the "NA"
 * factory id. It extends the XML written inside "d" with an "a" child. It also extends comparison
 * with the address text.
 */
using Borland.Delphi;

namespace NaNorteRen
{
	[TUnitName("NaNorteRen")]
	public class TNaCyveviaAddress: NorteRen.TCyveviaAddress
	{
		internal string FAddress;
		public TNaCyveviaAddress(): base(NaJalreRix.TNaCyveviaAddressFactory.FactoryId())
        {
			FAddress = "";
		}
		public TNaCyveviaAddress([System.Runtime.InteropServices.In] string Address): base(NaJalreRix.TNaCyveviaAddressFactory.FactoryId())
        {
			FAddress = Address;
		}
		public override string GetAsDebugString()
		{
			return "NA: " + FAddress;
		}
		public override IxreVo.ICyveviaAddress Duplicate()
		{
			TNaCyveviaAddress Help;
			IxreVo.ICyveviaAddress Result;
			Help = new TNaCyveviaAddress();
			// Assign copies factory id, provider id and caption, and the address text is set
			// afterwards because Assign does not touch it.
			Help.Assign(this);
			Help.Address = FAddress;
			Result = Help;
			return Result;
		}
		public override int Compare([System.Runtime.InteropServices.In] IxreVo.ICyveviaAddress CyveviaAddress)
		{
			int Result;
			Result = base.Compare(CyveviaAddress);
			// The text is compared only when the base comparison ties. The cast needs the argument
			// to be backed by TNaCyveviaAddress.
			if (Result == 0)
			{
				TNaCyveviaAddress MyA;
				MyA = (TNaCyveviaAddress)(CyveviaAddress.GetAsObject());
				Result = Borland.Vcl.Units.SysUtils.CompareStr(FAddress, MyA.Address);
			}
			return Result;
		}
		public override void LoadFromXmlNode(Borland.Vcl.IXMLNode RootElement)
		{
			base.LoadFromXmlNode(RootElement);
			// A missing "a" child reads as "" through ChildTextValue.
			FAddress = ChildTextValue(RootElement, "a");
		}
		public override void DoSaveToXmlNode(Borland.Vcl.IXMLNode ParentNode)
		{
			base.DoSaveToXmlNode(ParentNode);
			// The base writes "pid" and "cp" first, then "a" follows inside the element the
			// factory passed in.
			ParentNode.AddChild("a", (-1)).SetText(FAddress);
		}
		[System.ComponentModel.Browsable(false)]
		public string Address
		{
			get
			{
				return FAddress;
			} // get_Address
			set
			{
				FAddress = value;
			} // set_Address
		} // Address
	}
}
