/*
 * Edits a page-number object through a modal dialog and writes back the first page number, the
 * show-on-first-page flag and the format text when any of them changed. The result tells the
 * caller whether PageNo was modified.
 */
namespace Wppageno.Units {
using System;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

public sealed class Wppageno {
	static Wppageno() {
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Wppageno).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorStrings.Units.WordProcessorStrings).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
		__InitExceptVar();
	}

	public static bool UpdatePageNo(WPProVar.TCyveviaPageNo PageNo) {
		bool result;
		TWP_SIDA WpDlg;
		// Created with no owner, so the finally block is what frees it.
		WpDlg = new TWP_SIDA(null);
		try {
			WpDlg.FirstPageNoEdit.Text = Borland.Vcl.Units.SysUtils.IntToStr(PageNo.FirstPage);
			WpDlg.ShowFirstPageCheckBox.Checked = PageNo.OnFirstPage;
			// Format.Data is a nul-terminated byte buffer, and strpas turns it into the string
			// shown in the edit box.
			WpDlg.TextEdit.Text = Borland.Delphi.Units.System.strpas(PageNo.Format.Data);
			// The first-page text is parsed with StrToIntDef defaulting to 0, so text such as
			// "abc" counts as 0. With FirstPage 1 that is a change, and FirstPage becomes 0.
			result = (WpDlg.ShowModal() == Borland.Vcl.Units.Controls.mrOk) && (!(PageNo.FirstPage == Borland.Vcl.Units.SysUtils.StrToIntDef(WpDlg.FirstPageNoEdit.Text, 0)) || !(PageNo.OnFirstPage == WpDlg.ShowFirstPageCheckBox.Checked) || !(Borland.Delphi.Units.System.StrComp(Borland.Delphi.Units.System.strpas(PageNo.Format.Data), WpDlg.TextEdit.Text) == 0));
			if (result) {
				// The parsed int is narrowed to Int16 without a range check, so 40000 is stored as
				// -25536. The comparison above ran on the value before narrowing.
				PageNo.FirstPage = (System.Int16)Borland.Vcl.Units.SysUtils.StrToIntDef(WpDlg.FirstPageNoEdit.Text, 0);
				PageNo.OnFirstPage = WpDlg.ShowFirstPageCheckBox.Checked;
				WPProVar.TPageFormat pageFormat;
				// A fresh 256-byte buffer is filled by strpcopy with a limit of 255, which leaves
				// room for the terminating nul. The buffer then replaces the old Format as a
				// whole.
				System.Byte[] PageFormatHelper1 = new System.Byte[256];
				Borland.Delphi.Units.System.strpcopy(ref PageFormatHelper1, 255, WpDlg.TextEdit.Text);
				pageFormat.Data = PageFormatHelper1;
				PageNo.Format = pageFormat;
			}
		}
		finally {
			WpDlg.Free();
		}
		return result;
	}

	public static void __InitExceptVar() {
	}
}
}
