/*
 * Represents an address made of a provider id and a path string, tied to the MV factory id.
 * Comparison, duplication and XML storage extend the base class by handling the path after the
 * base state.
 */
using Borland.Vcl;
using System.ComponentModel;
using Borland.Vcl.Units;
using Borland.Delphi;
using NorteRen;
using IxreVo;
using MvJalreRix;
namespace MvNorteRen
{
	[TUnitName("MvNorteRen")]
	public class TMvCyveviaAddress : NorteRen.TCyveviaAddress
	{
		internal string FAddress;

		public TMvCyveviaAddress()
			: this("", "")
		{
		}

		public TMvCyveviaAddress(string Address)
			: this("", Address)
		{
		}

		public TMvCyveviaAddress(string ProviderId,
			string Address)
			: base (TMvCyveviaAddressFactory.FactoryId())
		{
			base.ProviderId = ProviderId;
			FAddress = Address;
		}

		public override string GetAsDebugString()
		{
			return "MV: " + FAddress;
		}

		public override ICyveviaAddress Duplicate()
		{
			ICyveviaAddress Result;
			TMvCyveviaAddress CyveviaAddress;
			CyveviaAddress = new TMvCyveviaAddress();
			CyveviaAddress.Assign(this);
			// The path is set separately after Assign.
			CyveviaAddress.Address = FAddress;
			Result = CyveviaAddress;
			return Result;
		}

		public override int Compare([System.Runtime.InteropServices.In] ICyveviaAddress CyveviaAddress)
		{
			int Result;
			TMvCyveviaAddress MvCyveviaAddress;
			
			// Paths are compared only when the base comparison ties, in case-sensitive order. The
			// other address must be a TMvCyveviaAddress or the cast throws.
			Result = base.Compare(CyveviaAddress);
			if (Result == 0)
			{
				MvCyveviaAddress = (TMvCyveviaAddress)CyveviaAddress.GetAsObject();
				Result = Borland.Vcl.Units.SysUtils.CompareStr(FAddress, MvCyveviaAddress.Address);
			}
			return Result;
		}

		public override void LoadFromXmlNode(IXMLNode RootElement)
		{
			base.LoadFromXmlNode(RootElement);
			// The path is read from a child element named "a", the same name DoSaveToXmlNode
			// writes.
			FAddress = ChildTextValue(RootElement, "a");
		}

		public override void DoSaveToXmlNode(IXMLNode ParentNode)
		{
			base.DoSaveToXmlNode(ParentNode);
			ParentNode.AddChild("a", -1).SetText(FAddress);
		}

		/// <summary>
		/// True for a non-empty path that does not start with '/'. For example, "a/b" is relative,
		/// while "/a" and "" are not.
		/// </summary>
		public bool IsRelative()
		{
			return ((FAddress?.Length ?? 0) > 0) && (FAddress[0] != '/');
		}

		[Browsable(false)]
		public string Address
		{
			get
			{
				return FAddress;
			}
			set
			{
				FAddress = value;
			}
		}

	}
}
