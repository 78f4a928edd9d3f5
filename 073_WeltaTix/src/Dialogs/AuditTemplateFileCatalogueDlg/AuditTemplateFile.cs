/*
 * Builds the list of audit template files shown in the catalogue dialog. GetFileList splits a
 * filter such as "*.rem" on semicolons and calls AddToFileList once per pattern, all passes
 * filling one shared collection. For each matching file, the storage metadata is read through
 * App.auditApp and its FileVersion is checked against the oldest convertible version. Accepted
 * files become AuditTemplateFile rows holding a running number, the bare file name, the short
 * last-write date and the stored description. Id is the only writable property, and setting it
 * raises PropertyChanged so a bound row refreshes after a rename.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.ComponentModel;
using System.Collections.ObjectModel;

using QueryGuideUtils;
using StorageTypes;
using System.IO;
using AlreVia;
using ReportTypesUnit;
using AuditBasicUnit;
using HelpSystemUnit;
using OptionsUnit;
using ReportGeneratorManagerUnit;
using DataProviderUnit;
using DataProviderInterfaceUnit;
using VelriVo;
using VersionUnit;
using WeltaTix.Commands;
using System.Windows.Forms;

namespace WeltaTix.Dialogs.AuditTemplateFileCatalogueDlg
{
    public class AuditTemplateFile : INotifyPropertyChanged
    {
        #region Private member variables
        /// <summary>
        /// Index within the collection at the time the entry was added, taken from fileList.Count.
        /// </summary>
        private int _uniqueNumber;
        private string _fileName;
        /// <summary>
        /// Already formatted text produced by FormatFileDate, not a DateTime.
        /// </summary>
        private string _date;
        /// <summary>
        /// Holds the file's stored description (storageMetaData.Description), and it is printed and
        /// edited as such.
        /// </summary>
        private string _id;
        #endregion


        #region Private member functions
        static string FormatFileDate(DateTime fileDateTime)
        {
            // "d" is the culture's short date pattern, so the text follows the current culture's
            // date format.
            return fileDateTime.ToString("d"); // Short date pattern
        }
        #endregion


        #region Public functions
        public AuditTemplateFile(int uniqueNumber, string fileName, string date, string id)
        {
            _uniqueNumber = uniqueNumber;
            _fileName = fileName;
            _date = date;
            _id = id;
        }

        public int UniqueNumber
        {
            get { return _uniqueNumber; }
        }
        
        public string FileName
        {
            get { return _fileName; }
        }
        
        public string Date
        {
            get { return _date; }
        }

        public string Id
        {
            get { return _id; }
            // Notifies so a bound list row shows the new description after ChangeText succeeds.
            set { _id = value; NotifyChanged("Id"); }
        }

        /// <summary>
        /// Only the top directory is searched. One TStorageMetaData instance is reused for every
        /// file, which is why it is reset at the start of each pass.
        /// </summary>
        public static void AddToFileList(string path, string fileExt, ObservableCollection<AuditTemplateFile> fileList)
        {
            TStorageMetaData storageMetaData = new TStorageMetaData();
            IEnumerable<string> fileNames = Directory.EnumerateFiles(path, fileExt, SearchOption.TopDirectoryOnly);

            foreach (string file_name in fileNames)
            {
                storageMetaData.Reset();

                // Check that the opened file version is at least equal to the version
                // of the oldest file that may be converted into a first file.
                TBuildVersion fileVersion = new TBuildVersion();
                TBuildVersion currentVersion = new TBuildVersion();

                currentVersion = App.auditApp.Cnv.GetOldestConvertedVersion();

                try
                {
                    // OkToReadFile fills storageMetaData, and FileVersion and Description are read
                    // from it below; files it rejects are left out.
                    if (App.auditApp.OkToReadFile(file_name, storageMetaData))
                    {
                        fileVersion.ParseVersion(storageMetaData["FileVersion"]);

                        // The file is added unless Compare reports LeftIsOlder for the oldest
                        // convertible version against the file's version.
                        if (currentVersion.Compare(fileVersion) != TCmpValue.LeftIsOlder)
                        {
                            string date = FormatFileDate(System.IO.File.GetLastWriteTime(file_name));
                            // Count before the Add numbers entries 0, 1, 2 and onward, continuing
                            // across the extension passes that share the list.
                            fileList.Add(new AuditTemplateFile(fileList.Count, Path.GetFileName(file_name), date, storageMetaData.Description));
                        }
                    }
                }
                catch (Exception)
                {
                    // This error may occur e.g. when opening a file that does not contain audit data e.g. the audit rescue file.
                }
            }
        }

        /// <summary>
        /// A missing directory gives an empty collection rather than an exception. With
        /// "*.rem;*.tpl" the directory is scanned twice into the same list, so a file matching both
        /// patterns is added once per pattern.
        /// </summary>
        public static ObservableCollection<AuditTemplateFile> GetFileList(string path, string fileFilter)
        {
            ObservableCollection<AuditTemplateFile> fileList = new ObservableCollection<AuditTemplateFile>();
            
            if (Directory.Exists(path))
            {
                string[] fileExts = fileFilter.Split(';');
                foreach (string fileExt in fileExts)
                    AddToFileList(path, fileExt, fileList);
            }
            return fileList;
        }
        #endregion


        #region INotifyPropertyChanged implementation
        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            // An empty name is rejected as well as null, both with ArgumentNullException.
            if (String.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");

            if (PropertyChanged != null)
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }
        
        #endregion

    }
}
