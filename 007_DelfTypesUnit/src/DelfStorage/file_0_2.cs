/*
 * Loads stored data into a root, and separately extracts one archive entry to a temporary file. A
 * TDelfStorageReadEntry read runs PreRead, ReadData and PostRead in that order. PreRead sets the
 * read-data state and, if StopEvalDuringRead is set, stops evaluation on the root. ReadData
 * reopens the temporary file made by GetInputStream, reads it either as XML through
 * TDelfXmlStorage or through TDelfInterface.ReadData, and then deletes it. PostRead undoes the
 * PreRead state, clears page visibility and focus flags under the root, and notifies any
 * OnPostReadData handler. TDelfStorageUtil.ExtractDelfDataFile reads the single "DC_Data" entry
 * into a temporary file and returns that file's name together with the archive's file version.
 */
namespace DelfStorage
{
    using System;
    using Borland.Delphi;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DelfAddressUnit;
    using DelfAttributesUnit;
    using DelfFormsUnit;
    using DelfInterfaceUnit;
    using DelfTypesUnit;
    using DelfXmlStorageUnit;
    using CyveviaSystemUtils;
    using StorageManagerUnit;
    using StorageTypes;
    using StorageXmlIndexUnit;

    [TUnitName("DelfStorage")]
    public abstract class TDelfStorageReadEntry : TStorageReadEntry
    {
        /// <summary>
        /// Shared by every entry. PreRead stops evaluation only while this is true, and PostRead
        /// restarts it only while this is true, so the two calls pair up only if the value holds
        /// across a read.
        /// </summary>
        public static bool StopEvalDuringRead;
        /// <summary>
        /// Subclasses supply the package id, root id, version and XML flag for aInfo. PreRead,
        /// PostRead and ReadData pass these on to the interface and the XML reader.
        /// </summary>
        protected internal abstract string GetPackageId(object aInfo);

        protected internal abstract int GetRootId(object aInfo);

        protected internal abstract string GetVersion(object aInfo);

        protected internal abstract bool GetSaveAsXml(object aInfo);

        /// <summary>
        /// Walks the metadata under aBinPath recursively and sets PageIsVisible and PageIsFocused
        /// to false wherever they are true. Forms recurse without a form name. Instances recurse
        /// with the form id taken from their string path, which page addresses then need. A page is
        /// addressed by its position among the page entries of one metadata list, so the third page
        /// in a list is "sid3".
        /// </summary>
        internal void ResetVisualAttributes(TBinPathObj aBinPath, string aFormName = "")
        {
            TBinMsgArgObj msg;
            msg = new TBinMsgArgObj();
            try 
            {
                msg.BinPath.Assign(aBinPath);
                if (TDelfInterface.GetInstance(0).GetMetaData(msg))
                {
                    {
                        int i = 0;
                        int pageIndex = 0;
                        while (i < msg.BinDataList.Count)
                        {
                            TBinPathObj pageBinPath;
                            switch (msg.BinDataList[i].Meta.MetaTag)
                            {
                                case TMetaTag.MetaForm:
                                    ResetVisualAttributes(msg.BinDataList[i].Meta.BinPath);
                                    break;
                                case TMetaTag.MetaInstance:
                                {
                                    pageBinPath = msg.BinDataList[i].Meta.BinPath;
                                    string InstanceStringPath = pageBinPath.ToStringPath();
                                    // An instance with an empty string path is neither resolved to
                                    // a form nor recursed into.
                                    if (SysUtils.AnsiSameText(InstanceStringPath, "") == false)
                                    {
                                        string FormName = TDelfForms.GetFormIdFromPath(InstanceStringPath);
                                        ResetVisualAttributes(msg.BinDataList[i].Meta.BinPath, FormName);
                                    }
                                }
                                    break;
                                case TMetaTag.MetaPage:
                                {
                                    pageBinPath = msg.BinDataList[i].Meta.BinPath;
                                    pageIndex = pageIndex + 1;
                                    IDelfAddress Address;
                                    Address = TDelfAddressFactory.New(pageBinPath.Package, pageBinPath.Root, aFormName, pageBinPath.Instance, "sid" + SysUtils.IntToStr(pageIndex), "", "", -1, "", "PageIsVisible", true);
                                    if (TDelfAttributes.GetBoolAttribute(Address))
                                        TDelfAttributes.SetBoolAttribute(Address, false);
                                    Address = null;
                                    Address = TDelfAddressFactory.New(pageBinPath.Package, pageBinPath.Root, aFormName, pageBinPath.Instance, "sid" + SysUtils.IntToStr(pageIndex), "", "", -1, "", "PageIsFocused", true);
                                    if (TDelfAttributes.GetBoolAttribute(Address))
                                        TDelfAttributes.SetBoolAttribute(Address, false);
                                    Address = null;
                                }
                                    break;
                            }
                            i = i + 1;
                        }
                    }
                }
            }
            finally
            {msg.Free();}
        }

        /// <summary>
        /// The address names only the root, so StopEvaluation is applied at root level.
        /// </summary>
        public override void PreRead(object aInfo)
        {
            base.PreRead(aInfo);
            IDelfAddress Address;
            Address = TDelfAddressFactory.New("", GetRootId(aInfo), "", -1, "", "", "", -1, "", "", false);
            TDelfInterface.GetInstance(0).DelfStates = TDelfInterface.GetInstance(0).DelfStates | TDelfInterfaceStateSet.disReadDataState;
            if (StopEvalDuringRead)
                TDelfInterface.GetInstance(0).StopEvaluation(Address);
        }

        /// <summary>
        /// Reverses PreRead, restarting evaluation before clearing the read-data state. It then
        /// resets page flags for the loaded root and only after that calls OnPostReadData, so the
        /// handler sees read mode off and no page left visible or focused.
        /// </summary>
        public override void PostRead(object aInfo)
        {
            base.PostRead(aInfo);
            IDelfAddress Address;
            Address = TDelfAddressFactory.New("", GetRootId(aInfo), "", -1, "", "", "", -1, "", "", false);
            if (StopEvalDuringRead)
                TDelfInterface.GetInstance(0).StartEvaluation(Address);
            TDelfInterface.GetInstance(0).DelfStates = TDelfInterface.GetInstance(0).DelfStates & ~TDelfInterfaceStateSet.disReadDataState;
            ResetVisualAttributes(Address.BinPath);
            if (TDelfInterface.GetInstance(0).get_OnPostReadData() != null)
                TDelfInterface.GetInstance(0).get_OnPostReadData()(GetPackageId(aInfo), GetRootId(aInfo));
        }

        /// <summary>
        /// aStream must be the TFileStream from GetInputStream, otherwise the cast throws. Only the
        /// file name is kept; the stream is freed and aStream set to nil so the file can be
        /// reopened by name. In every case the file is deleted in the outer finally, whether or not
        /// the read succeeds.
        /// </summary>
        public override void ReadData(ref TStream aStream, int aIndex, object aInfo)
        {
            string FileName = ((TFileStream)aStream).FileName;
            object tempRef_aStream = aStream;
            SysUtils.FreeAndNil(ref tempRef_aStream);
            aStream = tempRef_aStream as TStream;
            try 
            {
                string loadVersion = GetVersion(aInfo);
                // XML files are parsed here through a new stream opened with OpenReadMode; other
                // files are passed to the interface by name.
                if (GetSaveAsXml(aInfo))
                {
                    const ushort OpenReadMode = 0;
                    TStream XmlStream = new TFileStream(FileName, OpenReadMode);
                    try
                    {
                        TDelfXmlStorage.ReadToRoot(GetRootId(aInfo), XmlStream, ref loadVersion);
                    }
                    finally
                    {XmlStream.Free();}
                }
                else
                    TDelfInterface.GetInstance(0).ReadData(GetPackageId(aInfo), GetRootId(aInfo), FileName, ref loadVersion);
            }
            finally
            {SysUtils.DeleteFile(FileName);}
        }

        /// <summary>
        /// Each read gets a fresh temporary file, which ReadData later reopens by name and deletes.
        /// </summary>
        public override TStream GetInputStream(int aIndex, object aInfo)
        {
            return new TFileStream(TFileUtils.GetTempFileName(true, ""), 65535);
        }

        public TDelfStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
        {
        }
    }

    [TUnitName("DelfStorage")]
    public class TDelfStorageUtil
    {
        /// <summary>
        /// Exactly one "DC_Data" entry must exist, otherwise EExtractDelfDataFileError with
        /// rpdNoDelfData is raised. aFileVersion is set before that check, so it is filled even
        /// when the error is raised. The entry is read with a null info object, and the temporary
        /// file it was read into is returned in aDelfDataFileName.
        /// </summary>
        public static void ExtractDelfDataFile(string aFileName, ref string aFileVersion, ref string aDelfDataFileName)
        {
            TObjectList Entries;
            IReadManager ReadManager = TStorageManager.GetReadManager(aFileName);
            Entries = new TObjectList();
            IXMLFileType indexNode = null;
            try 
            {
                aFileVersion = ReadManager.GetMetaData()["FileVersion"];
                ReadManager.CreateEntriesWithClass("DC_Data", typeof(TExtractDelfFileStorageReadEntry), Entries, out indexNode);
                if (Entries.Count != 1)
                    throw new EExtractDelfDataFileError(TExtractDelfDataFileError.rpdNoDelfData);
                ReadManager.ReadEntry((TExtractDelfFileStorageReadEntry)Entries[0], null);
                aDelfDataFileName = ((TExtractDelfFileStorageReadEntry)Entries[0]).FileName;
            }
            finally
            {
                Entries.Free();
                indexNode = null;
                ReadManager = null;
            }
        }

        public void Free()
        {
            TObjectHelper.Free(this);
        }
    }

    internal class TExtractDelfFileStorageReadEntry : TStorageReadEntry
    {
        /// <summary>
        /// Set by GetInputStream to the temporary file the entry is read into, which lets
        /// ExtractDelfDataFile return its name after ReadEntry.
        /// </summary>
        public string FileName;
        public override TStream GetInputStream(int aIndex, object aInfo)
        {
            FileName = TFileUtils.GetTempFileName(true, "");
            return new TFileStream(FileName, 65535);
        }

        public TExtractDelfFileStorageReadEntry(IXMLEntryType aIndexNode, TStorageMetaData MetaData) : base(aIndexNode, MetaData)
        {
        }
    }
}
