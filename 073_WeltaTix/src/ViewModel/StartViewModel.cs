/*
 * Supplies the start page with its command objects and a formatted current date. Each command is
 * created once in the constructor and exposed through a read-only property. The date is built on
 * every read of FormatDate from a resource format string and the current UI culture, then reshaped
 * by FormatSpecialDate.
 */
using System;
using System.Linq;
using System.Windows.Input;
using WeltaTix.Commands;
using System.Windows;
using System.Threading;
using WeltaTix.Properties;
namespace WeltaTix.ViewModel
{
    public class StartViewModel : ViewModelBase
    {
        private readonly ICommand _newCommand;
        private readonly ICommand _mruFileCommand;
        private readonly ICommand _bureauCatalogueCommand;
        private readonly ICommand _openCommand;
        private readonly ICommand _catalogueCommand;
        private readonly ICommand _sendMailToProgramSupportCommand;
        private readonly ICommand _sendMailToTechnicalSupportCommand;
        private readonly ICommand _registerNewsCommand;
        private readonly ICommand _startUrlCommand;

        public StartViewModel()
        {
            _mruFileCommand = new OpenMruItemCommand("Open most resent file");
            _newCommand = new NewCommand(Properties.Resources.Menu_New_Hint);
            _bureauCatalogueCommand = new BureauCatalogueCommand(Properties.Resources.Menu_BureauCatalogue_Hint);
            _openCommand = new OpenCommand(Properties.Resources.Menu_Open);
            _catalogueCommand = new CatalogueCommand(Properties.Resources.Menu_Catalogue);
            // The two support mail properties hold separate EMailCommand instances, both created
            // without arguments.
            _sendMailToProgramSupportCommand = new EMailCommand();
            _sendMailToTechnicalSupportCommand = new EMailCommand();
            _registerNewsCommand = new RegisterNewsCommand(Properties.Resources.Menu_Newsletter_Subscription_Hint);
            _startUrlCommand = new StartUrlCommand("");
        }

        public ICommand MruFileCommand { get { return _mruFileCommand; } }

        public ICommand NewCommand { get { return _newCommand; } }

        public ICommand BureauCatalogueCommand { get { return _bureauCatalogueCommand; } }

        public ICommand OpenCommand { get { return _openCommand; } }

        public ICommand CatalogueCommand { get { return _catalogueCommand; } }

        public ICommand SendMailToProgramSupportCommand { get { return _sendMailToProgramSupportCommand; } }

        public ICommand SendMailToTechnicalSupportCommand { get { return _sendMailToTechnicalSupportCommand; } }

        public ICommand RegisterNewsCommand { get { return _registerNewsCommand; } }

        public ICommand StartUrlCommand { get { return _startUrlCommand; } }

        /// <summary>
        /// This always returns true, so the technical question link is shown unconditionally.
        /// </summary>
        public bool ShowTechnicalQuestionLink { get { return true; } }

        public string FormatDate
        {
            get {
                // The value is recomputed on each read, so it reflects the time at which the
                // binding queries it.
                string date = DateTime.Now.ToString(Resources.StartView_DateFormat, Thread.CurrentThread.CurrentUICulture);
                return FormatSpecialDate(date);
            }
        }

        /// <summary>
        /// Uppercases only the first character: a one-character string becomes fully uppercase, an
        /// empty string is returned as is, and "ab" becomes "Ab".
        /// </summary>
        static string UpperCaseFirstLetter(string text)
        {
            if(text.Length == 1)
                return text.ToUpper();
            else if(text.Length > 1)
                return text.First().ToString().ToUpper() + text.Substring(1); 
            else
                return text;
        }

        static string FormatSpecialDate(string dateString)
        {
            string retVal = "";

            // An empty input returns an empty result without any formatting.
            if (dateString == string.Empty)
                return retVal;

            try
            {
                // The first character is uppercased and the rest lowercased, then "en" is appended
                // to the first space-separated word wherever that word occurs. For example,
                // "FRIDAY 3 MAY" becomes "Friday 3 may", the first word is "Friday", and the
                // result is "Fridayen 3 may".
                string tmpString = dateString.First().ToString().ToUpper() + dateString.Remove(0, 1).ToLower();
                string helpString = tmpString.Split(' ').FirstOrDefault();
                string helpString2 = helpString + "en";
                if(helpString != null)
                    retVal = tmpString.Replace(helpString, helpString2);
            }
            catch
            {
                // Any exception during formatting also yields an empty string.
                retVal = "";
            }
            return retVal;
        }
    }
}
