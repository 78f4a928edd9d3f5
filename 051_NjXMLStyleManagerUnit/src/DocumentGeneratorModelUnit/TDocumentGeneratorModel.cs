/*
 * Holds one document-generator model: a DGD data file on disk, its lazily created TDGDStream,
 * optional template metadata, a merge history, bookmarks and a list of word-processor attributes.
 * As an IStorageWriteEntry it is saved in steps: WriteFirst returns the miscellaneous settings,
 * then WriteNext returns the DGD file, the metadata, the history and each attribute in turn, while
 * WriteToIndex records the matching index entry. Templates are loaded and saved through
 * TTemplateFile, with history merged by MakeMerge and stored beside the data file. CompileDoc
 * feeds the DGD file, or a precompiled temporary copy, to the report compiler and writes the
 * result into a word-processor model's RTF file. Observers are reached through NotifyObservers
 * with codes 0 and 1.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using BookmarkManagerUnit;
using DataModelTypes;
using DataProviderInterfaceUnit;
using DataProviderUnit;
using DGDStreamUnit;
using DgdHistoryUnit;
using DGDStyleModelManagerUnit;
using DocumentGeneratorModelManagerUnit;
using DocumentGeneratorStrings.Units;
using DocumentGeneratorTypes;
using JavaInterfaceTypesUnit;
using CYVEVIAMessagesUnit;
using CYVEVIAModelUnit;
using CYVEVIAZipFileUnit;
using CyveviaSystemUtils;
using ReportCompilerUnit;
using SaveDocumentTemplateFormUnit;
using SimpleObjects;
using StorageTypes;
using StorageXmlIndexUnit;
using TemplateFileBaseUnit;
using TemplateFileUnit;
using TemplateMetadataUnit;
using TemplateXml;
using TreeNodeDocumentInfoDataUnit;
using WordProcessorAttributes;
using WordProcessorModelManagerUnit;
using WordProcessorModelUnit;
using DgdMergeFileDataUnit;

namespace DocumentGeneratorModelUnit
{
	[TUnitNameAttribute("DocumentGeneratorModelUnit")]
	public class TDocumentGeneratorModel : TMEPModel, IStorageWriteEntry
	{
		/// <summary>
		/// Written into the index entry as the ID attribute.
		/// </summary>
		internal int FIdentifier;
		
		internal string FTitle;
		
		/// <summary>
		/// Temporary file created in the constructor and deleted in Dispose; WriteFirst saves the
		/// stream into it and WriteNext reads it back.
		/// </summary>
		internal string FDgdFileName;
		
		/// <summary>
		/// Created on first access by GetDGDStream and null until then, which WriteFirst, the
		/// language accessors and ResetExternalDGD all check.
		/// </summary>
		internal TDGDStream FDGDStream;
		
		internal string FSelectedDGDNodeId;
		
		/// <summary>
		/// Language kept while no stream exists; GetDGDStream copies it into the new stream, and
		/// WriteMiscData stores this field rather than the stream's value.
		/// </summary>
		internal uint FCurrentDgdLanguage;
		
		/// <summary>
		/// Set while ReloadDocument notifies observers, so a nested call returns false instead of
		/// notifying again.
		/// </summary>
		internal bool FReloadDocumentRecursion;
		
		internal IInterfaceList FAttributes;
		
		internal bool FOkToWrite;
		
		internal string FDocumentKindsIncluded;
		
		internal TBookmarkManager FBookmarkManager;
		
		/// <summary>
		/// Owned by this model: replaced values are freed by SetMetaData, LoadTemplate and
		/// SaveTemplate, and Dispose frees it. Null means the model is not tied to a template.
		/// </summary>
		internal TTemplateMetadata FMetaData;
		
		/// <summary>
		/// Name of the DGD data entry inside the template file named by FMetaData; used when
		/// extracting, when merging and in the index.
		/// </summary>
		internal string FDataFileName_In_MetaData;
		
		internal TDgdHistory FDgdHistory;
		
		/// <summary>
		/// Keeps the history-reuse choice from the save-template dialog between calls of
		/// SaveTemplate.
		/// </summary>
		internal TSaveDocumentTemplateForm.TReuseHistoryDataState FGroupReuseHistoryData;
		
		internal bool FUsePreCompile;
		
		internal bool FDocumentCompiled;
		
		internal bool FDoNotCompile;
		
		internal bool FHideAllowEditingCheckBox;
		
		internal int FDefaultCompileInstance;
		
		/// <summary>
		/// Passed to the report compiler; starts at 1 and is stored with the misc data.
		/// </summary>
		internal int FNumericDivider;
		
		/// <summary>
		/// Step counter for WriteNext: WriteFirst sets it to 1 and every WriteNext call advances it
		/// by one.
		/// </summary>
		internal int FWriteCounter;
		
		internal string GetEntryType()
		{
			return "DGD_Model_V1";
		}

		string IStorageWriteEntry.GetEntryType()
		{
			return GetEntryType();
		}
		
		internal string GetDescription()
		{
			return SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings), "DocumentGeneratorStrings:DgdModelStorageDescription"), new object[] { Title });
		}

		string IStorageWriteEntry.GetDescription()
		{
			return GetDescription();
		}
		
		internal bool OkToWrite()
		{
			return FOkToWrite;
		}

		bool IStorageWriteEntry.OkToWrite()
		{
			return OkToWrite();
		}
		
		/// <summary>
		/// Starts a storage write. The stream, if it exists, is first saved to DgdFileName so that
		/// step 1 of WriteNext reads current content; a failed save raises EStorageException. The
		/// returned memory stream holds the WriteMiscData block.
		/// </summary>
		internal TStream WriteFirst(TWriteSettings aSettings)
		{
			TStream result;
			if (FDGDStream != null && !FDGDStream.SaveToFile(DgdFileName))
			{
				throw EStorageException.CreateFmt(EStorageException.__n10ad690fa36be4a8c7fc650c.__nb235c1e93c71e7796b98d39c, /* Error saving DGDStream. "%s" */ "Error saving DGDStream. \"%s\"", new object[] { DgdFileName });
			}
			result = new TMemoryStream();
			WriteMiscData(result);
			FWriteCounter = 1;
			return result;
		}

		TStream IStorageWriteEntry.WriteFirst(TWriteSettings aSettings)
		{
			return WriteFirst(aSettings);
		}
		
		/// <summary>
		/// Picks the part by FWriteCounter: 1 the DGD file, 2 the metadata (empty when there is
		/// none), 3 the history, and from 4 on the attribute at index counter minus 4. With two
		/// attributes, counters 4 and 5 return attributes 0 and 1 and counter 6 returns null. An
		/// attribute that returns null is replaced by an empty stream so the positions stay
		/// aligned.
		/// </summary>
		internal TStream WriteNext(TWriteSettings aSettings)
		{
			TStream result;
			switch (FWriteCounter)
			{
				case 1:
					result = OpenReadStream(FDgdFileName);
					break;
				case 2:
					result = new TMemoryStream();
					if (FMetaData != null)
					{
						FMetaData.Write(result);
					}
					break;
				case 3:
					result = new TMemoryStream();
					FDgdHistory.WriteData(result);
					break;
				default:
					if (FWriteCounter < Attributes.GetCount() + 4)
					{
						result = ((IWordProcessorAttribute) Attributes.Get(FWriteCounter - 4)).Write();
						if (result == null)
						{
							result = new TMemoryStream();
						}
					}
					else
					{
						result = null;
					}
					break;
			}
			FWriteCounter++;
			return result;
		}

		TStream IStorageWriteEntry.WriteNext(TWriteSettings aSettings)
		{
			return WriteNext(aSettings);
		}
		
		/// <summary>
		/// Writes version and ID attributes, the template data-file name only when metadata is
		/// present, and the attribute IDs as comma text in list order, the same order in which
		/// WriteNext emits them.
		/// </summary>
		internal virtual void WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
		{
			aNode.SetAttribute("version", '1');
			aNode.SetAttribute("ID", SysUtils.IntToStr(Identifier));
			if (FMetaData != null)
			{
				aNode.AddChild("DataFileName_In_MetaData", -1).SetNodeValue(FDataFileName_In_MetaData);
			}
			TStringList AttributeIds = new TStringList();
			try
			{
				for (int i = 0; i < Attributes.GetCount(); i++)
				{
					AttributeIds.Add(((IWordProcessorAttribute) Attributes.Get(i)).GetId());
				}
				aNode.AddChild("attributes", -1).SetNodeValue(AttributeIds.CommaText);
			}
			finally
			{
				AttributeIds.Free();
			}
		}

		void IStorageWriteEntry.WriteToIndex(IXMLNode aNode, TWriteSettings aSettings)
		{
			WriteToIndex(aNode, aSettings);
		}
		
		internal void WriteChildren(IWriteManager aWriteManager, [In] IXMLEntryType aParentEntry, TWriteSettings aSettings)
		{
		}

		void IStorageWriteEntry.WriteChildren(IWriteManager aWriteManager, IXMLEntryType aParentEntry, TWriteSettings aSettings)
		{
			WriteChildren(aWriteManager, aParentEntry, aSettings);
		}
		
		/// <summary>
		/// Fixed layout: a version string, UsePreCompile and DocumentCompiled as one byte each,
		/// DefaultCompileInstance and NumericDivider as four bytes each, the title, DoNotCompile as
		/// one byte and the language as four bytes. ReadMiscData must read the same fields in the
		/// same order and sizes.
		/// </summary>
		internal void WriteMiscData(TStream Stream)
		{
			CyveviaSystemUtils.TStreamHelper.WriteString(Stream, "1");
			Stream.WriteBuffer(FUsePreCompile, 1);
			Stream.WriteBuffer(FDocumentCompiled, 1);
			Stream.WriteBuffer(FDefaultCompileInstance, 4);
			Stream.WriteBuffer(FNumericDivider, 4);
			CyveviaSystemUtils.TStreamHelper.WriteString(Stream, FTitle);
			Stream.WriteBuffer(FDoNotCompile, 1);
			Stream.WriteBuffer(FCurrentDgdLanguage, 4);
		}
		
		/// <summary>
		/// Mirror of WriteMiscData; the version string is read but no field depends on it. Title
		/// goes through the property and the rest straight into fields; the language lands only in
		/// the field, so a stream that already exists keeps its own language.
		/// </summary>
		internal void ReadMiscData(TStream Stream)
		{
			string Version;
			Version = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
			Stream.ReadBuffer(ref FUsePreCompile, 1);
			Stream.ReadBuffer(ref FDocumentCompiled, 1);
			Stream.ReadBuffer(ref FDefaultCompileInstance, 4);
			Stream.ReadBuffer(ref FNumericDivider, 4);
			Title = CyveviaSystemUtils.TStreamHelper.ReadString(Stream);
			Stream.ReadBuffer(ref FDoNotCompile, 1);
			Stream.ReadBuffer(ref FCurrentDgdLanguage, 4);
		}
		
		/// <summary>
		/// Creates the stream on first use from the included document kinds, the DGD file name and
		/// the manager's settings and style manager. It then gives the stream the cached language
		/// and hooks the four callbacks below, so the stream can ask this model for import,
		/// external and template data.
		/// </summary>
		internal TDGDStream GetDGDStream()
		{
			TDGDStream result;
			TDocumentGeneratorModelManager LManager;
			if (FDGDStream == null)
			{
				LManager = (TDocumentGeneratorModelManager) ModelManager;
				FDGDStream = new TDGDStream(FDocumentKindsIncluded, DgdFileName, LManager.Settings.SystemTemplate, LManager.Settings.ExtendedEdit, TDGDStyleModelManager.GetStyleManager(LManager.StorageUnit));
				FDGDStream.CurrentLanguage = FCurrentDgdLanguage;
				FDGDStream.set_OnGetImportGroupSettings(new TOnGetImportGroupSettings(GetImportGroupSettingsEvent));
				FDGDStream.set_OnGetExternalGroupSettings(new TOnGetExternalGroupSettings(GetExternalGroupSettingsEvent));
				FDGDStream.set_OnGetTemplateDgdFile(new TOnGetTemplateDgdFile(GetTemplateDgdFileEvent));
				FDGDStream.set_OnHasTemplateDgdFile(new TOnHasTemplateDgdFile(HasTemplateDgdFileEvent));
			}
			result = FDGDStream;
			return result;
		}
		
		/// <summary>
		/// Stream callback; delegates to the manager settings, passing this model as the sender.
		/// </summary>
		internal IImportGroupSettings GetImportGroupSettingsEvent(string FileName)
		{
			IImportGroupSettings result;
			TDocumentGeneratorModelManager LManager;
			LManager = (TDocumentGeneratorModelManager) ModelManager;
			result = LManager.Settings.DoGetImportGroupSettings(this, FileName);
			return result;
		}
		
		internal IExternalGroupSettings GetExternalGroupSettingsEvent(string Address)
		{
			return ((TDocumentGeneratorModelManager) ModelManager).GetExternalGroupSettings(this, Address);
		}
		
		/// <summary>
		/// With template metadata, the DGD data entry is extracted from the template file into a
		/// new temporary file and DeleteDgdFile is set to true. Without metadata, the settings
		/// handler decides both the file and the flag.
		/// </summary>
		internal string GetTemplateDgdFileEvent(ref bool DeleteDgdFile)
		{
			string result;
			TTemplateFile TemplateFile;
			if (FMetaData != null)
			{
				result = TFileUtils.GetTempFileName(true, "");
				TemplateFile = new TTemplateFile(FMetaData.Filename, TTemplateFileMode.tfmRead);
				try
				{
					TemplateFile.ExtractFile(FDataFileName_In_MetaData, result);
				}
				finally
				{
					TemplateFile.Free();
				}
				DeleteDgdFile = true;
			}
			else
			{
				result = ((TDocumentGeneratorModelManager) ModelManager).Settings.DoGetTemplateDgdFile(this, ref DeleteDgdFile);
			}
			return result;
		}
		
		/// <summary>
		/// Metadata always counts as having a template; otherwise the settings handler answers.
		/// </summary>
		internal bool HasTemplateDgdFileEvent()
		{
			bool result;
			if (FMetaData != null)
			{
				result = true;
			}
			else
			{
				result = ((TDocumentGeneratorModelManager) ModelManager).Settings.DoHasTemplateDgdFile(this);
			}
			return result;
		}
		
		/// <summary>
		/// Prefers the live stream's language and falls back to the cached field before the stream
		/// exists.
		/// </summary>
		internal uint GetCurrentDgdLanguage()
		{
			uint result;
			if (FDGDStream != null)
			{
				result = FDGDStream.CurrentLanguage;
			}
			else
			{
				result = FCurrentDgdLanguage;
			}
			return result;
		}
		
		/// <summary>
		/// Writes both places so the value survives until the stream is created and stays current
		/// afterwards.
		/// </summary>
		internal void SetCurrentDgdLanguage([In] uint Value)
		{
			if (FDGDStream != null)
			{
				FDGDStream.CurrentLanguage = Value;
			}
			FCurrentDgdLanguage = Value;
		}
		
		/// <summary>
		/// Takes ownership of Value and frees the previous metadata; assigning the instance already
		/// held does nothing, so it is not freed.
		/// </summary>
		internal void SetMetaData([In] TTemplateMetadata Value)
		{
			if (!Equals(FMetaData, Value))
			{
				FMetaData.Free();
				FMetaData = Value;
			}
		}
		
		/// <summary>
		/// Starts from the settings default and lets the settings event adjust it for this model.
		/// </summary>
		internal TInterfacesUsed GetInterfacesUsed()
		{
			TInterfacesUsed result;
			TDocumentGeneratorModelManager LManager;
			LManager = (TDocumentGeneratorModelManager) ModelManager;
			result = LManager.Settings.InterfacesUsed;
			LManager.Settings.DoGetInterfacesUsed(this, ref result);
			return result;
		}
		
		/// <summary>
		/// SaveView runs first, so observers are notified before the stream is precompiled into the
		/// zip file.
		/// </summary>
		internal void PreCompileXML(string ZIPFileName, [In] IDataProvider DataProvider, uint Language)
		{
			SaveView();
			DGDStream.PreCompileXML(ZIPFileName, DataProvider, BookmarkManager, Language);
		}
		
		/// <summary>
		/// Both outputs start empty and stay empty when the archive has no events element, or when
		/// that element lacks a precompile or postcompile child. The njab.xml entry is unzipped
		/// into memory, rewound after being written, and parsed; the zip file is closed even if a
		/// step throws.
		/// </summary>
		internal void GetPrePostEvents([In] string ZipFileName, ref string PreEvent, ref string PostEvent)
		{
			TMemoryStream Stream;
			IZipFile zipFile;
			PreEvent = "";
			PostEvent = "";
			zipFile = TZipFileFactory.GetZipFile();
			try
			{
				zipFile.Open(ZipFileName, true);
				Stream = new TMemoryStream();
				try
				{
					zipFile.UnZip(Stream, "njab.xml");
					IXMLDocument dox;
					dox = new TXMLDocument(null);
					Stream.Position = 0;
					dox.LoadFromStream(Stream, TXMLEncodingType.xetUnknown);
					IXMLNode tempNode;
					tempNode = dox.GetDocumentElement().GetChildNodes().FindNode("njab:events");
					IXMLNode tempNode1;
					if (tempNode != null)
					{
						tempNode1 = tempNode.GetChildNodes().FindNode("njab:precompile");
						if (tempNode1 != null)
						{
							PreEvent = tempNode1.GetText();
						}
						tempNode1 = tempNode.GetChildNodes().FindNode("njab:postcompile");
						if (tempNode1 != null)
						{
							PostEvent = tempNode1.GetText();
						}
					}
				}
				finally
				{
					Stream.Free();
				}
			}
			finally
			{
				zipFile.Close();
				zipFile = null;
			}
		}
		
		internal TInterfacesUsed InterfacesUsed
		{
			get
			{
				return GetInterfacesUsed();
			}
		}
		
		/// <summary>
		/// Each model gets its own temporary DGD file name; the compile instance and numeric
		/// divider default to 1, and the model starts writable and uncompiled.
		/// </summary>
		public TDocumentGeneratorModel(IMEPModelManager aModelManager, int aIdentifier, [In] string aDocumentKindsIncluded) : base(aModelManager)
		{
			FDgdFileName = TFileUtils.GetTempFileName(true, "");
			FIdentifier = aIdentifier;
			FDocumentKindsIncluded = aDocumentKindsIncluded;
			FDgdHistory = new TDgdHistory();
			FBookmarkManager = new TBookmarkManager("");
			FUsePreCompile = false;
			FGroupReuseHistoryData = TSaveDocumentTemplateForm.TReuseHistoryDataState.rhdsUnchecked;
			FAttributes = new TInterfaceList();
			FOkToWrite = true;
			FDocumentCompiled = false;
			FDoNotCompile = false;
			FDefaultCompileInstance = 1;
			FNumericDivider = 1;
		}
		
		/// <summary>
		/// Runs once, guarded by Disposed_; frees the owned metadata, history, bookmarks and
		/// stream, then deletes the temporary DGD file if it exists.
		/// </summary>
		public override void Dispose()
		{
			if (!Disposed_)
			{
				{
					object tempObject = FMetaData;
					SysUtils.FreeAndNil(ref tempObject);
					FMetaData = tempObject as TTemplateMetadata;
				}
				{
					object tempObject = FDgdHistory;
					SysUtils.FreeAndNil(ref tempObject);
					FDgdHistory = tempObject as TDgdHistory;
				}
				FBookmarkManager.Free();
				{
					object tempObject = FDGDStream;
					SysUtils.FreeAndNil(ref tempObject);
					FDGDStream = tempObject as TDGDStream;
				}
				if (SysUtils.FileExists(FDgdFileName))
				{
					SysUtils.DeleteFile(FDgdFileName);
				}
				FAttributes = null;
				base.Dispose();
				Disposed_ = true;
			}
		}
		
		/// <summary>
		/// Copies the title, change flag, DGD content and compiled state from Source. With
		/// UsePreCompile set on this model, its own stream is dropped and Source's stream is saved
		/// into this model's file. Otherwise Source's file is copied over it on disk, and a failed
		/// copy raises the OS error. Metadata is replaced by a copy only when Source has some, so
		/// otherwise this model keeps its own.
		/// </summary>
		public void Assign(TDocumentGeneratorModel Source)
		{
			Title = Source.Title;
			AnythingChanged = Source.AnythingChanged;
			if (FUsePreCompile)
			{
				{
					object tempObject = FDGDStream;
					SysUtils.FreeAndNil(ref tempObject);
					FDGDStream = tempObject as TDGDStream;
				}
				Source.DGDStream.SaveToFile(FDgdFileName);
			}
			else if (Windows.CopyFile(Source.DgdFileName, FDgdFileName, false) == LongBool.False)
			{
				SysUtils.RaiseLastOSError();
			}
			DocumentCompiled = Source.DocumentCompiled;
			if (Source.FMetaData != null)
			{
				FMetaData.Free();
				FMetaData = Source.FMetaData.CreateCopy();
			}
		}
		
		public bool HasDGDStream([In] TDGDStream aDGDStream)
		{
			return Equals(FDGDStream, aDGDStream);
		}
		
		public void LoadXMLFile([TFileName] string aFileName)
		{
			DGDStream.LoadFromFile(aFileName);
		}
		
		/// <summary>
		/// SaveView runs before the stream is written to aFileName.
		/// </summary>
		public void SaveXMLFile([TFileName] string aFileName)
		{
			SaveView();
			DGDStream.SaveToFile(aFileName);
		}
		
		/// <summary>
		/// Replaces the metadata with a copy of the template's, extracts DataFileName to a
		/// temporary file, loads it into the stream, then loads the matching history. The temporary
		/// file is deleted and the template freed even on failure; the data-file name is stored
		/// only after every step succeeds.
		/// </summary>
		public void LoadTemplate(string TemplateFileName, string DataFileName)
		{
			string XMLFileName;
			TTemplateFile TemplateFile;
			XMLFileName = TFileUtils.GetTempFileName(true, "");
			TemplateFile = new TTemplateFile(TemplateFileName, TTemplateFileMode.tfmRead);
			try
			{
				FMetaData.Free();
				FMetaData = TemplateFile.Metadata.CreateCopy();
				TemplateFile.ExtractFile(DataFileName, XMLFileName);
				LoadXMLFile(XMLFileName);
				LoadTemplateHistory(TemplateFile, DataFileName);
				FDataFileName_In_MetaData = DataFileName;
			}
			finally
			{
				SysUtils.DeleteFile(XMLFileName);
				TemplateFile.Free();
			}
		}
		
		/// <summary>
		/// Reads the history entry stored for DataFileName; when the template has none, the current
		/// history is cleared so an older one does not carry over.
		/// </summary>
		public void LoadTemplateHistory(TTemplateFileBase TemplateFile, string DataFileName)
		{
			TStream Stream;
			if (TemplateFile.ContainsDataFile(TDgdHistory.MakeHistoryFilename(TDgdHistory.cr.kx, DataFileName)))
			{
				Stream = new TMemoryStream();
				try
				{
					TemplateFile.ExtractStream(TDgdHistory.MakeHistoryFilename(TDgdHistory.cr.kx, DataFileName), Stream);
					FDgdHistory.ReadData(Stream);
				}
				finally
				{
					Stream.Free();
				}
			}
			else
			{
				FDgdHistory.Clear();
			}
		}
		
		/// <summary>
		/// Needs template metadata; without it a warning is shown and false is returned. If the
		/// dialog is confirmed with reuse checked, the history is moved from the group returned by
		/// MakeMerge to LatestGroupId, that group is deleted and LatestGroup cleared. Otherwise the
		/// reuse state is set to checked after saving. On cancel or an exception, the finally block
		/// deletes the group made by MakeMerge.
		/// </summary>
		public bool SaveTemplate(string FilePath, string SearchPath, string TemplateExtension, string DataFileName, [DefaultParameterValue("")] string TemplateFileName)
		{
			TDgdHistory.TGroup LatestGroup;
			bool result = default;
			string LatestGroupId;
			TTemplateMetadata MetaData;
			result = false;
			if (FMetaData == null)
			{
				TMEPMessages.ErrMsg(TErrMsgKind.emkWarning, 1257, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings), "DocumentGeneratorStrings:CanNotSaveAsTemplateStr"), "", "");
				return result;
			}
			MetaData = null;
			LatestGroup = MakeMerge(out LatestGroupId);
			try
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(LatestGroupId, "") == 0)
				{
					FGroupReuseHistoryData = TSaveDocumentTemplateForm.TReuseHistoryDataState.rhdsNo;
				}
				if (TSaveDocumentTemplateForm.Execute(FilePath, SearchPath, TemplateExtension, FMetaData.TemplateType, FMetaData, out MetaData, ref TemplateFileName, LatestGroup, ref FGroupReuseHistoryData, ""))
				{
					result = true;
					if (FGroupReuseHistoryData == TSaveDocumentTemplateForm.TReuseHistoryDataState.rhdsChecked)
					{
						FDgdHistory.ChangeGroupId(LatestGroup.Id, LatestGroupId);
						FDgdHistory.DeleteGroup(LatestGroup.Id);
						LatestGroup = null;
					}
					SaveTemplate(TemplateFileName, DataFileName, MetaData);
					if (LatestGroup != null)
					{
						FGroupReuseHistoryData = TSaveDocumentTemplateForm.TReuseHistoryDataState.rhdsChecked;
					}
				}
			}
			finally
			{
				MetaData.Free();
				if (result == false && LatestGroup != null)
				{
					DgdHistory.DeleteGroup(LatestGroup.Id);
				}
			}
			return result;
		}
		
		/// <summary>
		/// Removes history entries for nodes no longer in the stream's tree, then writes the
		/// history into memory, rewinds it and adds it under the history file name derived from
		/// DataFileName.
		/// </summary>
		public void SaveTemplateHistory(TTemplateFileBase TemplateFile, string DataFileName)
		{
			TMemoryStream Stream;
			Stream = new TMemoryStream();
			try
			{
				TDgdMergeFileData.RemoveDeletedNodesFromHistory(FDgdHistory, (TTreeNodeDocumentInfoData) DGDStream.RootTreeNodeData, null);
				FDgdHistory.WriteData(Stream);
				Stream.Position = 0;
				TemplateFile.AddFile(TDgdHistory.MakeHistoryFilename(TDgdHistory.cr.kx, DataFileName), Stream);
			}
			finally
			{
				Stream.Free();
			}
		}
		
		/// <summary>
		/// Writes a template file: the metadata (NewMetaData, or a copy of the model's own), the
		/// DGD data produced by SaveXMLFile, then the history. Afterwards the model's metadata is
		/// replaced by a copy of what the template file holds, so later saves start from it.
		/// </summary>
		public void SaveTemplate(string TemplateFileName, string DataFileName, [DefaultParameterValue(null)] TTemplateMetadata NewMetaData)
		{
			TTemplateFile TemplateFile;
			TemplateFile = new TTemplateFile(TemplateFileName, TTemplateFileMode.tfmWrite);
			try
			{
				string tempStr;
				if (NewMetaData == null)
				{
					if (FMetaData == null)
					{
						TMEPMessages.ErrMsg(TErrMsgKind.emkWarning, 1265, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings), "DocumentGeneratorStrings:CanNotSaveAsTemplateStr"), "", "");
						return;
					}
					NewMetaData = FMetaData.CreateCopy();
					// A copy of a user template records the source template's name as BasedOnName
					// and stays a user template.
					if (FMetaData.State == TTemplateState.tsUser)
					{
						NewMetaData.BasedOnName = FMetaData.Name;
						NewMetaData.State = TTemplateState.tsUser;
					}
					
					// The copy is only needed as the source of Assign, so it is freed at once.
					TemplateFile.Metadata.Assign(NewMetaData);
					{
						object tempObject = NewMetaData;
						SysUtils.FreeAndNil(ref tempObject);
						NewMetaData = tempObject as TTemplateMetadata;
					}
				}
				else
				{
					TemplateFile.Metadata.Assign(NewMetaData);
				}
				tempStr = TFileUtils.GetTempFileName(true, "");
				SaveXMLFile(tempStr);
				TemplateFile.AddDataFile(DataFileName, tempStr);
				TemplateFile.WriteMetadata();
				SaveTemplateHistory(TemplateFile, DataFileName);
				{
					object tempObject = FMetaData;
					SysUtils.FreeAndNil(ref tempObject);
					FMetaData = tempObject as TTemplateMetadata;
				}
				FMetaData = TemplateFile.Metadata.CreateCopy();
			}
			finally
			{
				TemplateFile.Free();
			}
		}
		
		/// <summary>
		/// Builds merge data from the old template file and the current stream and history, checks
		/// for changed parents, and returns the group produced by the automatic merge;
		/// LatestGroupId stays empty unless the merge sets it.
		/// </summary>
		public TDgdHistory.TGroup MakeMerge(out string LatestGroupId, string OldTemplateFileName, string aDataFilename, bool aSystemTemplate)
		{
			TDgdHistory.TGroup result;
			TDgdMergeFileData GroupSource;
			LatestGroupId = "";
			GroupSource = new TDgdMergeFileData(OldTemplateFileName, DGDStream, DgdHistory, aDataFilename, DGDStream.StyleManager, aSystemTemplate);
			try
			{
				GroupSource.CheckForChangedParents(true);
				result = GroupSource.AutoMergeAndInitGroup(FDgdHistory, out LatestGroupId);
			}
			finally
			{
				GroupSource.Free();
			}
			return result;
		}
		
		/// <summary>
		/// Reads the model's metadata file name, so FMetaData must not be null; SaveTemplate checks
		/// this before calling.
		/// </summary>
		public TDgdHistory.TGroup MakeMerge(out string LatestGroupId)
		{
			return MakeMerge(out LatestGroupId, TemplateMetaData.Filename, DataFileName_In_MetaData, ((TDocumentGeneratorModelManager) ModelManager).Settings.SystemTemplate);
		}
		
		/// <summary>
		/// Compiles unless DoNotCompile and DocumentCompiled are both set: with DoNotCompile on,
		/// the first call compiles and sets DocumentCompiled, and later calls return false. With
		/// UsePreCompile the input is a temporary precompiled file, otherwise the DGD file itself.
		/// The post-compile event runs even when compilation throws; any exception is shown as an
		/// error naming the title, and the result stays false.
		/// </summary>
		public bool CompileDoc(string DestRtfFileName, out bool NewRtfFileGenerated, [DefaultParameterValue(null)] TDataProviderEventList DataProviderEvents)
		{
			TDocumentGeneratorModelManager LManager;
			bool result = default;
			bool Compile;
			IDataProvider DataProvider;
			string FileName;
			int DocumentInstance = default;
			string PreCompileInfo = default;
			string PostCompileInfo = default;
			result = false;
			NewRtfFileGenerated = false;
			LManager = (TDocumentGeneratorModelManager) ModelManager;
			if (!DoNotCompile || !DocumentCompiled)
			{
				try
				{
					Compile = true;
					if (Compile)
					{
						DataProvider = new TDataProvider();
						if (UsePreCompile)
						{
							FileName = TFileUtils.GetTempFileName(true, "");
							PreCompileXML(FileName, DataProvider, CurrentDGDLanguage);
						}
						else
						{
							FileName = DgdFileName;
						}
						if (DataProviderEvents != null)
						{
							DataProviderEvents.GetDataProviders(DataProvider, CurrentDGDLanguage);
						}
						// The pre and post event texts come from the compile input file, so they
						// are read after precompilation.
						GetPrePostEvents(FileName, ref PreCompileInfo, ref PostCompileInfo);
						LManager.Settings.DoPreCompileEvent(this, PreCompileInfo);
						try
						{
							LManager.Settings.DoGetDataProvider(this, DataProvider);
							TReportCompilerAPI_Net.GetInstance().CompileFile(ModelManager, FileName, DestRtfFileName, InterfacesUsed, DocumentInstance, "", DefaultCompileInstance, "", DataProvider, FNumericDivider, LManager.Settings.UseSumFieldAddress);
							// Set only once CompileFile has returned.
							NewRtfFileGenerated = true;
						}
						finally
						{
							LManager.Settings.DoPostCompileEvent(this, PostCompileInfo);
						}
						if (UsePreCompile)
						{
							SysUtils.DeleteFile(FileName);
						}
						DocumentCompiled = true;
						result = true;
					}
				}
				catch (System.Exception E)
				{
					TMEPMessages.ErrMsg(TErrMsgKind.emkError, 1232, E.Message + "\r\n\r\n" + SysUtils.Format(Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(DocumentGeneratorStrings.Units.DocumentGeneratorStrings), "DocumentGeneratorStrings:ErrFailedToUpdate"), new object[] { Title }), "", "");
				}
			}
			return result;
		}
		
		/// <summary>
		/// By C# precedence, the test compiles when the word-processor settings ask for it and
		/// DoNotCompile is off, or whenever the document is not compiled yet. Output goes to the
		/// destination model's RTF file; only when a new file was produced is the text logo added
		/// (if enabled) and UserChanges cleared.
		/// </summary>
		public bool CompileDoc(TWordProcessorModel DestWpModel, [DefaultParameterValue(null)] TDataProviderEventList DataProviderEvents)
		{
			bool result = default;
			TDocumentGeneratorModelManager LManager;
			TWordProcessorModelManager WordProcessorModelManager;
			bool NewRtfFileGenerated = default;
			result = false;
			if (DestWpModel != null)
			{
				LManager = (TDocumentGeneratorModelManager) ModelManager;
				WordProcessorModelManager = (TWordProcessorModelManager) DestWpModel.ModelManager;
				if (WordProcessorModelManager?.Settings.RunCompiler == true && !DoNotCompile || !DocumentCompiled)
				{
					result = CompileDoc(DestWpModel.RTFFileName, out NewRtfFileGenerated, DataProviderEvents);
					if (NewRtfFileGenerated)
					{
						if (LManager.Settings.UseTextLogo)
						{
							DestWpModel.InsertTextLogo();
						}
						DestWpModel.UserChanges = false;
					}
				}
			}
			return result;
		}
		
		/// <summary>
		/// Asks the manager for this model's word-processor model and compiles into it; with no
		/// manager the result is false.
		/// </summary>
		public bool CompileDoc([DefaultParameterValue(null)] TDataProviderEventList DataProviderEvents)
		{
			bool result = default;
			TDocumentGeneratorModelManager LManager;
			TWordProcessorModel WpModel;
			result = false;
			LManager = (TDocumentGeneratorModelManager) ModelManager;
			if (LManager != null)
			{
				WpModel = LManager.GetWpModel(this, true);
				result = CompileDoc(WpModel, DataProviderEvents);
			}
			return result;
		}
		
		public void ResetExternalDGD()
		{
			if (FDGDStream != null)
			{
				FDGDStream.ResetExternal();
			}
		}
		
		public void RestoreDgdNodesFromTemplate(TStrings Nodes)
		{
			DGDStream.RestoreFromTemplate(Nodes);
		}
		
		/// <summary>
		/// Observers receive notification 0 with a boolean object they may set, and its value
		/// becomes the result. A call made while observers are being notified returns false at
		/// once.
		/// </summary>
		public bool ReloadDocument()
		{
			bool result;
			TBooleanObject DataChangeString;
			if (!FReloadDocumentRecursion)
			{
				FReloadDocumentRecursion = true;
				try
				{
					DataChangeString = new TBooleanObject(false);
					NotifyObservers(0, DataChangeString);
					result = DataChangeString.Value;
					DataChangeString.Free();
				}
				finally
				{
					FReloadDocumentRecursion = false;
				}
			}
			else
			{
				result = false;
			}
			return result;
		}
		
		/// <summary>
		/// Notification 1 with no payload; PreCompileXML and SaveXMLFile call it before reading the
		/// stream.
		/// </summary>
		public void SaveView()
		{
			NotifyObservers(1, null);
		}
		
		/// <summary>
		/// Returns the first attribute that passes the id test in the loop, or null when none does.
		/// </summary>
		public IWordProcessorAttribute GetAttribute([In] string AttributeId)
		{
			IWordProcessorAttribute result = null;
			for (int i = 0; i < FAttributes.GetCount(); i++)
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((IWordProcessorAttribute) FAttributes.Get(i)).GetId(), AttributeId) == 0)
				{
					result = (IWordProcessorAttribute) FAttributes.Get(i);
					break;
				}
			}
			return result;
		}
		
		/// <summary>
		/// Removes every matching attribute, walking backwards so a deletion does not shift the
		/// indexes still to be visited.
		/// </summary>
		public void DeleteAttribute([In] string AttributeId)
		{
			for (int i = FAttributes.GetCount() - 1; i >= 0; i--)
			{
				if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((IWordProcessorAttribute) FAttributes.Get(i)).GetId(), AttributeId) == 0)
				{
					FAttributes.Delete(i);
				}
			}
		}
		
		public void SetOkToWrite(bool Value)
		{
			FOkToWrite = Value;
		}
		
		[Browsable(false)]
		public int Identifier
		{
			get
			{
				return FIdentifier;
			}
			set
			{
				FIdentifier = value;
			}
		}
		
		[Browsable(false)]
		public string Title
		{
			get
			{
				return FTitle;
			}
			set
			{
				FTitle = value;
			}
		}
		
		[Browsable(false)]
		public string DgdFileName
		{
			get
			{
				return FDgdFileName;
			}
			set
			{
				FDgdFileName = value;
			}
		}
		
		[Browsable(false)]
		public TDGDStream DGDStream
		{
			get
			{
				return GetDGDStream();
			}
		}
		
		[Browsable(false)]
		public TDgdHistory DgdHistory
		{
			get
			{
				return FDgdHistory;
			}
		}
		
		[Browsable(false)]
		public uint CurrentDGDLanguage
		{
			get
			{
				return GetCurrentDgdLanguage();
			}
			set
			{
				SetCurrentDgdLanguage(value);
			}
		}
		
		[Browsable(false)]
		public string SelectedDGDNodeId
		{
			get
			{
				return FSelectedDGDNodeId;
			}
			set
			{
				FSelectedDGDNodeId = value;
			}
		}
		
		[Browsable(false)]
		public TTemplateMetadata TemplateMetaData
		{
			get
			{
				return FMetaData;
			}
			set
			{
				SetMetaData(value);
			}
		}
		
		[Browsable(false)]
		public string DataFileName_In_MetaData
		{
			get
			{
				return FDataFileName_In_MetaData;
			}
			set
			{
				FDataFileName_In_MetaData = value;
			}
		}
		
		[Browsable(false)]
		public TSaveDocumentTemplateForm.TReuseHistoryDataState GroupReuseHistoryData
		{
			get
			{
				return FGroupReuseHistoryData;
			}
			set
			{
				FGroupReuseHistoryData = value;
			}
		}
		
		[Browsable(false)]
		public TBookmarkManager BookmarkManager
		{
			get
			{
				return FBookmarkManager;
			}
		}
		
		[Browsable(false)]
		public bool UsePreCompile
		{
			get
			{
				return FUsePreCompile;
			}
			set
			{
				FUsePreCompile = value;
			}
		}
		
		[Browsable(false)]
		public bool DocumentCompiled
		{
			get
			{
				return FDocumentCompiled;
			}
			set
			{
				FDocumentCompiled = value;
			}
		}
		
		[Browsable(false)]
		public bool DoNotCompile
		{
			get
			{
				return FDoNotCompile;
			}
			set
			{
				FDoNotCompile = value;
			}
		}
		
		[Browsable(false)]
		public bool HideAllowEditingCheckBox
		{
			get
			{
				return FHideAllowEditingCheckBox;
			}
			set
			{
				FHideAllowEditingCheckBox = value;
			}
		}
		
		[Browsable(false)]
		public int DefaultCompileInstance
		{
			get
			{
				return FDefaultCompileInstance;
			}
			set
			{
				FDefaultCompileInstance = value;
			}
		}
		
		[Browsable(false)]
		public IInterfaceList Attributes
		{
			get
			{
				return FAttributes;
			}
		}

		/// <summary>
		/// Runs the unit's class constructor before this type is used.
		/// </summary>
		static TDocumentGeneratorModel()
		{
			RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorModelUnit.Units.DocumentGeneratorModelUnit).TypeHandle);
		}

		/// <summary>
		/// A file that cannot be opened yields an empty memory stream, so the DGD step of WriteNext
		/// still returns a stream.
		/// </summary>
		private static TStream OpenReadStream([In] string aFileName)
		{
			TStream result;
			try
			{
				result = new TFileStream(aFileName, 0);
			}
			catch (System.Exception)
			{
				result = new TMemoryStream();
			}
			return result;
		}
	}
}
