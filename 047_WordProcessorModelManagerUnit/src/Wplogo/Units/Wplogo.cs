/*
 * Shows a modal dialog for a word-processor model's text logo, page number, title and graphic
 * header and footer logos, and hands edited values back to the model when the user confirms a
 * change. ShowWpTextlogoDlg builds one working object per section, either from the model's
 * existing object or from defaults in the settings, and hides the tabs the caller did not ask for.
 * After the dialog closes it compares each section that is both shown and present in the model,
 * and writes back only those. The working objects and the dialog are freed whatever the outcome.
 */
namespace Wplogo.Units {
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Delphi;

public sealed class Wplogo {
	/// <summary>
	/// Initializes dependencies only. Unlike the registering units, it queues no exit procedure,
	/// and __InitExceptVar does nothing.
	/// </summary>
	static Wplogo() {
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Wplogo).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Spin).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Buttons).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.TabNotBk).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WPProVar.Units.WPProVar).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelUnit.Units.WordProcessorModelUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerUnit.Units.WordProcessorModelManagerUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorModelManagerSettingsUnit.Units.WordProcessorModelManagerSettingsUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CyveviaSystemTypes.Units.CyveviaSystemTypes).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(HelpSystemUnit.Units.HelpSystemUnit).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(WordProcessorStrings.Units.WordProcessorStrings).TypeHandle);
		System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CYVEVIASettingsUnit.Units.CYVEVIASettingsUnit).TypeHandle);
		__InitExceptVar();
	}

	/// <summary>
	/// Returns true only when the dialog closes with mrOk and at least one shown section present in
	/// the model differs from its working object. Example: ShowLogo is true, all other flags are
	/// false, and the model has TextLogoObj and PageNoObj. Only the text logo is compared, so the
	/// hidden page number can neither make the result true nor be assigned.
	/// </summary>
	public static bool ShowWpTextlogoDlg(bool ShowLogo, bool ShowPageNo, bool ShowTitle, bool ShowGraphLogo, WordProcessorModelUnit.TWordProcessorModel WpModel, WordProcessorModelManagerSettingsUnit.TWordProcessorModelManagerSettings Settings) {
		bool result;
		TWpTextLogoDlg WpDlg;
		WpDlg = new TWpTextLogoDlg(Borland.Vcl.Units.Forms.Application);
		// Settings must be set before the else branches below, which read their defaults from
		// FSettings.
		WpDlg.FSettings = Settings;
		// A section the model has is edited through a working object built from the model's object
		// with the linkvalue option. Otherwise a fresh object is filled from the settings, so the
		// tab still shows values.
		if ((WpModel != null) && (WpModel.TextLogoObj != null)) {
			WpDlg._TextLogo = new WPProVar.TCyveviaTextLogo(WpModel.TextLogoObj, WPProVar.TCyveviaTextLogo.CyveviaObjectsChanges.linkvalue);
		}
		else {
			WpDlg._TextLogo = new WPProVar.TCyveviaTextLogo();
			WpDlg._TextLogo.Init(WpDlg.FSettings.TextLogo);
		}
		WpDlg.TextLogoTabSheet.TabVisible = ShowLogo;
		if ((WpModel != null) && (WpModel.PageNoObj != null)) {
			WpDlg._PageNo = new WPProVar.TCyveviaPageNo(WpModel.PageNoObj, WPProVar.TCyveviaPageNo.CyveviaObjectsChanges.linkvalue);
		}
		else {
			WpDlg._PageNo = new WPProVar.TCyveviaPageNo();
			WpDlg._PageNo.Init(WpDlg.FSettings.PageNumber);
		}
		WpDlg.PageNoTabSheet.TabVisible = ShowPageNo;
		if ((WpModel != null) && (WpModel.TitleObj != null)) {
			WpDlg._Title = new WPProVar.TCyveviaTitle(WpModel.TitleObj, WPProVar.TCyveviaTitle.CyveviaObjectsChanges.linkvalue);
		}
		else {
			WpDlg._Title = new WPProVar.TCyveviaTitle();
			WpDlg._Title.Init(WpDlg.FSettings.Title);
		}
		WpDlg.TitleTabSheet.TabVisible = ShowTitle;
		if ((WpModel != null) && (WpModel.GraphicLogoHeaderObj != null)) {
			// Header and footer both take their linkvalue option from TCyveviaGraphicLogo and
			// share the single graphic logo tab and the ShowGraphLogo flag.
			WpDlg._GraphHead = new WPProVar.TCyveviaGraphicLogoHeader(WpModel.GraphicLogoHeaderObj, WPProVar.TCyveviaGraphicLogo.CyveviaObjectsChanges.linkvalue);
		}
		else {
			WpDlg._GraphHead = new WPProVar.TCyveviaGraphicLogoHeader();
			WpDlg._GraphHead.Init(WpDlg.FSettings.GraphicLogoHeader);
		}
		if ((WpModel != null) && (WpModel.GraphicLogoFooterObj != null)) {
			WpDlg._GraphFoot = new WPProVar.TCyveviaGraphicLogoFooter(WpModel.GraphicLogoFooterObj, WPProVar.TCyveviaGraphicLogo.CyveviaObjectsChanges.linkvalue);
		}
		else {
			WpDlg._GraphFoot = new WPProVar.TCyveviaGraphicLogoFooter();
			WpDlg._GraphFoot.Init(WpDlg.FSettings.GraphicLogoFooter);
		}
		WpDlg.GraphicLogoTabSheet.TabVisible = ShowGraphLogo;
		// OK is enabled only if at least one visible tab edits an object the model actually has.
		// With a null model, or with only default-filled sections visible, OK stays disabled.
		WpDlg.BtnOk.Enabled = (WpModel != null) && ((((WpModel.TextLogoObj != null) && ShowLogo) || ((WpModel.PageNoObj != null) && ShowPageNo)) || (((WpModel.TitleObj != null) && ShowTitle) || (((WpModel.GraphicLogoHeaderObj != null) && ShowGraphLogo) || ((WpModel.GraphicLogoFooterObj != null) && ShowGraphLogo))));
		try {
			// The IsEqual comparisons decide whether anything changed, so pressing OK with no
			// edits yields false and the model is left untouched.
			result = (WpDlg.ShowModal() == Borland.Vcl.Units.Controls.mrOk) && ((((WpModel.TextLogoObj != null) && ShowLogo) && !WpModel.TextLogoObj.IsEqual(WpDlg._TextLogo)) || (((WpModel.PageNoObj != null) && ShowPageNo) && !WpModel.PageNoObj.IsEqual(WpDlg._PageNo)) || (((WpModel.TitleObj != null) && ShowTitle) && !WpModel.TitleObj.IsEqual(WpDlg._Title)) || (((WpModel.GraphicLogoHeaderObj != null) && ShowGraphLogo) && !WpModel.GraphicLogoHeaderObj.IsEqual(WpDlg._GraphHead)) || (((WpModel.GraphicLogoFooterObj != null) && ShowGraphLogo) && !WpModel.GraphicLogoFooterObj.IsEqual(WpDlg._GraphFoot)));
			// Each section is written back through Assign under the same shown-and-present test
			// used in the comparison, so hidden or absent sections keep their current values.
			if (result && (WpModel != null)) {
				if ((WpModel.TextLogoObj != null) && ShowLogo) {
					WpModel.TextLogoObj.Assign(WpDlg._TextLogo);
				}
				if ((WpModel.PageNoObj != null) && ShowPageNo) {
					WpModel.PageNoObj.Assign(WpDlg._PageNo);
				}
				if ((WpModel.TitleObj != null) && ShowTitle) {
					WpModel.TitleObj.Assign(WpDlg._Title);
				}
				if ((WpModel.GraphicLogoHeaderObj != null) && ShowGraphLogo) {
					WpModel.GraphicLogoHeaderObj.Assign(WpDlg._GraphHead);
				}
				if ((WpModel.GraphicLogoFooterObj != null) && ShowGraphLogo) {
					WpModel.GraphicLogoFooterObj.Assign(WpDlg._GraphFoot);
				}
			}
		}
		finally {
			// All five working objects were created in this method, including the default-filled
			// ones. Each is freed here, along with the dialog, after any Assign has finished.
			WpDlg._TextLogo.Free();
			WpDlg._PageNo.Free();
			WpDlg._Title.Free();
			WpDlg._GraphHead.Free();
			WpDlg._GraphFoot.Free();
			WpDlg.Free();
		}
		return result;
	}

	public static void __InitExceptVar() {
	}
}
}
