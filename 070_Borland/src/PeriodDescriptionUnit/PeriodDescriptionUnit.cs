using System.Xml.Serialization;
using Borland.Delphi;
using Borland.Delphi.System;
using CYVEVIADateUnit;
using Borland.Vcl.SysUtils;
using Borland.Vcl.DateUtils;
namespace PeriodDescriptionUnit
{
	public partial class TPeriodDescriptionHelper : TObject
	{
	}
}
namespace PeriodDescriptionUnit.Units
{
	public sealed class PeriodDescriptionUnit
	{
		/// <summary>
		/// Lowercase parts format the start date and uppercase parts format the end date; "__" is a
		/// placeholder for the century digits.
		/// </summary>
		public const string PeriodDescriptionFormat = "__yy-mm-dd-__YY-MM-DD";
		/// <summary>
		/// For example, 2023-07-01 to 2024-06-30 gives "230701-240630".
		/// </summary>
		public const string ShortPeriodDescriptionFormat = "yymmdd-YYMMDD";
		/// <summary>
		/// Description produced when both dates are zero, since the Delphi date value 0 corresponds
		/// to 1899-12-30 and this string must match what the formatter yields for it.
		/// </summary>
		public const string cEmptyDatesPeriodDescription = "1899-12-29-1899-12-29";
	}
}
