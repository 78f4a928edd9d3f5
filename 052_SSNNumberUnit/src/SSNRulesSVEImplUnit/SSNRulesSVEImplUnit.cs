/*
 * Declares a record type that wraps one ShortString number, and the partial class
 * TSsnRulesSVEImpl, which implements ISsnRules.
 */
namespace SSNRulesSVEImplUnit
{
	using System.Windows.Forms;
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using Borland.Delphi.System;
	using Borland.Vcl;
	using SSNNumberUnit;
	using CYVEVIADateUnit;

	[StructLayout(LayoutKind.Auto)]
	internal struct
	 TSsnStrRec
	{
		public ShortString SsnStr;
	}

	/// <summary>
	/// Summary description for TSsnRulesSVEImpl.
	/// </summary>
	public partial class TSsnRulesSVEImpl : ISsnRules
	{
	}
}
