using System;
using System.CodeDom.Compiler;
using System.Xml.Serialization;

namespace webservices
{
	#region Types
	
	[Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
	[GeneratedCode("wsdl", "2.0.50727.42")]
	[Serializable]
	[SoapType(Namespace="urn:AkRegIntf")]
	public enum TAkRegCompanyDetail : byte
	{
		cdEmploees = 0,
		cdOwnership = 1,
		cdBoard = 2,
		cdKeyPersons = 3
	}
	#endregion
}
