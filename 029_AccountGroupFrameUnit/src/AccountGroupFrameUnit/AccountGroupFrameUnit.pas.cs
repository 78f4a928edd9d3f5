/*
 * Declares TAccountGroupFrame as a TFrame, the disposable partial classes TAccountGroupDataList
 * and TAccountGroupData, TPeriodBalance, and an internal report class deriving from
 * TCyveviaReport.
 */
using System;

namespace AccountGroupFrameUnit
{
	using Borland.Delphi.System;
	using Borland.Vcl;




	using AccountsManagerInterfaceUnit;

	using DataProviderInterfaceUnit;


	using IxreVo;






	using AlreVia;



	using AccountsManagerUnit;














	using Borland.Vcl.Classes;




	public class TAccountGroupFrame : TFrame
	{
	}
	public partial class TAccountGroupDataList : IDisposable
	{
	}
	public partial class TAccountGroupData : IDisposable
	{
	}
	public class TPeriodBalance
	{
	}
	internal class TAccountGroupFrameReport : TCyveviaReport
	{
	}
}
