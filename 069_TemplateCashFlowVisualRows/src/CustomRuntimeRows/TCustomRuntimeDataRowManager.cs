/*
 * Serves as the base for data row managers that act as a model inside a model manager and as an
 * entry in structured storage. It is built with a model manager and keeps an observer list, an Id
 * and the template metadata. LoadTemplate chooses an XML stream by row manager kind, replaces the
 * metadata with a copy taken from the template, and loads the data. SaveTemplate asks for a target
 * name and writes the data and metadata into a new template. When storage is written, WriteFirst
 * produces the data stream, the first WriteNext produces the metadata, and WriteChildren adds the
 * matching visual row managers. The nested TCustomReadEntry reads these streams back by index.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;


using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;

namespace CustomRuntimeRows
{
	[Borland.Delphi.TUnitNameAttribute("CustomRuntimeRows")]
	public abstract partial class TCustomRuntimeDataRowManager : CustomDataRows.TCustomDataRowManager, StorageTypes.IStorageWriteEntry, DataModelTypes.IMEPModel
	{
		/// <summary>
		/// Set from the constructor and cleared by FreeInterface. Once it is null,
		/// GetModelManagerInterface returns null and WriteChildren adds no children.
		/// </summary>
		internal DataModelTypes.IMEPModelManager FModelManager;
		/// <summary>
		/// Observers registered through IMEPModel. This object owns the list and frees it in
		/// Destroy.
		/// </summary>
		internal Borland.Vcl.TObjectList FModelObservers;
		/// <summary>
		/// Metadata of the template that was last loaded, saved or read from storage, and null
		/// until one of those happens. It is owned here, freed before each replacement, and freed
		/// in Destroy.
		/// </summary>
		internal TemplateMetadataUnit.TTemplateMetadata FTemplateMetaData;
		internal string FId;
		/// <summary>
		/// Counts WriteNext calls since the last WriteFirst. WriteFirst resets it to 0, so the
		/// first WriteNext sees 1.
		/// </summary>
		internal int FWriteCounter;
		
		protected internal abstract string GetEntryType();
		
		internal void AddObserver(DataModelTypes.IMEPModelNotification aNotification, string aDescription)
		{
			CYVEVIAModelUnit.TMEPModelUtil.AddObserver(FModelObservers, aNotification, aDescription);
		}
		
		void DataModelTypes.IMEPModel.AddObserver(DataModelTypes.IMEPModelNotification aNotification, string aDescription)
		{
			this.AddObserver(aNotification, aDescription);
		}
		
		/// <summary>
		/// Only drops the model manager reference and returns fsObject in every case. The observers
		/// and metadata stay alive until Destroy.
		/// </summary>
		internal DataModelTypes.TFreeState FreeInterface()
		{
			DataModelTypes.TFreeState Result = default(DataModelTypes.TFreeState);
			FModelManager = null;
			Result = DataModelTypes.TFreeState.fsObject;
			return Result;
		}
		
		DataModelTypes.TFreeState DataModelTypes.IMEPModel.FreeInterface()
		{
			return this.FreeInterface();
		}
		
		/// <summary>
		/// The model's change flag is the inherited Changed property, which SetAnythingChanged
		/// writes.
		/// </summary>
		internal bool GetAnythingChanged()
		{
			return Changed;
		}
		
		bool DataModelTypes.IMEPModel.GetAnythingChanged()
		{
			return this.GetAnythingChanged();
		}
		
		internal object GetInstance()
		{
			return this;
		}
		
		object DataModelTypes.IMEPModel.GetInstance()
		{
			return this.GetInstance();
		}
		
		internal DataModelTypes.IMEPModelManager GetModelManagerInterface()
		{
			return FModelManager;
		}
		
		DataModelTypes.IMEPModelManager DataModelTypes.IMEPModel.GetModelManagerInterface()
		{
			return this.GetModelManagerInterface();
		}
		
		internal void RemoveObserver(DataModelTypes.IMEPModelNotification aNotification)
		{
			CYVEVIAModelUnit.TMEPModelUtil.RemoveObserver(FModelObservers, aNotification);
		}
		
		void DataModelTypes.IMEPModel.RemoveObserver(DataModelTypes.IMEPModelNotification aNotification)
		{
			this.RemoveObserver(aNotification);
		}
		
		internal void SetAnythingChanged([System.Runtime.InteropServices.In] bool Value)
		{
			Changed = Value;
		}
		
		void DataModelTypes.IMEPModel.SetAnythingChanged(bool Value)
		{
			this.SetAnythingChanged(Value);
		}
		
		/// <summary>
		/// Inserts the caption into the AccountRowManagerStorageDescription resource format string.
		/// </summary>
		internal string GetDescription()
		{
			return Borland.Vcl.Units.SysUtils.Format(Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:AccountRowManagerStorageDescription"), new object[]{Caption});
		}
		
		string StorageTypes.IStorageWriteEntry.GetDescription()
		{
			return this.GetDescription();
		}
		
		/// <summary>
		/// Returns true in every case, so a write is never refused by this entry.
		/// </summary>
		internal bool OkToWrite()
		{
			bool Result = false;
			Result = true;
			return Result;
		}
		
		bool StorageTypes.IStorageWriteEntry.OkToWrite()
		{
			return this.OkToWrite();
		}
		
		/// <summary>
		/// A visual row manager is added only if the model manager finds it under this Id in the
		/// plain, consolidated or cash flow lookup. The lookups are chained with else, so each
		/// manager is added at most once. The cast assumes that FModelManager's instance is a
		/// TAccountRowModelManager.
		/// </summary>
		internal void WriteChildren(StorageTypes.IWriteManager aWriteManager, [System.Runtime.InteropServices.In] StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
		{
			if (FModelManager != null)
			{
				CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager CRMan=default(CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager);
				AccountRowModelManagerUnit.TAccountRowModelManager MM=default(AccountRowModelManagerUnit.TAccountRowModelManager);
				Borland.Vcl.TList VisualRowManagers = GetAllVisualRowManagers();
				MM = (AccountRowModelManagerUnit.TAccountRowModelManager) FModelManager.GetInstance();
				for (int i = 0; i <= VisualRowManagers.Count - 1; i++)
				{
					CRMan = (CustomRuntimeVisualRows.TCustomRuntimeVisualRowManager) VisualRowManagers[i];
					if (MM.FindVisualRowManager(Id, CRMan.Id) != null)
						aWriteManager.AddEntry(CRMan, aParentEntry);
					else if (MM.FindConsolidatedVisualRowManager(Id, CRMan.Id) != null)
						aWriteManager.AddEntry(CRMan, aParentEntry);
					else if (MM.FindCashFlowVisualRowManager(Id, CRMan.Id) != null)
						aWriteManager.AddEntry(CRMan, aParentEntry);
				}
				// The list returned by GetAllVisualRowManagers is freed here once the loop is
				// done.
				VisualRowManagers.Free();
			}
		}
		
		void StorageTypes.IStorageWriteEntry.WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
		{
			this.WriteChildren(aWriteManager, aParentEntry, aSettings);
		}
		
		/// <summary>
		/// The first stream is a new memory stream filled by SaveStream. Resetting the counter
		/// restarts the WriteNext sequence, so a second write pass produces the metadata again.
		/// </summary>
		internal Borland.Vcl.TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
		{
			Borland.Vcl.TStream Result = default(Borland.Vcl.TStream);
			Result = new Borland.Vcl.TMemoryStream();
			SaveStream(Result);
			FWriteCounter = 0;
			return Result;
		}
		
		Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteFirst(StorageTypes.TWriteSettings aSettings)
		{
			return this.WriteFirst(aSettings);
		}
		
		/// <summary>
		/// Example: after WriteFirst the counter is 0. The first WriteNext raises it to 1 and
		/// returns the metadata stream, and the second raises it to 2 and returns null. Without
		/// metadata, the first call already returns null.
		/// </summary>
		internal Borland.Vcl.TStream WriteNext(StorageTypes.TWriteSettings aSettings)
		{
			Borland.Vcl.TStream Result = default(Borland.Vcl.TStream);
			FWriteCounter += 1;
			if ((FWriteCounter == 1) && (FTemplateMetaData != null))
			{
				//write report and template meta data
				Result = new Borland.Vcl.TMemoryStream();
				FTemplateMetaData.Write(Result);
			}
			else
				Result = null;
			return Result;
		}
		
		Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteNext(StorageTypes.TWriteSettings aSettings)
		{
			return this.WriteNext(aSettings);
		}
		
		/// <summary>
		/// Stores the Id as an "id" child node, which TCustomReadEntry.ReadFromIndex reads back.
		/// </summary>
		internal virtual void WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
		{
			aNode.AddChild("id", -1).SetNodeValue(Borland.Vcl.OleVariantHelper.op_Implicit(FId));
		}
		
		void StorageTypes.IStorageWriteEntry.WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
		{
			this.WriteToIndex(aNode, aSettings);
		}
		
		/// <summary>
		/// Empty by default. LoadTemplate calls it before extracting the stream, and calls
		/// PostLoadTemplate only after LoadStream has returned without error.
		/// </summary>
		protected internal virtual void PreLoadTemplate()
		{
			
			
		}
		
		protected internal virtual void PostLoadTemplate()
		{
			
			
		}
		
		/// <summary>
		/// FTemplateMetaData starts as null, so SaveTemplate refuses to run until a template is
		/// loaded or metadata is read from storage.
		/// </summary>
		public TCustomRuntimeDataRowManager([System.Runtime.InteropServices.In] DataModelTypes.IMEPModelManager aModelManager) : base()
		{
			this.FModelManager = aModelManager;
			this.FModelObservers = new Borland.Vcl.TObjectList();
		}
		
		/// <summary>
		/// Disposed_ makes repeated calls harmless, and FreeAndNil leaves both fields null after
		/// they are freed.
		/// </summary>
		public override void Destroy()
		{
			if (!Disposed_)
			{
				object Observers = FModelObservers; Borland.Vcl.Units.SysUtils.FreeAndNil(ref Observers); FModelObservers = (Borland.Vcl.TObjectList) Observers;

				object MetaData = FTemplateMetaData; Borland.Vcl.Units.SysUtils.FreeAndNil(ref MetaData); FTemplateMetaData = (TemplateMetadataUnit.TTemplateMetadata) MetaData;

				base.Destroy();
				Disposed_ = true;
			}
		}
		
		public void LoadTemplate(string FileName, bool KeepIntervals, [System.Runtime.InteropServices.DefaultParameterValueAttribute(AccountRowManagerTypes.TARMKind.armOther)] AccountRowManagerTypes.TARMKind RowmanagerType)
		{
			TemplateFileUnit.TTemplateFile Template = new TemplateFileUnit.TTemplateFile(FileName, TemplateFileBaseUnit.TTemplateFileMode.tfmRead);
			Borland.Vcl.TMemoryStream DataStream = new Borland.Vcl.TMemoryStream();
			try
			{
				PreLoadTemplate();
				string XMLDataFile;
				// armIncomeStatement reads IncomeStatement.xml and armBalanceSheet reads
				// BalanceSheet.xml. armOther and any other value read data.xml.
				switch (RowmanagerType)
				{
					case AccountRowManagerTypes.TARMKind.armOther:
						XMLDataFile = "data.xml";
						break;
					case AccountRowManagerTypes.TARMKind.armIncomeStatement:
						XMLDataFile = "IncomeStatement.xml";
						break;
					case AccountRowManagerTypes.TARMKind.armBalanceSheet:
						XMLDataFile = "BalanceSheet.xml";
						break;
					default:
						XMLDataFile = "data.xml";
						break;
				}
				Template.ExtractStream(XMLDataFile, DataStream);
				// The old metadata is freed before the copy is assigned. If LoadStream throws
				// after this point, the new metadata stays in place anyway.
				object OldMetaData = FTemplateMetaData;Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldMetaData);FTemplateMetaData = ((TemplateMetadataUnit.TTemplateMetadata) OldMetaData);
				FTemplateMetaData = Template.Metadata.CreateCopy();
				LoadStream(DataStream, KeepIntervals);
				PostLoadTemplate();
			}
			finally
			{
				// Both the stream and the template file are freed whether or not the load
				// succeeded.
				DataStream.Free();
				Template.Free();
			}
		}
		
		/// <summary>
		/// Returns true only when the template has been written.
		/// </summary>
		public bool SaveTemplate(string FilePath, string SearchPath, [System.Runtime.InteropServices.DefaultParameterValueAttribute("")] string TemplateFileName)
		{
			bool Result = false;
			string Filter=default(string);
			TemplateFileUnit.TTemplateFile Template=default(TemplateFileUnit.TTemplateFile);
			Borland.Vcl.TMemoryStream Datastream=default(Borland.Vcl.TMemoryStream);
			TemplateMetadataUnit.TTemplateMetadata Metadata=null;
			
			// Without metadata, the method reports error 1918 and returns false without asking for
			// a file name.
			if (TemplateMetaData == null)
			{
				CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.ErrError, 1918, Borland.Delphi.Units.System.LoadResString(typeof(AccountRowManagerStrings.Units.AccountRowManagerStrings),"AccountRowManagerStrings:NoTemplateToSave"), "", "");
			}
			else
			{
				// Example: a metadata filename "report.tpl" gives ".tpl" from ExtractFileExt, and
				// removing the dot leaves the filter "tpl". With no extension, the filter stays
				// empty.
				Filter = Borland.Vcl.Units.SysUtils.ExtractFileExt(TemplateMetaData.Filename);
				if ((Filter != null ? Filter.Length : 0) > 0)
					Filter = Filter.Remove(0, 1);
				// If Execute returns false, nothing is written and the result stays false. If it
				// returns true, the chosen TemplateFileName and the out Metadata drive the write.
				if (SelectTemplateFileNameUnit.TSelectTemplateFileName.Execute(FilePath, SearchPath, Filter, "AccountRowManager", FTemplateMetaData, 0, out Metadata, ref TemplateFileName, ""))
				{
					Template = new TemplateFileUnit.TTemplateFile(TemplateFileName, TemplateFileBaseUnit.TTemplateFileMode.tfmWrite);
					try
					{
						// The chosen metadata is copied into the new file before the data stream
						// is added and the metadata is written.
						Template.Metadata.Assign(Metadata);
						Datastream = new Borland.Vcl.TMemoryStream();
						try
						{
							SaveAsTemplate(Datastream);
							Template.AddDataStream("data.xml", Datastream);
							Template.WriteMetadata();
						}
						finally
						{
							Datastream.Free();
						}
						// Reached only after a write without exceptions. The kept metadata then
						// becomes a copy of what was just written.
						object OldMetaData = FTemplateMetaData;Borland.Vcl.Units.SysUtils.FreeAndNil(ref OldMetaData);FTemplateMetaData = ((TemplateMetadataUnit.TTemplateMetadata) OldMetaData);
						FTemplateMetaData = Template.Metadata.CreateCopy();
						Result = true;
					}
					finally
					{
						Template.Free();
						// The metadata object that Execute returned is freed here whether or not
						// the write succeeded.
						Metadata.Free();
					}
				}
			}
			return Result;
		}
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public string Id { get { return FId; } set { FId = value; } }
		
		[System.ComponentModel.BrowsableAttribute(false)]
		public TemplateMetadataUnit.TTemplateMetadata TemplateMetaData { get { return FTemplateMetaData; } }
		static TCustomRuntimeDataRowManager()
		{
		  RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle);
		}
		//Storage

		public abstract partial class TCustomReadEntry : StorageTypes.TStorageReadEntry
		{
			internal string FId;
			internal bool FDontReadVisualRowManager;
			protected internal abstract TCustomRuntimeDataRowManager CreateRowManager(System.Object aInfo, [System.Runtime.InteropServices.In] string aId);
			/// <summary>
			/// Reads the "id" child that WriteToIndex writes.
			/// </summary>
			protected internal override void ReadFromIndex(Borland.Vcl.IXMLNode aNode)
			{
				FId = aNode.GetChildNodes().GetNode(Borland.Vcl.OleVariantHelper.op_Implicit("id")).GetText();
			}
			
			/// <summary>
			/// Index 0 is the data stream from WriteFirst and index 1 is the metadata stream from
			/// WriteNext; other indexes are ignored. CreateRowManager is called for each of these
			/// with the same Id, and the subclass decides which manager it returns.
			/// </summary>
			public override void ReadData(ref Borland.Vcl.TStream aStream, [System.Runtime.InteropServices.In] int aIndex, System.Object aInfo)
			{
				TCustomRuntimeDataRowManager RM=default(TCustomRuntimeDataRowManager);
				if (aIndex == 0)
				{
					//Main Stream, Assume that it is the XImport Format
					RM = CreateRowManager(aInfo, FId);
					RM.LoadStream(aStream, false);
				}
				else if (aIndex == 1)
				{
					//report stream
					RM = CreateRowManager(aInfo, FId);
					// Any existing metadata is freed and replaced by a new file-kind object that
					// reads its contents from the stream.
					RM.FTemplateMetaData.Free();
					RM.FTemplateMetaData = new TemplateMetadataUnit.TTemplateMetadata(TemplateMetadataUnit.TTemplateKind.tkFile, "");
					RM.FTemplateMetaData.Read(aStream, true);
				}
			}
			
			/// <summary>
			/// Returns the DontReadVisualRowManager flag, so a subclass or caller decides through
			/// that property how children are read.
			/// </summary>
			public override bool ReadChildren(StorageTypes.IReadManager aReadManager, System.Object aInfo)
			{
				bool Result = false;
				Result = DontReadVisualRowManager;
				return Result;
			}
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public bool DontReadVisualRowManager { get { return FDontReadVisualRowManager; } set { FDontReadVisualRowManager = value; } }
			
			
			[System.ComponentModel.BrowsableAttribute(false)]
			public string Id { get { return FId; } }
			static TCustomReadEntry()
			{
			  RuntimeHelpers.RunClassConstructor(typeof(CustomRuntimeRows.Units.CustomRuntimeRows).TypeHandle);
			}
			
			public TCustomReadEntry(StorageXmlIndexUnit.IXMLEntryType aIndexNode, StorageTypes.TStorageMetaData MetaData) : base(aIndexNode, MetaData)
			{
			}
		}
	}
}
