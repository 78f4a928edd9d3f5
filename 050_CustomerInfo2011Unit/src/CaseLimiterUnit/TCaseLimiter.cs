/*
 * Keeps a persistent record of cases against a maximum, stored as an XML document named cases.xml
 * inside a password-protected zip file under the common application data folder. Each operation
 * reads the whole document with ReadData, changes it in memory and writes it back with WriteData,
 * so the object keeps only the file path between calls. The constructor builds the path and writes
 * a fresh, empty document when asked to reset, when the file is missing, or when the stored
 * maximum differs from the requested one. UpdateKey and OkToUpdateKey both go through DoUpdateKey,
 * which accepts known keys and admits new keys only while free slots remain. DeleteKey, PurgeCase
 * and ShowCases remove or display stored cases.
 */
using System;
using System.ComponentModel;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace CaseLimiterUnit
{
    [TUnitName("CaseLimiterUnit")]
    public partial class TCaseLimiter
    {
        /// <summary>
        /// Full path of the zip file, fixed by the constructor and used by every OpenZip call.
        /// </summary>
        internal string FFileName;

        /// <summary>
        /// Overwrites any existing data with a document that has no cases, the given maximum and a
        /// used count of zero, creating the folder first if needed.
        /// </summary>
        internal void CreateCaseCountFile(int aMaxCasesCount)
        {
            SysUtils.ForceDirectories(SysUtils.ExtractFilePath(FFileName));
            CaseLimiterXmlUnit.IXMLCasesType Cases = CaseLimiterXmlUnit.Units.CaseLimiterXmlUnit.NewCases();
            Cases.MaxCases = aMaxCasesCount;
            Cases.UsedCases = 0;
            WriteData(Cases);
        }

        /// <summary>
        /// The whole owner document is serialized into memory and stored as the cases.xml entry.
        /// Setting Zip to null drops this method's reference to the zip interface.
        /// </summary>
        internal void WriteData(CaseLimiterXmlUnit.IXMLCasesType Cases)
        {
            CYVEVIAZipFileUnit.IZipFile Zip = OpenZip();
            try
            {
                TMemoryStream Stream = new TMemoryStream();
                try
                {
                    Cases.GetOwnerDocument().
                        SaveToStream(Stream);
                    Zip.Zip(Stream, "cases.xml");
                }
                finally
                {
                    Stream.Free();
                }
            }
            finally
            {
                Zip = null;
            }
        }

        /// <summary>
        /// Every call returns a newly loaded document, so edits to the result are not stored until
        /// they are passed to WriteData.
        /// </summary>
        internal CaseLimiterXmlUnit.IXMLCasesType ReadData()
        {
            CYVEVIAZipFileUnit.IZipFile Zip = OpenZip();
            try
            {
                TMemoryStream Stream = new TMemoryStream();
                try
                {
                    Zip.UnZip(Stream, "cases.xml");
                    // The stream is rewound so loading starts at the beginning of the unzipped
                    // data.
                    Stream.Position = 0;
                    return CaseLimiterXmlUnit.Units.CaseLimiterXmlUnit.LoadStreamCases(Stream);
                }
                finally
                {
                    Stream.Free();
                }
            }
            finally
            {
                Zip = null;
            }
        }

        internal CYVEVIAZipFileUnit.IZipFile OpenZip()
        {
            CYVEVIAZipFileUnit.IZipFile Zip = CYVEVIAZipFileUnit.TZipFileFactory.GetZipFile(FFileName);
            // The password is the string form of PasswordGuid, so reads and writes use the same
            // password.
            Zip.Password = SysUtils.GUIDToString(CaseLimiterUnit.Units.CaseLimiterUnit.PasswordGuid);
            return Zip;
        }

        /// <summary>
        /// Performs a linear, case-insensitive search that returns the index of the first matching
        /// key, or -1 when there is none or the list is empty.
        /// </summary>
        internal int FindKey(CaseLimiterXmlUnit.IXMLCasesType Cases, string aKey)
        {
            int i, Count;
            int Found = -1;
            int First = 0;
            Count = Cases.GetCount() - 1;
            i = First;
            if (Count >= i)
            {
                Count++;
                do
                {
                    if (SysUtils.AnsiSameText(Cases[i].Key, aKey))
                    {
                        Found = i;
                        break;
                    }
                    i++;
                } while (i != Count);
            }

            return Found;
        }

        /// <summary>
        /// When Update is false this only reports whether the key would be accepted and writes
        /// nothing.
        /// </summary>
        internal bool DoUpdateKey(string aKey, string aDescription1,
            string aDescription2, bool aForceDecreaseFree, bool Update)
        {
            bool Result;
            int i;
            Result = false;
            CaseLimiterXmlUnit.IXMLCasesType Cases = ReadData();
            try
            {
                i = FindKey(Cases, aKey);
                // A key that is already stored is always accepted and takes no new slot; with
                // Update, only its descriptions are rewritten.
                if (i != -1)
                {
                    #region Begin...End;
                    if (Update)
                    {
                        Cases[i].Description1 = aDescription1;
                        Cases[i].Description2 = aDescription2;
                        WriteData(Cases);
                    }
                    Result = true;

                    #endregion
                    return Result;
                }

                // A new key needs fewer entries than MaxCases. With aForceDecreaseFree it also
                // needs UsedCases below MaxCases, so slots freed by DeleteKey cannot be reused in
                // that mode.
                if (Cases.MaxCases - Cases.GetCount() > 0)
                {
                    #region Begin...End;
                    if (!aForceDecreaseFree || Cases.MaxCases - Cases.UsedCases > 0)
                    {
                        if (Update)
                        {
                            #region Begin...End;
                            CaseLimiterXmlUnit.IXMLCaseType Item = Cases.Add();
                            Item.Key = aKey;
                            Item.Description1 = aDescription1;
                            Item.Description2 = aDescription2;
                            // A forced add always raises UsedCases by one. Otherwise UsedCases
                            // becomes the larger of itself and the new entry count. For example,
                            // with MaxCases 5, UsedCases 4 and 3 entries, a normal add leaves
                            // UsedCases at 4 by reusing a slot, while a forced add raises it to 5.
                            if (aForceDecreaseFree)
                            {
                                Cases.UsedCases = Cases.UsedCases + 1;
                            }
                            else
                            {
                                Cases.UsedCases = Borland.Vcl.Units.Math.Max(Cases.
                                    UsedCases, Cases.GetCount());
                            }
                            WriteData(Cases);
                            #endregion
                        }
                        Result = true;
                    }
                    #endregion
                }
                return Result;
            }
            finally
            {
                Cases = null;
            }
        }

        /// <summary>
        /// Reads and parses the file on every call.
        /// </summary>
        internal int GetMaxCasesCount()
        {
            return ReadData().MaxCases;
        }

        public TCaseLimiter(string aFileName, int aMaxCasesCount,
            string ApplicationFolder, bool ResetFile) : base()
        {
            string SystemFolder;

            // Falls back to the system directory when the common application data path is empty,
            // and throws if both are empty.
            SystemFolder = Environment.GetFolderPath(Environment.
                SpecialFolder.CommonApplicationData);
            if (string.IsNullOrEmpty(SystemFolder))
            {
                SystemFolder = Environment.SystemDirectory;
            }
            if (string.IsNullOrEmpty(SystemFolder))
            {
                throw (new Exception("TCaseLimiter.Create: GetWindowsSystemFolder returns nothing."));
            }

            SystemFolder = SysUtils.IncludeTrailingPathDelimiter(SystemFolder);
            // The path is the base folder plus ApplicationFolder plus aFileName plus ".bin".
            FFileName = SysUtils.IncludeTrailingPathDelimiter(SystemFolder + ApplicationFolder) +
                aFileName + ".bin";
            // The existence test comes before MaxCasesCount because MaxCasesCount reads the file;
            // short-circuiting keeps a missing file from being read.
            if (ResetFile || !SysUtils.FileExists(FFileName) || MaxCasesCount != aMaxCasesCount)
            {
                CreateCaseCountFile(aMaxCasesCount);
            }
        }

        // function TCaseLimiter.OkToUpdateKey(const aKey: String; aForceDecreaseFree: Boolean = False): Boolean;
        public bool OkToUpdateKey(string aKey, [DefaultParameterValue(false)] bool aForceDecreaseFree)
        {
            // Runs the same checks as UpdateKey without storing anything or showing a message.
            return DoUpdateKey(aKey, "", "", aForceDecreaseFree, false);
        }

        // function TCaseLimiter.UpdateKey(const aKey, aDescription1, aDescription2: String; aForceDecreaseFree: Boolean = False): Boolean;
        public bool UpdateKey(string aKey, string aDescription1, string aDescription2, 
            [DefaultParameterValue(false)] bool aForceDecreaseFree)
        {
            bool Result;
            string Message;

            // On success the data is read again from the file, so the message reflects what was
            // actually stored.
            Result = DoUpdateKey(aKey, aDescription1, aDescription2, aForceDecreaseFree, true);
            if (Result)
            {
                #region Begin...End;
                Message = Licensestrings.Units.Licensestrings.sCaseLimitMessage5 + "\r\n" + "\r\n";

                CaseLimiterXmlUnit.IXMLCasesType Cases = ReadData();
                try
                {
                    // Singular and plural cases use separate strings: exactly one entry uses
                    // message 1, and exactly one free slot uses message 3.
                    if (Cases.GetCount() == 1)
                    {
                        Message += Licensestrings.Units.Licensestrings.sCaseLimitMessage1;
                    }
                    else
                    {
                        Message = Message + SysUtils.Format(Licensestrings.Units.Licensestrings.
                            sCaseLimitMessage2, new object[] { Cases.GetCount() });
                    }

                    if (Cases.MaxCases - Cases.GetCount() == 1)
                    {
                        Message = Message + " " + Licensestrings.Units.Licensestrings.sCaseLimitMessage3;
                    }
                    else
                    {
                        Message = Message + " " + SysUtils.Format(Licensestrings.Units.Licensestrings.
                            sCaseLimitMessage4, new object[] { Cases.MaxCases - Cases.GetCount() });
                    }

                    CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ekInfo, 1502, 
                        Message, "", "");
                }
                finally
                {
                    Cases = null;
                }
                #endregion
            }
            return Result;
        }

        // procedure TCaseLimiter.DeleteKey(const aKey: String);
        public void DeleteKey(string aKey)
        {
            int i;

            CaseLimiterXmlUnit.IXMLCasesType Cases = ReadData();
            try
            {
                i = FindKey(Cases, aKey);
                if (i != -1)
                {
                    Cases.Delete(i);
                    WriteData(Cases);
                }
            }
            finally
            {
                Cases = null;
            }
        }

        // procedure TCaseLimiter.ShowCases(const aColumnHeader1, aColumnHeader2, aHelpTopic: String; FileBasedKeys: Boolean = False);
        public void ShowCases(string aColumnHeader1, string aColumnHeader2, string aHelpTopic,
            [DefaultParameterValue(false)] bool FileBasedKeys)
        {
            // The form receives a freshly read document and keeps its in-memory copy in step with
            // what this limiter stores.
            CaseLimiterFormUnit.TCaseLimiterForm.ShowDlg(CaseLimiterFormUnit.TCaseLimiterForm.al,
                this, ReadData(), aColumnHeader1, aColumnHeader2, aHelpTopic, FileBasedKeys);
        }

        // function TCaseLimiter.TransformNumber(aNumber: Word; Decode: Boolean): Word;
        public static ushort TransformNumber(TCaseLimiterClass Self, ushort aNumber, bool Decode)
        {
            // Encoding subtracts 22034 and then XORs; decoding XORs and then adds 22034, and
            // ushort wraparound makes the two inverse. For example, encoding 22034 gives 0 and
            // then 17493, and decoding 17493 gives 0 and then 22034.
            if (!Decode)
            {
                aNumber -= 22034;
            }

            ushort Result = (ushort)(aNumber ^ 17493u); // 0x4455u

            if (Decode)
            {
                Result += 22034;
            }
            return Result;
        }

        // procedure TCaseLimiter.PurgeCase(aCases: IXMLCasesType; aIndex: Integer);
        public void PurgeCase(CaseLimiterXmlUnit.IXMLCasesType aCases, int aIndex)
        {
            // Unlike DeleteKey, this also lowers UsedCases by one, so the reusable count stays the
            // same while the free count rises.
            aCases.Delete(aIndex);
            aCases.UsedCases = aCases.UsedCases - 1;
            WriteData(aCases);
        }

        [Browsable(false)]
        public int MaxCasesCount
        {
            get
            {
                return GetMaxCasesCount();
            }
        }

        /// <summary>
        /// Free and the class-information methods below forward to TObjectHelper for this instance
        /// or metaclass.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        // function TCaseLimiter.ClassType: Borland.Delphi.TClass;
        public TClass ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        // class function  TCaseLimiter.ClassName(Self: TClass): String;
        public static string ClassName(MetaClass Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        // class function  TCaseLimiter.ClassNameIs(Self: TClass; const Name: String): Boolean;
        public static bool ClassNameIs(MetaClass Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        // class function  TCaseLimiter.ClassParent(Self: TClass): TClass;
        public static TClass ClassParent(MetaClass Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        // class function  TCaseLimiter.ClassInfo(Self: TClass): Pointer;
        public static Type ClassInfo(MetaClass Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        // class function  TCaseLimiter.InheritsFrom(Self: TClass; AClass: TClass): Boolean;
        public static bool InheritsFrom(MetaClass Self, TClass AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        // class function  TCaseLimiter.MethodAddress(Self: TClass; const AName: String): Pointer;
        public static MemberInfo MethodAddress(MetaClass Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        // class function  TCaseLimiter.MethodName(Self: TClass; Address: Pointer): String;
        public static string MethodName(MetaClass Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        // function TCaseLimiter.FieldAddress(const AName: String): Pointer;
        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        // procedure TCaseLimiter.Dispatch(var Message);
        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit's class constructor so that unit-level values such as PasswordGuid are
        /// initialized before use.
        /// </summary>
        static TCaseLimiter()
        {
            RuntimeHelpers.RunClassConstructor(typeof(CaseLimiterUnit.Units.
                CaseLimiterUnit).TypeHandle);
        }
    }
}
