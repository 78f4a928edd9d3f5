/*
 * Keeps the process-wide list of recently used files, newest first, as an observable collection
 * WPF can bind to, and persists it through the TMEPSettings store. Init sets the settings section,
 * reads the Maximum count and loads the stored paths; AddFile puts a path at the front and trims
 * the tail to Maximum; Save rewrites the whole section. Most members are static and act on the
 * single instance returned by Instance, which is created on first access.
 */
using System;
using System.Collections.ObjectModel;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using System.Windows.Controls;
using Microsoft.Win32;
using CYVEVIASettingsUnit;


namespace Cyvevia.Storage.Mru
{
    public class MruList : ObservableCollection<MruFile>
    {
        private const byte DEF_MAXIMUM = 5;
        private const string SLastFiles = "Last files";
        private const string SLastFiles2 = "Last files2";
        private const string SMaxFilesCount = "MaxFilesCount";

        private static MruList _instance = null;
        private byte _maximum = DEF_MAXIMUM;
        /// <summary>
        /// Only stored and announced as a change here; Init sets it to 30.
        /// </summary>
        private byte _maxFilenameLength = 0;
        /// <summary>
        /// Settings section holding the paths; while it is empty, Load and Save do nothing and
        /// return false.
        /// </summary>
        private string _autoSaveKey = "";

        private MruList() 
        {

        }

        /*
         * Simulates as singleton pattern.
         */
        public static MruList Instance
        {
            get
            {
                if (_instance == null)
                {
                    _instance = new MruList();
                }
                return _instance;
            }
        }

        private static void SaveMaximumValue(byte value)
        {
            // Writes the count under the "Last files" section, apart from the "Last files2"
            // section Init uses for paths, and restores VersionNr afterwards so the settings
            // object's version number ends as it was; nothing is written without a settings
            // instance.
            if (TMEPSettings.GetInstance() != null)
            {
                string versionNr = TMEPSettings.GetInstance().VersionNr;
                TMEPSettings.GetInstance().WriteVersionNr(SLastFiles, false);
                TMEPSettings.GetInstance().WriteInteger(SLastFiles, SMaxFilesCount, value, false);
                TMEPSettings.GetInstance().VersionNr = versionNr;
            }
        }


        public byte Maximum
        {
            /// <summary>
            /// The maximum number of files to be stored in the list
            /// is stored in the MRU to maintain backward compatibility
            /// with Delphi MruList Hack
            /// </summary>
            get
            {
                return _maximum;
            }
            set
            {
                if(_maximum != value)
                {
                    // The value is persisted before the list is trimmed to the new limit.
                    SaveMaximumValue(value);
                    _maximum = value;
                    ValidateMaxLimit();
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("Maximum"));
                }
            }
        }

        public byte MaxFilenameLength
        {
            get
            {
                return _maxFilenameLength;
            }

            set
            {
                if (_maxFilenameLength != value)
                {
                    _maxFilenameLength = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("MaxFilenameLength"));
                }

            }
        }

        public string AutoSaveKey
        {
            get
            {
                return _autoSaveKey;
            }

            set
            {
                if (_autoSaveKey != value)
                {
                    _autoSaveKey = value;
                    OnPropertyChanged(new System.ComponentModel.PropertyChangedEventArgs("AutoSaveKey"));
                }
            }
        }


        public static void ValidateFiles()
        {
            foreach (var file in Instance)
            {
                file.Validate();
            }
        }

        
        public static int IndexOf(string filePath)
        {
            for (int i = 0; i < Instance.Count; i++)
            {
                // string.Equals is ordinal and case-sensitive, so paths differing only in letter
                // case count as separate entries.
                if (Instance.Items[i].FilePath.Equals(filePath))
                {
                    return i;
                }
            }
            return -1;
        }

        public static void ValidateMaxLimit()
        {
            // A Maximum of 0 means no limit.
            if (Instance.Maximum > 0)
            {
                while (Instance.Count > Instance.Maximum)
                {
                    // Removing from the end drops the oldest entries; e.g. with Maximum 5 and 7
                    // entries, indexes 6 then 5 are removed.
                    Instance.RemoveAt(Instance.Count - 1);
                }
            }
        }



        public static void AddFile(string filePath)
        {
            int index = IndexOf(filePath);
            if (index >= 0)
            {
                // Moving keeps the count, so no trimming is needed, and the existing MruFile keeps
                // its validation state.
                Instance.Move(index, 0);
            }
            else
            {
                // The new entry starts its own background check in the MruFile constructor; with
                // Maximum 5 and five entries already present, the insert makes six and the last
                // one is removed.
                Instance.Insert(0, new MruFile(filePath));
                ValidateMaxLimit();
            }
        }

        public static void ReadMaximum()
        {
            if (TMEPSettings.GetInstance() != null)
            {
                // The stored integer is narrowed to byte, and each assignment through Maximum also
                // writes the value back to settings.
                Instance.Maximum = (byte)(TMEPSettings.GetInstance().ReadInteger(SLastFiles, SMaxFilesCount, DEF_MAXIMUM, false));
            }
            else
                Instance.Maximum = DEF_MAXIMUM;

            // Values above 9 fall back to 5; e.g. a stored 12 is first assigned, then replaced by
            // 5.
            if (Instance.Maximum > 9)
                Instance.Maximum = DEF_MAXIMUM;
        }


        public static bool Load()
        {
            if (!(Instance.AutoSaveKey.Equals(string.Empty) || (TMEPSettings.GetInstance() == null)))
            {
                string fileName;
                List<string> fileKeys = new List<string>();
                // Clearing happens only when there is a key and a settings instance, so a failed
                // precondition leaves the list untouched.
                Instance.Clear();
                TMEPSettings.GetInstance().ReadSection(Instance.AutoSaveKey, fileKeys, false);
                for (int i = 0; i < fileKeys.Count; i++)
                {
                    fileName = TMEPSettings.GetInstance().ReadString(Instance.AutoSaveKey, fileKeys[i], string.Empty, false);
                    // Empty stored values are skipped, so they create no entries.
                    if (!fileName.Equals(string.Empty))
                        Instance.Add(new MruFile(fileName));
                }
                return true;
            }
            return false;
        }
        

        public static bool Save()
        {
            if (!Instance.AutoSaveKey.Equals(string.Empty) && TMEPSettings.GetInstance() != null) {
                // Erasing first removes keys beyond the current count, e.g. F4 after the list
                // shrank to three files; keys are then written as F0, F1 and so on in list order,
                // so the newest file is F0.
                TMEPSettings.GetInstance().EraseSection(Instance.AutoSaveKey, false);
                for (int i = 0; i < Instance.Count(); i++) 
                {
                  TMEPSettings.GetInstance().WriteString(Instance.AutoSaveKey, "F" + i , Instance[i].FilePath, false);
                };
                return true;
            }
            return false;
        }

        public static void Init()
        {
            // Any exception is swallowed, so steps done before the failure stay applied and later
            // ones are skipped.
            try
            {
                Instance.AutoSaveKey = SLastFiles2;
                ReadMaximum();
                Instance.MaxFilenameLength = 30;
                Load();
            }
            catch (Exception)
            {
                // ignored
            }
        }


    }
}
