namespace BureauServerTalkUnit
{
	using Borland.Delphi;
	using Borland.Delphi.Units;
	using Borland.Vcl;
	using Borland.Vcl.Units;
	using BureauServerNetToCom_TLB;
	using ComToDotNetHelpersUnit;
	using FileImportTypesUnit;
	using Microsoft.CSharp;
	
	
	/// <summary>
	/// These facade classes have empty bodies here and declare no members.
	/// </summary>
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauBasicFacadeTalk
	{
	}
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauOperationFacadeTalk
	{
	}
	/// <summary>
	/// Declares no members of its own.
	/// </summary>
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauFacadeHandler
	{
	}
	[
		TUnitName("BureauServerTalkUnit")
	]
	public class TBureauOperationStatusFacadeTalk
	{
	}
}
