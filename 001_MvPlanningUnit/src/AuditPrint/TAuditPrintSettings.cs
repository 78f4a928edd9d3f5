/*
 * Holds the page layout settings for audit printouts: four margins, a set of print option flags
 * and a font list. The constructor sets default margins and options, then creates the font list
 * before calling InitFonts, so the list is filled by the time any getter runs. Dispose frees the
 * font list once, guarded by Disposed_, and Free routes through TObjectHelper.
 */
using System;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReportCommonUnit;

namespace AuditPrint
{
	[TUnitNameAttribute("AuditPrint")]
	public partial class TAuditPrintSettings: IAuditPrintSettings, System.IDisposable
	{
		/// <summary>
		/// Default margins are top 8, left 20, right 15 and bottom 20. FFontList must be created
		/// before InitFonts runs, because InitFonts only adds to it.
		/// </summary>
		public TAuditPrintSettings()
		{
			FTopMargin = 8;
			FLeftMargin = 20;
			FRightMargin = 15;
			FBottomMargin = 20;
			// Six option flags are combined with bitwise OR. Any flag not listed here stays off
			// until set_Options replaces the whole set.
			FOptions = TAuditPrintOptions.apoPrintHelpAtTop | TAuditPrintOptions.apoPrintHeader | TAuditPrintOptions.apoPrintFooter | TAuditPrintOptions.apoPrintAttachmentList | TAuditPrintOptions.apoPrintEmptyAttachmentList | TAuditPrintOptions.apoPrintEmptyHeadlines;
			FFontList = new TFontList();
			this.InitFonts();
		}

		public virtual void Dispose()
		{
			// The Disposed_ guard makes a second Dispose call a no-op, so the font list is freed
			// only once.
			if ( ! Disposed_ )
			{
				FFontList.Free();
				Disposed_ = true;
			}
		}

		/// <summary>
		/// Fills FFontList in one of two ways. When the file check succeeds, fonts are read from
		/// the XML document element through LoadFromXml; otherwise ten fixed Times New Roman
		/// entries are added, keyed by alias names from CnvFontAlias. The list is never cleared
		/// first, so calling this again after construction appends more entries.
		/// </summary>
		public virtual void InitFonts()
		{
			if ( SysUtils.FileExists("") )
			{
				IXMLDocument Xml;
				IXMLNode RootNode;
				Xml = new TXMLDocument(null);
				Xml.SetOptions(0x00);
				Xml.SetActive(true);
				// Adds the poPreserveWhiteSpace bit to the existing parse options and also sets
				// preserveWhiteSpace on the DOM, so whitespace in the loaded font file survives
				// parsing.
				Xml.SetParseOptions(Xml.GetParseOptions() | ((TParseOptions)(1 << (int)TParseOption.poPreserveWhiteSpace)));
				((IDOMParseOptions)(Xml.GetDOMDocument())).preserveWhiteSpace = true;
				Xml.LoadFromFile("");
				RootNode = Xml.GetDocumentElement();
				FFontList.LoadFromXml(RootNode, "");
			}
			else
			{
				// Each entry takes an alias name, a face, a point size, a style set and two
				// further arguments left at zero and empty. A style set is built as 1 shifted by
				// the style's ordinal, giving a set that holds that one style alone, for example
				// bold.
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnNormal), "Times New Roman", 10, 0x00, 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnHeading1), "Times New Roman", 16, ((TFontStyles)(1 << (int)TFontStyle.fsBold)), 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnHeading2), "Times New Roman", 12, ((TFontStyles)(1 << (int)TFontStyle.fsBold)), 0x00, ""));
				// The Heading2 and Heading3 defaults are identical: 12 point bold.
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnHeading3), "Times New Roman", 12, ((TFontStyles)(1 << (int)TFontStyle.fsBold)), 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnSmall), "Times New Roman", 10, ((TFontStyles)(1 << (int)TFontStyle.fsItalic)), 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnBig), "Times New Roman", 13, ((TFontStyles)(1 << (int)TFontStyle.fsBold)), 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnUltraSmall), "Times New Roman", 9, 0x00, 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnTableHead), "Times New Roman", 9, ((TFontStyles)(1 << (int)TFontStyle.fsBold)), 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnEmphasize), "Times New Roman", 10, ((TFontStyles)(1 << (int)TFontStyle.fsBold)), 0x00, ""));
				FFontList.Add(new TFontItem(AuditPrint.Units.AuditPrint.CnvFontAlias(TAuditFontAlias.afnReallySmall), "Times New Roman", 9, 0x00, 0x00, ""));
			}

		}

		internal TAuditPrintOptions FOptions;
		[System.Runtime.CompilerServices.SpecialName]
		public TAuditPrintOptions get_Options()
		{
			return FOptions;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_Options(TAuditPrintOptions Options)
		{
			// Replaces the whole flag set. To change a single flag, combine it with the value from
			// get_Options.
			FOptions = Options;
		}

		internal TFontList FFontList;
		[System.Runtime.CompilerServices.SpecialName]
		public TFontList get_FontList()
		{
			return FFontList;
		}

		internal int FTopMargin;
		[System.Runtime.CompilerServices.SpecialName]
		public int get_TopMargin()
		{
			return FTopMargin;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_TopMargin(int value)
		{
			FTopMargin = value;
		}

		internal int FLeftMargin;
		[System.Runtime.CompilerServices.SpecialName]
		public int get_LeftMargin()
		{
			return FLeftMargin;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_LeftMargin(int value)
		{
			FLeftMargin = value;
		}

		internal int FRightMargin;
		public int get_RightMargin()
		{
			return FRightMargin;
		}

		public void set_RightMargin(int value)
		{
			FRightMargin = value;
		}

		internal int FBottomMargin;
		[System.Runtime.CompilerServices.SpecialName]
		public int get_BottomMargin()
		{
			return FBottomMargin;
		}

		[System.Runtime.CompilerServices.SpecialName]
		public void set_BottomMargin(int value)
		{
			FBottomMargin = value;
		}

		public void Free()
		{
			TObjectHelper.Free(this);
		}

		protected internal bool Disposed_;
	}
}
