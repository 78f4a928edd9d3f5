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
		/// Description that stands for a period without dates, as the fiscal-year source gives it;
		/// the file import skips a fiscal year with this description.
		/// </summary>
		public const string cEmptyDatesPeriodDescription = "1899-12-29-1899-12-29";
	}
}
