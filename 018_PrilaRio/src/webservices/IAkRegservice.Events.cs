using System.CodeDom.Compiler;

namespace webservices
{
	#region Delegates
	
	[Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
	[GeneratedCode("wsdl", "2.0.50727.42")]
	public delegate void GetCompanyDetailsByOrgNoCompletedEventHandler(object sender, GetCompanyDetailsByOrgNoCompletedEventArgs e);
	
	[GeneratedCode("wsdl", "2.0.50727.42")]
	[Borland.Delphi.TUnitNameAttribute("webservices.IAkRegservice")]
	public delegate void QueryCompanyCompletedEventHandler(object sender, QueryCompanyCompletedEventArgs e);
	#endregion
}
