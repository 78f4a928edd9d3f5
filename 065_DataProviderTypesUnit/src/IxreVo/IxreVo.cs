/*
 * Defines the type tags that typed reads return, a single property id, and the address contract
 * that providers are queried with. An address can be written to XML or a debug string, duplicated,
 * compared, and loaded from or saved to XML nodes.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
namespace IxreVo
{
	[TUnitName("IxreVo")]
	public enum TAddressType : byte
	{
		atUnknown, atBoolean, atInteger, atFloat,
		atString, atDateTime,
		/// <summary>
		/// atUnusedInUse and atNoType are aliases of atUnknown, so all three share value 0.
		/// </summary>
		atUnusedInUse = atUnknown,
		atNoType = atUnknown // TNaAddr's name
	};
	[TUnitName("IxreVo")]
	public enum TPropertyId : byte
	{
		// FORM
		piForm
	};
	[Guid("C2B89FD7-731F-4645-9A31-6E8A03FD9325")]
	[TUnitName("IxreVo")]
	public interface ICyveviaAddress
	{
		string GetAsDebugString();
		string GetAsXml();
		object GetAsObject();
		ICyveviaAddress Duplicate();
		
		bool Equal([In] ICyveviaAddress CyveviaAddress);
		int Compare([In] ICyveviaAddress CyveviaAddress);
		
		void LoadFromXmlNode(IXMLNode RootElement);
		void SaveToXmlNode(IXMLNode ParentNode);
		
		bool GetPropertyValue(TPropertyId PropertyId, out string Value);
		bool SetPropertyValue(TPropertyId PropertyId, string Value);
		string FactoryId { get; }
		string ProviderId { get; set; }
		string Caption { get; } // read by 017, 028 (TCyveviaAddress.get_Caption)
	}
}
