/*
 * Backs a diagnostics view over the static Log: live messages, critical-error files, recorded
 * states and function call counters, each exposed as an observable collection with a
 * copy-to-clipboard command. The critical-error list, states and counters are loaded once in the
 * constructor. Choosing a critical-error file name loads that file's lines into
 * SelectedCriticalError. Messages is the Log's own collection, so clearing it here clears it for
 * every other reader of it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Diagnostics;
using System.IO;
using System.Linq;
using System.Text;
using System.Windows;
using System.Windows.Input;
using WeltaTix.Commands;
using WeltaTix.Classes;

namespace WeltaTix.ViewModel
{
    public class LoggViewModel : ViewModelBase
    {
        public LoggViewModel()
        {
            CopyAllLoggsCommand = new DelegateCommand(CopyAllLoggsExecute);
            ClearLoggsCommand = new DelegateCommand(ClearLoggsExecute);
            ViewPathCommand = new DelegateCommand(ViewPathExecute);
            CopyAllCriticalErrorCommand = new DelegateCommand(CopyAllCriticalErrorExecute);
            CopyAllStatesCommand = new DelegateCommand(CopyAllStatesExecute);
            CopyAllFunctionCounterCommand = new DelegateCommand(CopyAllFunctionCounterExecute);

            // Snapshots taken once at construction; later log changes reach these three
            // collections only if the update methods run again.
            UpdateCriticalErrors();
            UpdateStates();
            UpdateFunctionCounter();
        }

        public ICommand CopyAllLoggsCommand { get; private set; }

        public ICommand ClearLoggsCommand { get; private set; }

        public ICommand ViewPathCommand { get; private set; }

        public ICommand CopyAllCriticalErrorCommand { get; private set; }

        public ICommand CopyAllStatesCommand { get; private set; }

        public ICommand CopyAllFunctionCounterCommand { get; private set; }

        /// <summary>
        /// Returns the Log singleton's collection itself, so ClearLoggsCommand empties the shared
        /// message list.
        /// </summary>
        public ObservableCollection<String> Messages
        {
            get
            {
                return Log.Instance.Messages;
            }
        }

        private readonly ObservableCollection<String> _criticalErrors = new ObservableCollection<string>();

        public ObservableCollection<String> CriticalErrors
        {
            get
            {
                return _criticalErrors;
            }
        }

        private String _selectedCriticalErrorItem = "";
        /// <summary>
        /// Setting this reloads SelectedCriticalError before the change notification, so listeners
        /// see the new content when notified.
        /// </summary>
        public String SelectedCriticalErrorItem
        {
            get
            {
                return _selectedCriticalErrorItem;
            }
            set
            {
                _selectedCriticalErrorItem = value;
                UpdateSelectedCriticalError(value);
                NotifyChanged("SelectedCriticalErrorItem");
            }
        }

        /// <summary>
        /// value is a bare file name taken from CriticalErrors; for example "a.cel" becomes
        /// Log.LogPath combined with "a.cel". Previous lines are cleared first so contents of two
        /// files never mix.
        /// </summary>
        private void UpdateSelectedCriticalError(string value)
        {
            _selectedCriticalError.Clear();

            var filePath = System.IO.Path.Combine(Log.LogPath, value);

            foreach (var str in  Log.LoadCriticalErrorFile(filePath)) _selectedCriticalError.Add(str);
        }

        private readonly ObservableCollection<String> _selectedCriticalError = new ObservableCollection<string>();
        public ObservableCollection<String> SelectedCriticalError
        {
            get
            {
                return _selectedCriticalError;
            }
        }

        private readonly ObservableCollection<String> _states = new ObservableCollection<string>();

        public ObservableCollection<String> States
        {
            get
            {
                return _states;
            }
        }

		private readonly ObservableCollection<CntPair> _functionCounter = new ObservableCollection<CntPair>();

		/// <summary>
		/// One row of the function-counter table: an id, its description, a mutable counter and
		/// whether the id came from the program function list.
		/// </summary>
		public class CntPair
		{
			readonly String _id;
			readonly String _description;
		    readonly bool _inProgramList;

			int _ctr;

			public string Id
			{
				get
				{
					return _id;
				}
			}

			public string Description
			{
				get {
					return _description;
				}
			}

            public bool InProgramList
            {
                get {
                    return _inProgramList;
                }
            }
			public int Ctr
			{
				get
				{
					return _ctr;
				}
				set
				{
					_ctr = value;
				}
			}

			public CntPair(String id, String description, int ctr, bool inProgramList)
			{
				_id = id;
				_description = description;
				Ctr = ctr;
			    _inProgramList = inProgramList;
			}
		}

		public ObservableCollection<CntPair> FunctionCounter
		{
			get
			{
				return _functionCounter;
			}
		}

		/// <summary>
		/// Linear search with a case-sensitive ordinal comparison of ids; returns null when no row
		/// matches.
		/// </summary>
		private CntPair FindCntPair(string id)
		{
			return _functionCounter.FirstOrDefault(t => t.Id.Equals(id));
		}

		/// <summary>
		/// Two passes: first one row per program function with its stored description and counter,
		/// marked InProgramList; then every id in LogFunctionCount.Items either overwrites the
		/// counter of its matching row or is appended with an empty description and InProgramList
		/// false. Example: program list A=3 and Items A=5, B=2 give rows A 5 (true) and B 2
		/// (false).
		/// </summary>
		private void UpdateFunctionCounter()
		{
			_functionCounter.Clear();

            SortedList list = LogFunctionCount.LoadProgramFunctions();

			for (int i = 0; i < list.Count; i++)
			{
                string name = (string)list.GetKey(i);
                LogFunctionCount.LogItem item = (LogFunctionCount.LogItem)list.GetByIndex(i);

				_functionCounter.Add(new CntPair(name, item.Description, item.Counter, true));
			}

			for (int i = 0; i < LogFunctionCount.Items.Count; i++)
			{
				string name = (string) LogFunctionCount.Items.GetKey(i);
				int ctr = ((LogFunctionCount.LogItem)LogFunctionCount.Items.GetByIndex(i)).Counter;

				CntPair pair = FindCntPair(name);

				if (pair == null)
				{
					CntPair newPair = new CntPair(name, "", ctr, false);
					_functionCounter.Add(newPair);

				}
				else
				{
					pair.Ctr = ctr;
				}
			}

		}

        /// <summary>
        /// Stores only file names, not full paths, of the *.cel files in Log.LogPath;
        /// UpdateSelectedCriticalError rebuilds the path from them.
        /// </summary>
        private void UpdateCriticalErrors()
        {
            _criticalErrors.Clear();

            string[] filePaths = Directory.GetFiles(Log.LogPath, "*.cel");
            foreach (string filePath in filePaths) _criticalErrors.Add(Path.GetFileName(filePath));
        }

        /// <summary>
        /// Each line is the state key followed directly by its value's string form, with no
        /// separator.
        /// </summary>
        private void UpdateStates()
        {
            for (int i = 0; i < Log.States.Count; i++)
            {
                _states.Add((string) Log.States.GetKey(i) + Log.States.GetByIndex(i));
            }
        }

        public String LoggFilePath
        {
            get
            {
                return Log.LogFilePath;
            }
        }

        private void ClearLoggsExecute()
        {
            Messages.Clear();
        }

        /// <summary>
        /// The clipboard is cleared first, then each message becomes one line of the copied text.
        /// </summary>
        private void CopyAllLoggsExecute()
        {
            Clipboard.Clear();
            StringBuilder sb = new StringBuilder();
            foreach (String msg in Messages)
                 sb.AppendLine(msg);
            Clipboard.SetText(sb.ToString());
        }

        /// <summary>
        /// Resolves the log file to an absolute path and opens its containing folder;
        /// GetDirectoryName returns null for a root path, and then nothing happens.
        /// </summary>
        private static void ViewPathExecute()
        {
            var pth = Path.GetDirectoryName(Path.GetFullPath(Log.LogFilePath));
            if (pth != null)
                Process.Start(pth);
            
        }

        private void CopyAllCriticalErrorExecute()
        {
            Clipboard.Clear();
            StringBuilder sb = new StringBuilder();
            foreach (String msg in _selectedCriticalError)
                sb.AppendLine(msg);
            Clipboard.SetText(sb.ToString());
        }

        private void CopyAllStatesExecute()
        {
            Clipboard.Clear();
            StringBuilder sb = new StringBuilder();
            foreach (string str in _states)
                sb.AppendLine(str);
            Clipboard.SetText(sb.ToString());
        }
        private void CopyAllFunctionCounterExecute()
        {
            Clipboard.Clear();
            StringBuilder sb = new StringBuilder();
            // Tab-separated Id, Description and counter per row, so the text pastes into a
            // spreadsheet as three columns.
            foreach (CntPair pair in _functionCounter)
                sb.AppendLine(pair.Id + "\t" + pair.Description + "\t" + pair.Ctr);
            Clipboard.SetText(sb.ToString());
        }

    }
}
