// The text-logo dialog's transfer between its controls and the logo, page-number, title and graphic-logo objects
// (UpdateDlgWithRec on show, UpdateRecFromDlg on OK and save), which the first commit calls and lacks. A null object is skipped.
using Borland.Vcl;
using WPProVar;
using Sys = Borland.Delphi.Units.System;

namespace Wplogo
{
	partial class TWpTextLogoDlg
	{
		static TAlignTab Align(TRadioButton Left, TRadioButton Center) { return Left.Checked ? TAlignTab.atLeft : Center.Checked ? TAlignTab.atCenter : TAlignTab.atRight; }
		static void SetAlign(TAlignTab A, TRadioButton Left, TRadioButton Center, TRadioButton Right)
		{ Left.Checked = A == TAlignTab.atLeft; Center.Checked = A == TAlignTab.atCenter; Right.Checked = A != TAlignTab.atLeft && A != TAlignTab.atCenter; }

		internal void UpdateDlgWithRec(TCyveviaTextLogo L, TCyveviaPageNo P, TCyveviaTitle T, TCyveviaGraphicLogoHeader GH, TCyveviaGraphicLogoFooter GF)
		{
			if (L != null)
			{
				TEdit[] rows = { EdtTextLogoRow1, EdtTextLogoRow2, EdtTextLogoRow3, EdtTextLogoRow4 };
				for (int i = 0; i < rows.Length; i++) rows[i].Text = Sys.strpas(L.GetRow(i).Data);
				ChkUseTextLogo.Checked = L.UseTextLogo; ChkTextLogoOnFirstPage.Checked = L.OnFirstPage; ChkTextLogoOnRestOfPages.Checked = L.OnRestOfPages;
				OptTextLogoHigh.Checked = L.Position == TPagePos.ppTop; OptTextLogoLow.Checked = L.Position != TPagePos.ppTop;
				SetAlign(L.Alignment, OptTextLogoLeft, OptTextLogoCenter, OptTextLogoRight); EdtTextLogoTabStop.Value = L.TabPos;
			}
			if (P != null)
			{
				ChkUsePageNo.Checked = P.UsePageNo; ChkPageNoOnFirstPage.Checked = P.OnFirstPage; EdtPageNoFormat.Text = Sys.strpas(P.Format.Data);
				OptPageNoHigh.Checked = P.Position == TPagePos.ppTop; OptPageNoLow.Checked = P.Position != TPagePos.ppTop;
				SetAlign(P.Alignment, OptPageNoLeft, OptPageNoCenter, OptPageNoRight);
			}
			if (T != null)
			{
				chkUseTitel.Checked = T.UseTitle; chkTitleOnFirstPage.Checked = T.OnFirstPage; ChkTitelOnRestOfPages.Checked = T.OnRestOfPages;
				optTitelHigh.Checked = T.Position == TPagePos.ppTop; optTitelLow.Checked = T.Position != TPagePos.ppTop;
				SetAlign(T.Alignment, optTitelLeft, optTitelCenter, optTitelRight); EdtTitelTabStop.Value = T.TabPos; edtTitelText.Text = Sys.strpas(T.Text.Data);
			}
			if (GH != null)
			{
				UseGLogoHeadCheckBox.Checked = GH.UseGraphicLogo; GLogoHeadFirstPageCheckBox.Checked = GH.OnFirstPage; GLogoHeadOnRestOfPagesCheckBox.Checked = GH.OnRestOfPages;
				SetAlign(GH.Alignment, GLogoHeadLeftRadioButton, GLogoHeadCenterRadioButton, GLogoHeadRightRadioButton);
				GLogoHeadTabStopSpinEdit.Value = GH.TabPos; GLogoHeadFileNameEdit.Text = GH.FileName;
			}
			if (GF != null)
			{
				UseGLogoFootCheckBox.Checked = GF.UseGraphicLogo; GLogoFootFirstpageCheckBox.Checked = GF.OnFirstPage; GLogoFootOnRestOfPagesCheckBox.Checked = GF.OnRestOfPages;
				SetAlign(GF.Alignment, GLogoFootLeftRadioButton, GLogoFootCenterRadioButton, GLogoFootRightRadioButton);
				GLogoFootTabStopSpinEdit.Value = GF.TabPos; GLogoFootFileNameEdit.Text = GF.FileName;
			}
		}

		/// <summary>A logo, title or graphic logo whose "use" box is off is shown on no page.</summary>
		internal void UpdateRecFromDlg(TCyveviaTextLogo L, TCyveviaPageNo P, TCyveviaTitle T, TCyveviaGraphicLogoHeader GH, TCyveviaGraphicLogoFooter GF)
		{
			if (L != null)
			{
				TEdit[] rows = { EdtTextLogoRow1, EdtTextLogoRow2, EdtTextLogoRow3, EdtTextLogoRow4 };
				for (int i = 0; i < rows.Length; i++) { TLogoText r = new TLogoText { Data = new byte[51] }; Sys.__nf957b88e6f47dace8bdf982e(ref r.Data, 50, rows[i].Text); L.SetRow(i, r); }
				L.OnFirstPage = ChkUseTextLogo.Checked && ChkTextLogoOnFirstPage.Checked; L.OnRestOfPages = ChkUseTextLogo.Checked && ChkTextLogoOnRestOfPages.Checked;
				L.Position = OptTextLogoHigh.Checked ? TPagePos.ppTop : TPagePos.ppBottom;
				L.Alignment = Align(OptTextLogoLeft, OptTextLogoCenter); L.TabPos = (short)EdtTextLogoTabStop.Value;
			}
			if (P != null)
			{
				P.UsePageNo = ChkUsePageNo.Checked; P.OnFirstPage = ChkPageNoOnFirstPage.Checked;
				P.Position = OptPageNoHigh.Checked ? TPagePos.ppTop : TPagePos.ppBottom; P.Alignment = Align(OptPageNoLeft, OptPageNoCenter);
				TPageFormat f = new TPageFormat { Data = new byte[256] }; Sys.__nf957b88e6f47dace8bdf982e(ref f.Data, 255, EdtPageNoFormat.Text); P.Format = f;
			}
			if (T != null)
			{
				T.OnFirstPage = chkUseTitel.Checked && chkTitleOnFirstPage.Checked; T.OnRestOfPages = chkUseTitel.Checked && ChkTitelOnRestOfPages.Checked;
				T.Position = optTitelHigh.Checked ? TPagePos.ppTop : TPagePos.ppBottom; T.Alignment = Align(optTitelLeft, optTitelCenter);
				T.TabPos = (short)EdtTitelTabStop.Value;
				TTitleText t = new TTitleText { Data = new byte[256] }; Sys.__nf957b88e6f47dace8bdf982e(ref t.Data, 255, edtTitelText.Text); T.Text = t;
			}
			if (GH != null)
			{
				GH.OnFirstPage = UseGLogoHeadCheckBox.Checked && GLogoHeadFirstPageCheckBox.Checked; GH.OnRestOfPages = UseGLogoHeadCheckBox.Checked && GLogoHeadOnRestOfPagesCheckBox.Checked;
				GH.Alignment = Align(GLogoHeadLeftRadioButton, GLogoHeadCenterRadioButton); GH.TabPos = (short)GLogoHeadTabStopSpinEdit.Value; GH.FileName = GLogoHeadFileNameEdit.Text;
			}
			if (GF != null)
			{
				GF.OnFirstPage = UseGLogoFootCheckBox.Checked && GLogoFootFirstpageCheckBox.Checked; GF.OnRestOfPages = UseGLogoFootCheckBox.Checked && GLogoFootOnRestOfPagesCheckBox.Checked;
				GF.Alignment = Align(GLogoFootLeftRadioButton, GLogoFootCenterRadioButton); GF.TabPos = (short)GLogoFootTabStopSpinEdit.Value; GF.FileName = GLogoFootFileNameEdit.Text;
			}
		}
	}
}
