/*
 * Declares the main window's contract: settable view lock, timer tick, header text and start-page
 * flag, and read-only access to the view manager and the menu bar generator. Its commands cover
 * tab selection, tree visibility, update checks, analytics, timers, view sizing and idle handling.
 */
namespace MainFormInterface
{
	using System.Runtime.InteropServices;
	using Borland.Delphi;
	using DataModelTypes;
	using MenuBarGeneratorInterfaceUnit;

	/// <summary>
	/// Interface part of Delphi unit 'MainFormInterface'
	/// </summary>
	[TUnitNameAttribute("MainFormInterface")]
	public interface IMainForm
	{
		/// <summary>
		/// [param: In] only marks the setter's value as an input for marshalling and does not
		/// change how callers assign it.
		/// </summary>
		[System.ComponentModel.Browsable(false)]
		bool ViewLocked { get; [param: In] set; }
		void SetLargeIkons(bool LargeIkons);
		[System.ComponentModel.Browsable(false)]
		int TimerTick { get; [param: In] set; }
		[System.ComponentModel.Browsable(false)]
		string HeaderText { get; [param: In] set; }
		[System.ComponentModel.Browsable(false)]
		IViewManager ViewManager { get; }
		[System.ComponentModel.Browsable(false)]
		bool ShowStartPage { get; [param: In] set; }
		bool SelectTab(bool aNext, bool aExecute);
		bool CheckForUpdatesOnVersion(bool ShowMsg);
		void ToggleShowHideTree();
		bool TreeViewVisible();
		void SetRevControl();
		void MakeOpenWpTemplatesVisible();
		[System.ComponentModel.Browsable(false)]
		IMenuBarGenerator MenuBarGenerator { get; }
		void HandleApplicationTimerOrIdle();
		/// <summary>
		/// The three free-text parameters default to empty strings, so callers may pass only the
		/// event name.
		/// </summary>
		void AnalyticSendSingleEvent(string analyticName, [DefaultParameterValue("")] string freeText1, [DefaultParameterValue("")] string freeText2, [DefaultParameterValue("")] string freeText3);
		bool InitAnalytics();
		void StartPageShow();
		void InitUpdateTimer();
		void ProcessField();
		void SetMainViewSize(bool IsOutOfProcServer);
		void Idle();
	}
}
