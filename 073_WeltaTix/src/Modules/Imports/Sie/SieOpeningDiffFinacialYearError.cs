/*
 * Holds, for one account in an SIE import, a closing balance, an opening balance, their dates and
 * the difference between them, as an SieAccountImportError subclass. Read and Write save these
 * five values as named child elements next to the base class fields through XmlHelper, and
 * PrintRow writes them as one report row at positions given by the caller.
 */
using System.Xml;
using AlreVia;
using System.Collections.Generic;
using FormatListUnit;

namespace WeltaTix.Modules.Imports.Sie
{
	public class SieOpeningDiffFinacialYearError : SieAccountImportError
	{
		#region Private fields

		/// <summary>
		/// Backing fields for the public properties of the same names.
		/// </summary>
		private decimal cClosingBalanceAmount;
		private decimal cOpeningBalanceAmount;
		private string cClosingBalanceDate;
		private string cOpeningBalanceDate;
		private decimal cDiff;

		#endregion

		#region Public methods

		/// <summary>
		/// Gives zero amounts and empty dates, so an instance can be created first and filled by
		/// Read.
		/// </summary>
		public SieOpeningDiffFinacialYearError()
		{
			this.ClosingBalanceAmount = 0;
			this.ClosingBalanceDate = "";
			this.OpeningBalanceAmount = 0;
			this.OpeningBalanceDate = "";
			this.Diff = 0;
		}

		public SieOpeningDiffFinacialYearError(string accountName, string account, decimal closingBalanceAmount, decimal openingBalanceAmount, 
            string closingBalanceDate, string openingBalanceDate)
			: base(accountName,account)

		{
			this.ClosingBalanceAmount = closingBalanceAmount;
			this.ClosingBalanceDate = closingBalanceDate;
			this.OpeningBalanceAmount = openingBalanceAmount;
			this.OpeningBalanceDate = openingBalanceDate;
			// Diff is opening minus closing: closing 1000.00 and opening 1250.00 give 250.00, and
			// a lower opening gives a negative Diff.
			this.Diff = openingBalanceAmount - closingBalanceAmount;
		}

		public override void Read(XmlNode element)
		{
			// Base fields are read first, then the five values; the element names must match the
			// ones Write uses or the values will not be found.
			base.Read(element);
			ClosingBalanceAmount = Classes.XmlHelper.GetDecimalElement(element, "closing-balance-amount");
			OpeningBalanceAmount = Classes.XmlHelper.GetDecimalElement(element, "opening-balance-amount");
			ClosingBalanceDate = Classes.XmlHelper.GetTextElement(element, "closing-balance-date");
			OpeningBalanceDate = Classes.XmlHelper.GetTextElement(element, "opening-balance-date");
			// Diff is taken as stored rather than recomputed from the two amounts.
			Diff = Classes.XmlHelper.GetDecimalElement(element, "diff");
		}

		public override void Write(XmlNode element)
		{
			// Writes the same element names Read expects, after the base class fields.
			base.Write(element);
			Classes.XmlHelper.AddDecimalElement(element, "closing-balance-amount", ClosingBalanceAmount);
			Classes.XmlHelper.AddDecimalElement(element, "opening-balance-amount", OpeningBalanceAmount);
			Classes.XmlHelper.AddTextElement(element, "closing-balance-date", ClosingBalanceDate);
			Classes.XmlHelper.AddTextElement(element, "opening-balance-date", OpeningBalanceDate);
			Classes.XmlHelper.AddDecimalElement(element, "diff", Diff);
		}

        /// <summary>
        /// posList needs at least five positions, in order: account, account name, closing amount,
        /// opening amount and Diff.
        /// </summary>
        public override void PrintRow(TCyveviaReport report, List<double> posList)
        {
			// Two fixed decimals with a comma separator, so 250 prints as 250,00.
			TFormatFloat format = new TFormatFloat("")
			{
				ShowZero = CyveviaFormattingUnit.TShowZero.szShowZero,
				ShowThousandOptions = CyveviaFormattingUnit.TShowThousandOptions.stoIncludeDecimal,
				ShowThousandCustom = "",
				ChangeSign = false,
				DecSeparator = CyveviaFormattingUnit.TDecimalSeparator.sepComma,
				MinDec = 2,
				MaxDec = 2
			};

			report.TextPrint(Account, posList[0], "NM", ReportTypesUnit.TTabAlignment.taLeft);
			report.TextPrint(AccountName, posList[1], "NM", ReportTypesUnit.TTabAlignment.taLeft);
			// The decimal amounts are converted to double for NumberPrint.
			report.NumberPrint((double)ClosingBalanceAmount, posList[2], "NM", ReportTypesUnit.TTabAlignment.taRight, format);
			report.NumberPrint((double)OpeningBalanceAmount, posList[3], "NM", ReportTypesUnit.TTabAlignment.taRight, format);
			report.NumberPrint((double)Diff, posList[4], "NM", ReportTypesUnit.TTabAlignment.taRight, format);
			report.NewRow(ReportTypesUnit.TRowSpacing.rsNone);
		}

		#endregion
		#region Public properties

		public decimal ClosingBalanceAmount { get => cClosingBalanceAmount; set => cClosingBalanceAmount = value; }
		public decimal OpeningBalanceAmount { get => cOpeningBalanceAmount; set => cOpeningBalanceAmount = value; }
		public string ClosingBalanceDate { get => cClosingBalanceDate; set => cClosingBalanceDate = value; }
		public string OpeningBalanceDate { get => cOpeningBalanceDate; set => cOpeningBalanceDate = value; }
		public decimal Diff { get => cDiff; set => cDiff = value; }


		#endregion

	}
}
