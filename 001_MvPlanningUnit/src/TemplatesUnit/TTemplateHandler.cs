/*
 * Stores and finds templates of two kinds, audit-step templates and checklists; each one is a zip
 * archive with a metadata.xml entry and a data.dat entry. Small helpers map a TTemplate value to
 * its folder, extension, dialog text, law and the string stored in metadata, and most of them
 * throw on an unknown value. SaveTemplate names a new file as a two-digit index plus the user name
 * or MASTER, then writes metadata through SaveMetaData and the caller's data stream.
 * GetTemplateList and GetTemplateWithName scan master files first, then the current user's, and
 * read each file's metadata back through GetMetaDataFromFile. The XML element names written and
 * read must stay in step.
 */
using System;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using BaseAppStorageUnit;
using AuditStorageUnit;
using AuditBasicUnit;
using MvAuditStepModelsUnit;
using SaveTemplateFormUnit;
using CyveviaSystemTypes;
using CYVEVIAMessagesUnit;
using CYVEVIAZipFileUnit;
using BasicXmlUnit;
namespace TemplatesUnit
{

    [TUnitNameAttribute("TemplatesUnit")]
    public partial class TTemplateHandler
    {
        /// <summary>
        /// Returns the default template file name for audit-step templates and an empty string for
        /// checklists. Any other TTemplate value throws. AppStorageUnit must really be a
        /// TAuditStorageUnit, or the cast throws InvalidCastException before the switch runs.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetStandardTemplateFile(TTemplateHandler.hj Self, TBaseAppStorageUnit AppStorageUnit, TTemplate Template)
        {
            TAuditStorageUnit auditStorageUnit = (TAuditStorageUnit)AppStorageUnit;
            TTemplate template = Template;
            switch (template)
            {
                case TTemplate.tpAuditStepTemplate:
                    return auditStorageUnit.CountrySpecific.GetDefaultAuditStepTemplateFileName();
                case TTemplate.tpCheckList:
                    return "";
            }
            throw new Exception("TemplateType not found");
        }
        /// <summary>
        /// Every template type, listed or not, resolves to the same GetTemplatesPath(true) folder,
        /// so this never throws. Callers still pass the type through so that each kind could get
        /// its own folder without changing them.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetTemplatePath(TTemplateHandler.hj Self, TTemplate Template)
        {
            switch (Template)
            {
                case TTemplate.tpAuditStepTemplate:
                    return RePaths.Units.RePaths.GetTemplatesPath(true);
                case TTemplate.tpCheckList:
                    return RePaths.Units.RePaths.GetTemplatesPath(true);
            }
            return RePaths.Units.RePaths.GetTemplatesPath(true);
        }
        /// <summary>
        /// The extension is what tells the two kinds apart on disk, because both share one folder.
        /// GetTemplateList and GetMasterFileName build their search masks from it.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetExtension(TTemplateHandler.hj Self, TTemplate Template)
        {
            TTemplate template = Template;
            switch (template)
            {
                case TTemplate.tpAuditStepTemplate:
                    return ".xtg";
                case TTemplate.tpCheckList:
                    return ".xcl";
            }
            throw new Exception("TemplateType not found");
        }
        /// <summary>
        /// Both texts are message-table lookups by number. A TTemplate value outside the two cases
        /// throws.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetTextOnSaveTemplateDlg(TTemplateHandler.hj Self, TTemplate Template)
        {
            switch (Template)
            {
                case TTemplate.tpAuditStepTemplate:
                    return TAuditBasic.GetMsgText(322);
                case TTemplate.tpCheckList:
                    return TAuditBasic.GetMsgText(1297);
            }
            throw new Exception("TemplateType not found");
        }
        /// <summary>
        /// Only audit-step templates carry a law, taken from TAuditStepHandler against the given
        /// storage unit. Checklists get an empty law, which GetTemplateList later compares through
        /// ExistInList.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetLawOfTemplate(TTemplateHandler.hj Self, TBaseAppStorageUnit AppStorageUnit, TTemplate Template)
        {
            switch (Template)
            {
                case TTemplate.tpAuditStepTemplate:
                    return TAuditStepHandler.FindAuditStepTemplateLaw(TAuditStepHandler.hk.boq, AppStorageUnit);
                case TTemplate.tpCheckList:
                    return "";
            }
            throw new Exception("TemplateType not found");
        }
        /// <summary>
        /// Gives the string written to the template-type element by SaveMetaData, and
        /// StringToTemplate must accept exactly these strings back. An unlisted value falls through
        /// and returns null, because the variable keeps its default.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string TemplateToString(TTemplateHandler.hj Self, TTemplate Template)
        {
            string templateToString = default(string);
            switch (Template)
            {
                case TTemplate.tpAuditStepTemplate:
                    templateToString = "audit-step-template";
                    break;
                case TTemplate.tpCheckList:
                    templateToString = "check-list-template";
                    break;
            }
            return templateToString;
        }
        /// <summary>
        /// Reverse of TemplateToString: the first string whose comparison call returns 0 picks the
        /// enum value. Any other text, including an empty one from a missing XML element, throws
        /// with the offending string in the message.
        /// </summary>
        [TMethodAttribute(4u)]
        public static TTemplate StringToTemplate(TTemplateHandler.hj Self, string TemplateStr)
        {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TemplateStr, "audit-step-template") == 0)
                return TTemplate.tpAuditStepTemplate;
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(TemplateStr, "check-list-template") == 0)
                return TTemplate.tpCheckList;
            throw new Exception("Can not find template string = \"" + TemplateStr + "\"");
        }
        /// <summary>
        /// The user name is used only when networking is active and the user is not MASTER;
        /// otherwise the file is a master file. For example, user ANNA on a network with the
        /// audit-step type gives Path + "ANNA.xtg". Path is joined as is, with no delimiter added.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetNewUserFileName(TTemplateHandler.hj Self, string Path, string Extension)
        {
            if (TMEPGlobal.GetInstance().CustomerInfo.NetWorkActive && (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, "MASTER") != 0))
                return Path + AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName + Extension;
            else
                return Path + "MASTER" + Extension;
        }
        /// <summary>
        /// Fills MetaData with defaults: current app version, today's date, the given type and its
        /// law, and an empty name and description. It then hands MetaData and FileName to the save
        /// dialog by reference, so both come back with whatever the dialog sets. The result is the
        /// dialog's return value.
        /// </summary>
        [TMethodAttribute(4u)]
        public static bool GetMetaData(TTemplateHandler.hj Self, TBaseAppStorageUnit AppStorageUnit, TTemplate Template, ref TTemplateMetaDataRec MetaData, ref string FileName)
        {
            MetaData.AppVersion = AuditAppUnit.Units.AuditAppUnit.AuditApp.Version.Internal.ToString();
            MetaData.Name = "";
            MetaData.CreationDate = SysUtils.Date();
            MetaData.TemplateType = Template;
            MetaData.LawOfTemplate = GetLawOfTemplate(Self, AppStorageUnit, Template);
            MetaData.Description = "";
            return TSaveTemplateForm.ShowDlg(TSaveTemplateForm.pl.bwj, AppStorageUnit, ref MetaData, ref FileName);
        }
        /// <summary>
        /// An empty FileName means a new template: it is built from the type's path, user name and
        /// extension, then given a free two-digit index. If all 100 indexes are taken, an error
        /// message is shown and nothing is written.
        /// </summary>
        [TMethodAttribute(4u)]
        public static void SaveTemplate(TTemplateHandler.hj Self, string FileName, TTemplateMetaDataRec MetaData, Borland.Vcl.TStream DataStream)
        {
            if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(FileName, "") == 0)
            {
                FileName = GetNewUserFileName(Self, GetTemplatePath(Self, MetaData.TemplateType), GetExtension(Self, MetaData.TemplateType));
                if (GetUniqueFileIndex(Self, ref FileName) == false)
                {
                    TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.mkNormal, 6654, TAuditBasic.GetMsgText(53), "", "");
                    return;
                }
            }
            // The metadata entry is written first, then data.dat; existing entries of the same
            // name are deleted first, so saving onto an existing file replaces both entries.
            IZipFile zip = TZipFileFactory.GetZipFile();
            zip.Open(FileName, false);
            SaveMetaData(Self, zip, MetaData);
            // Rewinding makes the whole stream go into data.dat, whatever position the caller left
            // it at.
            DataStream.Seek(0L, TSeekOrigin.soBeginning);
            if (zip.EntryExists("data.dat") != false)
                zip.Delete("data.dat");
            zip.Zip(DataStream, "data.dat");
        }
        /// <summary>
        /// Returns the file name of the first template whose metadata name matches Name, ignoring
        /// case, or an empty string when none does. Master files are listed before user files, so a
        /// master template wins over a user template with the same name.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetTemplateWithName(TTemplateHandler.hj Self, TTemplate TemplateType, [In] string LawOfTemplate, [In] string Name)
        {
            TTemplateFile templateFile = default(TTemplateFile);
            string getTemplateWithName = "";
            TObjectList templateList = GetTemplateList(Self, TemplateType, LawOfTemplate);
            try
            {
                for (int i = 0; i < templateList.Count; i++)
                {
                    templateFile = (TTemplateFile)templateList[i];
                    if (SysUtils.AnsiSameText(templateFile.TemplateMetaDataRec.Name, Name) != false)
                    {
                        getTemplateWithName = templateFile.FileName;
                        break;
                    }
                }
            }
            finally
            {
                // The list is freed in finally even if the search or a metadata read throws;
                // TObjectList owns its items by default, so the TTemplateFile objects go with it.
                templateList.Free();
            }
            return getTemplateWithName;
        }
        /// <summary>
        /// The caller owns the returned list and must free it. Files are kept only when ExistInList
        /// accepts their law against LawOfTemplate. One unreadable file aborts the whole scan with
        /// an exception rather than being skipped.
        /// </summary>
        [TMethodAttribute(4u)]
        public static TObjectList GetTemplateList(TTemplateHandler.hj Self, TTemplate TemplateType, string LawOfTemplate)
        {
            TObjectList templateList = new TObjectList();
            // The two ? wildcards stand for the two-digit index that GetUniqueFileIndex puts
            // before the name, so the mask picks up files such as 00MASTER.xtg and 07MASTER.xtg.
            string fileName = GetTemplatePath(Self, TemplateType) + "??MASTER" + GetExtension(Self, TemplateType);
            TSearchRec sRec = default(TSearchRec);
            TTemplateMetaDataRec metaData = default(TTemplateMetaDataRec);
            if (SysUtils.FindFirst(fileName, 0, ref sRec) == 0)
            {
                do
                {
                    // sRec.Name holds only the file name, so the folder is joined back on with a
                    // delimiter to get a path that can be opened.
                    fileName = SysUtils.IncludeTrailingPathDelimiter(GetTemplatePath(Self, TemplateType)) + sRec.Name;
                    if (GetMetaDataFromFile(Self, fileName, ref metaData) == false)
                    {
                        Borland.Delphi.__na21253d601aa31a4612b438b exceptionClass = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(Exception).TypeHandle);
                        throw ExceptionHelper.CreateFmt(exceptionClass, "Can not get metadata from file \"%S\"", new object[] { fileName });
                    }
                    if (TAuditStepHandler.ExistInList(TAuditStepHandler.hk.boq, metaData.LawOfTemplate, LawOfTemplate) != false)
                        templateList.Add(new TTemplateFile(fileName, metaData));
                }
                while (SysUtils.FindNext(ref sRec) == 0);
                SysUtils.FindClose(ref sRec);
            }
            // A MASTER user would match the same files again, so the second scan runs only for
            // other users and adds their own files after the master ones.
            if (SysUtils.SameText(AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName, "MASTER") == false)
            {
                fileName = GetTemplatePath(Self, TemplateType) + "??" + AuditAppUnit.Units.AuditAppUnit.AuditApp.UserName + GetExtension(Self, TemplateType);
                if (SysUtils.FindFirst(fileName, 0, ref sRec) == 0)
                {
                    do
                    {
                        fileName = SysUtils.IncludeTrailingPathDelimiter(GetTemplatePath(Self, TemplateType)) + sRec.Name;
                        if (GetMetaDataFromFile(Self, fileName, ref metaData) == false)
                        {
                            Borland.Delphi.__na21253d601aa31a4612b438b exceptionClass = Borland.Delphi.Units.System.__nd4cd7ea24a2e75b168225417(typeof(Exception).TypeHandle);
                            throw ExceptionHelper.CreateFmt(exceptionClass, "Can not get metadata from file \"%S\"", new object[] { fileName });
                        }
                        if (TAuditStepHandler.ExistInList(TAuditStepHandler.hk.boq, metaData.LawOfTemplate, LawOfTemplate) != false)
                            templateList.Add(new TTemplateFile(fileName, metaData));
                    }
                    while (SysUtils.FindNext(ref sRec) == 0);
                    SysUtils.FindClose(ref sRec);
                }
            }
            return templateList;
        }
        /// <summary>
        /// Returns the full path of the first master file found for the type. If none exists, the
        /// search mask itself, wildcards included, is returned unchanged.
        /// </summary>
        [TMethodAttribute(4u)]
        public static string GetMasterFileName(TTemplateHandler.hj Self, TTemplate TemplateType)
        {
            string getMasterFileName;
            TSearchRec sRec = default(TSearchRec);
            getMasterFileName = GetTemplatePath(Self, TemplateType) + "??MASTER" + GetExtension(Self, TemplateType);
            if (SysUtils.FindFirst(getMasterFileName, 0, ref sRec) == 0)
            {
                getMasterFileName = SysUtils.IncludeTrailingPathDelimiter(GetTemplatePath(Self, TemplateType)) + sRec.Name;
                SysUtils.FindClose(ref sRec);
            }
            return getMasterFileName;
        }
        /// <summary>
        /// Opens the archive and unzips metadata.xml into memory. A failed unzip is swallowed and
        /// leaves the stream empty, and parsing then proceeds on that stream. The result is true
        /// only once the private GetMetaData has read every field; exceptions from parsing pass on
        /// to the caller after the stream is freed.
        /// </summary>
        [TMethodAttribute(4u)]
        public static bool GetMetaDataFromFile(TTemplateHandler.hj Self, string FileName, ref TTemplateMetaDataRec MetaData)
        {
            bool result = false;
            TMemoryStream memoryStream = new TMemoryStream();
            try
            {
                IZipFile iZipFile = TZipFileFactory.GetZipFile();
                iZipFile.Open(FileName, false);
                try
                {
                    iZipFile.UnZip(memoryStream, "metadata.xml");
                }
                catch (Exception)
                {
                }
                GetMetaData(ref result, Self, ref MetaData, memoryStream);
            }
            finally
            {
                memoryStream.Free();
            }
            return result;
        }
        /// <summary>
        /// A name that does not exist as given is taken as relative to the program folder. The
        /// caller owns the returned stream.
        /// </summary>
        [TMethodAttribute(4u)]
        public static TStream GetDataStreamFromFile(TTemplateHandler.hj Self, string FileName)
        {
            TStream dataStreamFromFile = new TMemoryStream();
            if (!SysUtils.FileExists(FileName))
                FileName = TMEPGlobal.GetInstance().ProgramPath + FileName;
            IZipFile iZipFile = TZipFileFactory.GetZipFile();
            iZipFile.Password = "";
            iZipFile.Open(FileName, false);
            try
            {
                // An unzip failure is swallowed, so the caller can get an empty stream instead of
                // an exception. The finally block rewinds the stream in either case so reading
                // starts at the beginning.
                iZipFile.UnZip(dataStreamFromFile, "data.dat");
            }
            catch (Exception)
            {
            }
            finally
            {
                dataStreamFromFile.Position = 0L;
            }
            return dataStreamFromFile;
        }
        /// <summary>
        /// Tries indexes 00 to 99 in order and stops at the first name that does not exist yet,
        /// leaving that name in FilePath. For example, if 00MASTER.xtg and 01MASTER.xtg exist,
        /// FilePath ends with 02MASTER.xtg. If all 100 exist it returns false, and FilePath is left
        /// on the 99 candidate.
        /// </summary>
        [TMethodAttribute(4u)]
        public static bool GetUniqueFileIndex(TTemplateHandler.hj Self, ref string FilePath)
        {
            bool getUniqueFileIndex;
            int i;
            string fileDrive = default(string), filePath = default(string), fileName = default(string);
            TAuditBasic.PathSplit(FilePath, ref fileDrive, ref filePath, ref fileName);
            getUniqueFileIndex = false;
            i = 0;
            while (i < 100 && getUniqueFileIndex == false)
            {
                // The two-digit index goes between the directory and the file name that PathSplit
                // returned (as Pascal's FSplit: directory, name, extension), e.g. an index of 3
                // gives directory + "03" + name + extension.
                FilePath = fileDrive + IndexToStr(i) + filePath + fileName;
                getUniqueFileIndex = SysUtils.FileExists(FilePath) == false;
                if (getUniqueFileIndex == false)
                    i++;
            }
            return getUniqueFileIndex;
        }

        /// <summary>
        /// The methods from here to the static constructor forward TObject-style calls to
        /// TObjectHelper for this class.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethodAttribute(4u)]
        public static string ClassName(TTemplateHandler.hj Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethodAttribute(4u)]
        public static bool ClassNameIs(TTemplateHandler.hj Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethodAttribute(4u)]
        [return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TTemplateHandler.hj Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethodAttribute(4u)]
        public static System.Type ClassInfo(TTemplateHandler.hj Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethodAttribute(4u)]
        public static bool InheritsFrom(TTemplateHandler.hj Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(TTemplateHandler.hj Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethodAttribute(4u)]
        public static string MethodName(TTemplateHandler.hj Self, System.Reflection.MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Running the unit's class constructor first ensures that the TemplatesUnit unit is
        /// initialized before any member of this class is used.
        /// </summary>
        static TTemplateHandler()
        {
            RuntimeHelpers.RunClassConstructor(typeof(TemplatesUnit.Units.TemplatesUnit).TypeHandle);
        }

        /// <summary>
        /// Builds the metadata XML in ISO-8859-1 with whitespace preserved, under a metadata root
        /// element. file-version is always written as 1.0.0, and the template type is stored as its
        /// TemplateToString text. These element names must match the ones GetMetaData reads.
        /// </summary>
        private static void SaveMetaData([In] TTemplateHandler.hj Self, IZipFile Zip, TTemplateMetaDataRec MetaData)
        {
            TMemoryStream memoryStream;
            IXMLDocument document;
            IXMLNode element;
            document = new TXMLDocument(null);
            document.SetOptions(default(TXMLDocOptions));
            document.SetActive(true);
            document.SetParseOptions(document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
            ((IDOMParseOptions)document.GetDOMDocument()).preserveWhiteSpace = true;
            document.SetEncoding("ISO-8859-1");
            document.SetDocumentElement(document.CreateElement("metadata", ""));
            element = document.GetDocumentElement();
            TXml.AddTextElement(element, "file-version", "1.0.0");
            TXml.AddTextElement(element, "app-version", MetaData.AppVersion);
            TXml.AddTextElement(element, "name", MetaData.Name);
            TXml.AddDateElement(element, "creation-date", MetaData.CreationDate);
            TXml.AddTextElement(element, "law-of-template", MetaData.LawOfTemplate);
            TXml.AddTextElement(element, "template-type", TemplateToString(Self, MetaData.TemplateType));
            TXml.AddTextElement(element, "description", MetaData.Description);
            memoryStream = new TMemoryStream();
            try
            {
                document.SaveToStream(memoryStream);
                memoryStream.Seek(0L, TSeekOrigin.soBeginning);
                if (Zip.EntryExists("metadata.xml") != false)
                    Zip.Delete("metadata.xml");
                Zip.Zip(memoryStream, "metadata.xml");
            }
            finally
            {
                memoryStream.Free();
            }
        }

        /// <summary>
        /// Rewinds the stream so parsing starts at the start, whoever wrote it last. file-version
        /// is read but not kept. Result is set true only as the last step, so any failure in
        /// loading or in StringToTemplate throws before it changes.
        /// </summary>
        private static void GetMetaData(ref bool Result, [In] TTemplateHandler.hj Self, ref TTemplateMetaDataRec MetaData, TStream S)
        {
            IXMLDocument document;
            IXMLNode element;
            S.Seek(0L, TSeekOrigin.soBeginning);
            document = new TXMLDocument(null);
            document.SetOptions(default(TXMLDocOptions));
            document.SetActive(true);
            document.SetParseOptions(document.GetParseOptions() | TParseOptions.poPreserveWhiteSpace);
            ((IDOMParseOptions)document.GetDOMDocument()).preserveWhiteSpace = true;
            document.LoadFromStream(S, TXMLEncodingType.xetUnknown);
            element = document.GetDocumentElement();
            TXml.GetTextElement(element, "file-version");
            MetaData.AppVersion = TXml.GetTextElement(element, "app-version");
            MetaData.Name = TXml.GetTextElement(element, "name");
            MetaData.CreationDate = TXml.GetDateElement(element, "creation-date");
            MetaData.LawOfTemplate = TXml.GetTextElement(element, "law-of-template");
            MetaData.TemplateType = StringToTemplate(Self, TXml.GetTextElement(element, "template-type"));
            MetaData.Description = TXml.GetTextElement(element, "description");
            Result = true;
        }

        /// <summary>
        /// Turns 0 to 99 into two ASCII digits, tens then units. For example, 7 gives '0' and '7',
        /// and 42 gives '4' and '2'. GetUniqueFileIndex never passes a value outside this range.
        /// </summary>
        private static string IndexToStr(int Index)
        {
            return ((char)(48 + Index / 10)).ToString() + ((char)(48 + Index % 10)).ToString();
        }
    }
}
