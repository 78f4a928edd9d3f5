/*
 * Represents one recently used file path and checks in the background whether it still exists, and
 * reads its last-modified time and description. The constructor starts Validate, which runs
 * GetInfoFromFile on a task and then copies the result into the properties after the await. Each
 * setter raises PropertyChanged so bound UI updates. Validating stays true until that copy
 * finishes, and IsValid ends up reflecting whether the file exists.
 */
using System;
using System.ComponentModel;
using StorageManagerUnit;
using StorageTypes;

namespace Cyvevia.Storage.Mru
{
    public class MruFile : INotifyPropertyChanged
    {
        /// <summary>
        /// Result passed from the background check back to Validate; fields left unset keep their
        /// defaults, DateTime.MinValue and null.
        /// </summary>
        internal class FileInfo
        {
            public bool FileExists;
            public DateTime LastModified;
            public string Description;
        }

        private string _filePath = "";
        private string _fileName = "";
        private string _description = "";
        private DateTime _lastModified = DateTime.MinValue;
        private bool _valid = true;
        /// <summary>
        /// Starts true because the constructor begins a check at once.
        /// </summary>
        private bool _validating = true;

        public MruFile(string filePath)
        {
            _filePath = filePath;
            _fileName = System.IO.Path.GetFileName(filePath);
            Validate();
        }

        private FileInfo GetInfoFromFile(string _filePath)
        {
            FileInfo fileInfo = new FileInfo();
            fileInfo.FileExists = System.IO.File.Exists(_filePath);
            if (fileInfo.FileExists)
            {
                TStorageMetaData metaData = new TStorageMetaData();
                // Metadata is read only for an existing file and used only when the status is
                // asOk; otherwise the date and description stay at their defaults.
                if (TStorageManager.GetFileMetaData(_filePath, metaData, null) 
                    == TArchiveStatus.asOk)
                {
                    fileInfo.LastModified = (DateTime)metaData.LastModified;
                    fileInfo.Description = metaData.Description;
                }
            }
            return fileInfo;
        }

        public bool IsValid
        {
            get { return _valid; }
            set
            {
                _valid = value;
                NotifyChanged("IsValid");
            }
        }

        public async void Validate()
        {
            Validating = true;
            // After the await, execution resumes on the captured synchronization context, so when
            // called from the UI thread the property changes below are raised there.
            FileInfo result = await ValidateAsync();
            LastModified = result.LastModified;
            Description = result.Description;
            // LastModified and Description are overwritten whatever the outcome; a missing file
            // gives DateTime.MinValue and null.
            IsValid = result.FileExists;
            Validating = false;
        }

        private System.Threading.Tasks.Task<FileInfo> ValidateAsync()
        {
            System.Threading.Tasks.TaskFactory<FileInfo> tf = System.Threading.Tasks.Task<FileInfo>.Factory;
            return tf.StartNew(() =>
             {
                 return GetInfoFromFile(_filePath);
             });
        }

        public bool Validating
        {
            get { return _validating; }
            set
            {
                _validating = value;
                NotifyChanged("Validating");
            }
        }

        public override string ToString()
        {
            return _filePath;
        }

        public bool Visible
        {
            // Mirrors IsValid; MruListParentMenuItem binds item visibility to this.
            get { return _valid; }
        }

        public string FilePath
        {
            get { return _filePath; }
        }

        public string FileName
        {
            get { return _fileName; }
        }

        public string Description
        {
            get { return _description; }
            set
            {
                if(_description != value)
                {
                    _description = value;
                    NotifyChanged("Description");
                }
            }
        }

        public DateTime LastModified
        {
            get { return _lastModified; }
            set
            {
                if(_lastModified != value)
                {
                    _lastModified = value;
                    NotifyChanged("LastModified");
                }
            }
        }


        #region INotifyPropertyChanged Members

        public event PropertyChangedEventHandler PropertyChanged;

        public void NotifyChanged(string propertyName)
        {
            // A null or empty name throws here instead of signalling that all properties changed.
            if (string.IsNullOrEmpty(propertyName))
                throw new ArgumentNullException("propertyName");
            if (PropertyChanged != null)
                this.PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
        }

        #endregion
    }
}
