/*
 * Hosts the audit application in a WPF main window on top of an inherited VCL-based application
 * class. Named commands are registered once in a dictionary and run either at once or through a
 * queue that is drained when the WPF component dispatcher goes idle, guarded against re-entry and
 * skipped while certain application status flags are set. The main window's handle is handed to
 * the VCL application object, and its window procedure is replaced so display-change messages can
 * be seen before the previous procedure handles them. Overrides also supply dialogs, factories,
 * resource strings and report compilation for word-processor documents.
 */
using System;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using System.Threading;
using System.Web;
using System.Windows.Input;
using System.Windows.Interop;
using System.Windows.Threading;
using AccountsFrameUnit;
using AuditAppUnit;
using AuditStorageUnit;
using AuditWpRoutinesUnit;
using CommandQueueUnit;
using CSharpApplicationEventsUnit;
using DocumentGeneratorModelManagerUnit;
using DocumentGeneratorModelUnit;
using LogNetUnit;
using CYVEVIAMessagesUnit;
using Cyvevia.Engines.ReportCompiler;
using PdfGeneratorUnit;
using WeltaTix.Classes;
using WeltaTix.Commands;
using WeltaTix.Dialogs.QualifiedOptionsDlg;
using WeltaTix.Dialogs.SelectAccountsDlg;
using WeltaTix.Dialogs.TemplateClearOptionsDlg;
using WeltaTix.ViewModel;
using WordProcessorModelManagerUnit;
using WordProcessorModelUnit;
using WpfViewFactoryUnit;
using WpItemMdTreeBuilderInterfaceUnit;

namespace WeltaTix
{
	public class AuditApp: TAuditApp
	{
		#region static

		private const int GWL_EXSTYLE = -20; //hex -14

		private const int WS_EX_TOOLWINDOW = 0x00000080; // hex 80

		private const int WS_EX_APPWINDOW = 0x00040000; //hex 40000

		#endregion static

		[DllImport("user32.dll")]
		public static extern int GetWindowLong(
			IntPtr hwnd,
			int index);

		[DllImport("user32.dll")]
		public static extern IntPtr SetWindowLong(
			IntPtr hwnd,
			int index,
			int newStyle);

		/// <summary>
		/// Runs before InitMainForm: account updates are routed to the account selection dialog,
		/// and PDF generation asks GetMimeType for content types.
		/// </summary>
		public AuditApp()
		{
			Cnv = new AuditConversionSve();
			TAccountsFrame.UpdateAccounts = SelectAccountsDlg.Execute;
			TPdfGenerator.OnGetMimeType += GetMimeType;
		}

		private bool _inIdle;

		/// <summary>
		/// Filled only by InitCommands, so every value is a BaseCommand; keys are the names callers
		/// pass to ExecuteCommand and EnqueueCommand.
		/// </summary>
		private readonly Dictionary<string, BaseCommand> _commands = new Dictionary<string, BaseCommand>();

		/// <summary>
		/// Drained in ComponentDispatcher_ThreadIdle; commands wait here until the next idle pass.
		/// </summary>
		private readonly Queue<EnqueuedCommand> _enqueuedCommands = new Queue<EnqueuedCommand>();

		internal class EnqueuedCommand
		{
			private readonly ICommand _command;

			private readonly object _param;

			public EnqueuedCommand(ICommand cmd, object param)
			{
				_command = cmd;
				_param = param;
			}

			public object Param
			{
				get { return _param; }
			}

			public ICommand Command
			{
				get { return _command; }
			}
		}

		/// <summary>
		/// Resolves the type from the file name's extension through ASP.NET's MimeMapping table.
		/// </summary>
		public string GetMimeType(string FilePath)
		{
			return MimeMapping.GetMimeMapping(FilePath);
		}

		public MainFormInterface.IMainForm MainForm
		{
			get { return AuditAppUnit.Units.AuditAppUnit.NewMainForm; }
		}

		public override MainFormInterface.IMainForm InitMainForm()
		{
			{
				// Commands and the view factory are registered before the window and view model
				// are created.
				Log.Msg("{8E6739E7-BDFE-4CDB-9FDD-2E0724A4D1E2}", TLogLevel.llNormal, TLogType.ltInfo,
					"=> AuditApp.InitMainForm");
				InitCommands();
				InitWpfViewFactory();
				var mainWindow = new MainWindow();
				MainViewModel vm = new MainViewModel(mainWindow.menu1);

				mainWindow.DataContext = vm;
				mainWindow.Show();
				mainWindow.Activate();
				// Setting Topmost on and then off brings the new window to the front without
				// leaving it pinned above others.
				mainWindow.Topmost = true;
				mainWindow.Topmost = false;
				mainWindow.Focus();

				System.Windows.Application.Current.Dispatcher.Hooks.DispatcherInactive += TCSharpMultiCaster.GetInstance().IdleDispatcher;
				// The VCL application handle must still be zero here, so a second call throws
				// instead of replacing a handle already in use.
				if (Borland.Vcl.Units.Forms.Application.Handle != IntPtr.Zero)
					throw new Exception("Borland.Vcl.Units.Forms.Application.Handle i not 0 in InitMainFomr");
				Borland.Vcl.Units.Forms.Application.Handle = new WindowInteropHelper(mainWindow).Handle;

				ComponentDispatcher.ThreadIdle += new EventHandler(ComponentDispatcher_ThreadIdle);

				// Subclasses the main window: SetWindowLong with GWL_WNDPROC installs WndProc and
				// returns the previous procedure, which WndProc forwards every message to.
				IntPtr hMainWnd = Borland.Vcl.Units.Forms.Application.Handle;
				wndProc = new WinProc(WndProc);
				oldWndProc = SetWindowLong(hMainWnd, GWL_WNDPROC, wndProc);

				Log.Msg("{E68E7600-3542-4344-BEE9-B4517E788248}", TLogLevel.llNormal, TLogType.ltInfo,
					"AuditApp.InitMainForm =>");

				return vm;
			}
		}

		private void InitWpfViewFactory()
		{
			TWpfViewFactory.AddFactory(new WpfViewFactory());
		}

		[DllImport("user32.dll")]
		private static extern IntPtr SetWindowLong(
			IntPtr hWnd, int nIndex, WinProc newProc);

		private delegate IntPtr WinProc(IntPtr hwnd,
			int msg,
			IntPtr wParam,
			IntPtr lParam);

		[DllImport("user32.dll")]
		public static extern IntPtr DefWindowProc(
			IntPtr hwnd,
			int msg,
			IntPtr wParam,
			IntPtr lParam);

		[DllImport("user32.dll",
			CharSet = CharSet.Auto,
			CallingConvention = CallingConvention.StdCall)]
		public static extern IntPtr CallWindowProc(
			IntPtr pPrevProc,
			IntPtr hWnd,
			int message,
			IntPtr wParam,
			IntPtr lParam);

		/// <summary>
		/// Index that selects the window procedure in SetWindowLong.
		/// </summary>
		const int GWL_WNDPROC = -4;

		private static IntPtr oldWndProc;

		/// <summary>
		/// Static reference keeps the delegate alive for as long as native code holds its function
		/// pointer; without it the garbage collector could free it.
		/// </summary>
		private static WinProc wndProc = null;

		private const int WM_DISPLAYCHANGE = 0x007e;

		/// <summary>
		/// On WM_DISPLAYCHANGE it reads the VCL primary monitor when at least one monitor is
		/// reported; every message, this one included, then goes to the previous procedure.
		/// </summary>
		private static IntPtr WndProc(IntPtr hwnd, int msg, IntPtr wParam, IntPtr lParam)
		{
			switch (msg)
			{
				case WM_DISPLAYCHANGE:
				{
					if (Borland.Vcl.Units.Forms.Screen.MonitorCount > 0)
					{
						var test = Borland.Vcl.Units.Forms.Screen.PrimaryMonitor;
					}
				}
					break;
				default:
					break;
			}

			return CallWindowProc(oldWndProc, hwnd, msg, wParam, lParam);
		}


		/// <summary>
		/// Unhooks the idle handler added in InitMainForm, but only while a WPF Application still
		/// exists.
		/// </summary>
		public override void AppDone()
		{
			base.AppDone();
			if (System.Windows.Application.Current != null)
				System.Windows.Application.Current.Dispatcher.Hooks.DispatcherInactive -= TCSharpMultiCaster.GetInstance().IdleDispatcher;
		}

		/// <summary>
		/// Returns false whether the dialog completes or throws; an exception is shown as a message
		/// box rather than passed on.
		/// </summary>
		public override bool QualifiedOpininionDialog()
		{
			try
			{
				QualifiedOptionsDlg.Execute();
				return false;
			}
			catch (Exception e)
			{
				System.Windows.Forms.MessageBox.Show(e.Message);
			}

			return false;
		}

		private void ComponentDispatcher_ThreadIdle(object sender, EventArgs e)
		{
			// Guard against re-entry: a command run below that pumps messages can raise ThreadIdle
			// again while this pass is still running.
			if (_inIdle)
				return;

			// Any of these status flags postpones the idle work, queued commands included, to a
			// later idle event.
			if ((AppStatusSet & (TAppStatusSet.ApplicationStatus3 | TAppStatusSet.AutoExecuting |
			                        TAppStatusSet.ApplicationStatus2 | TAppStatusSet.SuppCallThreadAbort)) != 0)
				return;

			Log.FlushBuffer();

			_inIdle = true;
			try
			{
				if (ActiveStorageUnit != null)
					ActiveStorageUnit.WpItemMdTreeBuilder.ValidateBuild();
				IdleAction();

				//execute commands that got queued
				while (_enqueuedCommands.Count > 0)
				{
					var ec = _enqueuedCommands.Dequeue();
					ec.Command.Execute(ec.Param);
				}
			}
			finally
			{
				_inIdle = false;
			}
		}


		/// <summary>
		/// Returns null for an unknown name; the ExecuteCommand overloads then do nothing, while
		/// EnqueueCommand logs an error.
		/// </summary>
		public ICommand FindCommand(string name)
		{
			BaseCommand command;
			if (_commands.TryGetValue(name, out command))
				return command;
			return null;
		}

		public override void ExecuteCommand(string name)
		{
			ICommand command = FindCommand(name);
			if (command != null)
				command.Execute(null);
		}

		public override void ExecuteCommand(string name, object param)
		{
			ICommand command = FindCommand(name);
			if (command != null)
				command.Execute(param);
		}

		public override void EnqueueCommand(string name)
		{
			ICommand command = FindCommand(name);
			if (command is BaseCommand)
				EnqueueCommand(command as BaseCommand, null);
			else
				Log.Msg("{9A73922F-1397-4E41-B1E7-249AE99D166E}", TLogLevel.llNormal, TLogType.ltError,
					string.Format("EnqueueCommand: Can not find command '{0}'",
						name));
		}

		public override void EnqueueCommand(string name, object param)
		{
			ICommand command = FindCommand(name);
			if (command is BaseCommand)
				EnqueueCommand(command as BaseCommand, param);
			else
				Log.Msg("{C6C322EF-819C-454A-90F9-4E729434194E}", TLogLevel.llNormal, TLogType.ltError,
					string.Format("EnqueueCommand: Can not find command '{0}'",
						name));
		}

		/// <summary>
		/// Wraps a queue command from the inherited side so it shares the idle queue with the named
		/// commands.
		/// </summary>
		public override void EnqueueCommand(TQueueCommand command)
		{
			EnqueueCommand(new DelphiSideComand(command), null);
		}

		public override void EnqueueMessage(TErrMsgKind kind, int errCode, string msg)
		{
			// Posts to the dispatcher of the calling thread, so the message is shown later, after
			// the current work on that thread.
			System.Windows.Threading.Dispatcher.CurrentDispatcher.BeginInvoke(
				DispatcherPriority.Normal,
				new Action(delegate { TMEPMessages.ErrMsg(kind, errCode, msg); }));
		}

		/// <summary>
		/// Only the audit step caption is supplied here; every other id falls back to the base
		/// class.
		/// </summary>
		public override string GetResourceValue(TResourceId id)
		{
			switch (id)
			{
				case TResourceId.AuditStepView_Caption:
					return WeltaTix.Properties.Resources.AuditStepView_Caption;
				default:
					return base.GetResourceValue(id);
			}
		}


		/// <summary>
		/// Dictionary.Add throws on a duplicate key, so a second call fails; InitMainForm calls it
		/// once.
		/// </summary>
		private void InitCommands()
		{
			_commands.Add("ShowAccountBalanceView", new ShowAccountBalanceViewCommand(""));
			_commands.Add("ShowAccountRowManagerView", new ShowAccountRowManagerViewCommand(""));
			_commands.Add("AuditStepViewCommand", new AuditStepViewCommand(""));
			_commands.Add("EvalOfMaterialityAndRiskViewCommand", new EvalOfMaterialityAndRiskViewCommand(""));
			_commands.Add("WorkPaperViewCommand", new WorkPaperViewCommand(""));
			_commands.Add("ImportSaftCommand", new ImportSaftCommand(""));
			_commands.Add("ImportTextFileCommand", new ImportTextFileCommand(""));
			_commands.Add("ImportSieCommand", new ImportSieCommand(""));
			_commands.Add("NewPeriodCommand", new NewPeriodCommand(""));
			_commands.Add("ShowAuditReportCommand", new ShowAuditReportCommand(""));
			_commands.Add("ExecuteItemMdCommand", new ExecuteItemMdCommand());
			_commands.Add("BrowseBackCommand", new BrowseBackCommand(""));
			_commands.Add("DeleteAllCommand", new DeleteAllCommand(""));
			_commands.Add("ShowImportControlView", new ShowImportControlViewCommand(""));
		}

		internal void EnqueueCommand(BaseCommand baseCommand, object param)
		{
			_enqueuedCommands.Enqueue(new EnqueuedCommand(baseCommand, param));
		}

		public override IWpItemMdTreeBuilder WpItemMdTreeBuilderFactory(TAuditStorageUnit auditStorageUnit)
		{
			return new WpItemMdTreeBuilder(auditStorageUnit);
		}

		public override void LogCompileInfoAndCulture()
		{
			base.LogCompileInfoAndCulture();

			string LANG = "Sweden";

			Log.Msg("{A93C9C44-AD6F-4C75-B3DA-DCCDC49290AB}", TLogLevel.llNormal, TLogType.ltInfo, "C# : LANG=" + LANG);

			var ritatCultureInfo = Thread.CurrentThread.CurrentUICulture;
			var information =
				string.Format(
					"DateTimeFormat={0} ; DisplayName={1} ; EnglishName={2} ; KeyboardLayoutId={3} ; LCID={4} ; ThreeLetterISOLanguageName={5} ; ThreeLetterWindowsLanguageName={6} ; TwoLetterISOLanguageName={7} ; UseUserOverride={8}",
					ritatCultureInfo.DateTimeFormat.ShortDatePattern,
					ritatCultureInfo.DisplayName,
					ritatCultureInfo.EnglishName,
					ritatCultureInfo.KeyboardLayoutId,
					ritatCultureInfo.LCID,
					ritatCultureInfo.ThreeLetterISOLanguageName,
					ritatCultureInfo.ThreeLetterWindowsLanguageName,
					ritatCultureInfo.TwoLetterISOLanguageName,
					ritatCultureInfo.UseUserOverride);
			Log.Msg("{E0AAD943-6279-4677-8BE6-F05BE2131CA4}", TLogLevel.llNormal, TLogType.ltInfo, information);
		}

		/// <summary>
		/// The word-processor model does not record its document generator model, so it is found by
		/// going from its manager's storage unit id to the audit storage unit and its generator
		/// model manager. Returns false when there is no model, no manager or no matching generator
		/// model.
		/// </summary>
		protected override bool CheckCompilationNeeded(WordProcessorModelUnit.TWordProcessorModel wordProcessorModel)
		{
			//the wp does not know in which dgd it belongs, so we must do a search
			if (wordProcessorModel != null)
			{
				TAuditStorageUnit auditStorageUnit =
					AuditStorageUnitList.Find(
						(wordProcessorModel.ModelManager as TWordProcessorModelManager).StorageUnit.Id);
				TDocumentGeneratorModelManager dgdModelManager = auditStorageUnit.DgdModelManager;
				if (dgdModelManager != null)
				{
					TDocumentGeneratorModel documentGeneratorModel = dgdModelManager.FindModel(wordProcessorModel);
					if (documentGeneratorModel != null)
					{
						try
						{
							// Bookmark removal follows the template's MakePureWp attribute for
							// this compile only; the finally block puts it back to true even when
							// CompileDoc throws.
							ReportCompilerManager.RemoveBookmarks =
								TWpRoutines.GetWpTemplateAttribute(documentGeneratorModel).MakePureWp;
							return documentGeneratorModel.CompileDoc(wordProcessorModel, null);
						}

						finally
						{
							ReportCompilerManager.RemoveBookmarks = true;
						}
					}
				}
			}

			return false;
		}

		public override void UserControlHandlerFactory(TAuditStorageUnit storageUnit)
		{
			storageUnit.UserControlHandler = new UserControlHandler(storageUnit);
		}

		public override bool GetTemplateClearOptions(TAuditStorageUnit storageUnit)
		{
			return TemplateClearOptionsDlg.Execute(storageUnit);
		}
	}
}
