/*
 * Keeps a list of external documents (embedded files opened from a temp copy, links to files on
 * disk, and URLs) and serves both as a model manager and as a storage write entry whose children
 * are those documents. Each Add* method that accepts its input appends to DocumentList and raises
 * the dirty flag through SetAnythingChanged. Delete, EmbeddLinkedDocument and
 * ExtractEmbeddedDocument report to subscribers of the nested event observer. The dirty flag is
 * shared state: SetAnythingChanged sets it, HasAnythingChanged also latches it from any document
 * that reports a change, and ClearAnythingChanged resets it along with every document's own flag;
 * the single OnAnythingChanged handler hears only the set and the clear. Snapshots copy the list
 * into XML and rebuild it, and static helpers open files through the shell, pick free temp folders
 * and fetch shell icons.
 */
namespace ExternalDocumentUnit
{
	using System;
	using System.ComponentModel;
	using System.Runtime.InteropServices;
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using DataModelTypes;
	using ExternalDocumentInterfaceUnit;
	using ExternalDocumentResourceStringsUnit;
	using CYVEVIAMessagesUnit;
	using CyveviaSystemUtils;
	using PelviZo;
	using EventObserverUnit;
	using StorageTypes;
	using StorageXmlIndexUnit;
	using ExternalDocumentSnapshotXml;
	using ExecuteExternalUnit;
	
	[TUnitNameAttribute("ExternalDocumentUnit")]
	public partial class TExternalDocumentManager : DataModelTypes.IMEPModelManager, StorageTypes.IStorageWriteEntry, System.IDisposable
	{
		#region Methods
		/// <summary>
		/// Sets the document's back-reference to this manager, which the public Add* methods get
		/// through the document constructor instead; returns the list index.
		/// </summary>
		internal int Add(TExternalDocument Document)
		{
			int index = DocumentList.Add(Document);
			Document.FExternalDocumentManager = this;
			SetAnythingChanged();
			return index;
		}
		
		internal TExternalDocument GetDocument(int Index)
		{
			return DocumentList.get_Items(Index) as TExternalDocument;
		}
		
		internal int GetCount()
		{
			return DocumentList.Count;
		}
		
		/// <summary>
		/// Hooked to the application's idle event in the constructor, so while
		/// CheckForFileChangesInIdle is on every idle pass polls all documents for changes.
		/// </summary>
		internal void OnIdle(object Sender, ref bool Done)
		{
			if (CheckForFileChangesInIdle)
			{
				CheckForFileChanges();
			}
		}
		
		internal string GetDescription()
		{
			// Loads the localized resource string named by the key, so the text shown for this
			// entry follows the resource unit rather than being fixed here.
			return Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit), "ExternalDocumentResourceStringsUnit:rsManagerDescriptionInStorage");
		}

		string StorageTypes.IStorageWriteEntry.GetDescription()
		{
			return this.GetDescription();
		}

		internal string GetEntryType()
		{
			return "EXTERNAL_DOCUMENT_manager";
		}

		string StorageTypes.IStorageWriteEntry.GetEntryType()
		{
			return this.GetEntryType();
		}

		internal bool OkToWrite()
		{
			return true;
		}

		bool StorageTypes.IStorageWriteEntry.OkToWrite()
		{
			return this.OkToWrite();
		}

		/// <summary>
		/// The manager adds no data of its own: WriteFirst and WriteNext return null and
		/// WriteToIndex writes nothing. Each document, in list order, is handed to the write
		/// manager as a child of aParentEntry.
		/// </summary>
		internal void WriteChildren(StorageTypes.IWriteManager aWriteManager, [In] StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
		{
			for (int i = 0; i < Count; i++)
			{
				aWriteManager.AddEntry(this[i], aParentEntry);
			}
		}

		void StorageTypes.IStorageWriteEntry.WriteChildren(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry, StorageTypes.TWriteSettings aSettings)
		{
			this.WriteChildren(aWriteManager, aParentEntry, aSettings);
		}

		internal Borland.Vcl.TStream WriteFirst(StorageTypes.TWriteSettings aSettings)
		{
			return null;
		}

		Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteFirst(StorageTypes.TWriteSettings aSettings)
		{
			return this.WriteFirst(aSettings);
		}

		internal Borland.Vcl.TStream WriteNext(StorageTypes.TWriteSettings aSettings)
		{
			return null;
		}

		Borland.Vcl.TStream StorageTypes.IStorageWriteEntry.WriteNext(StorageTypes.TWriteSettings aSettings)
		{
			return this.WriteNext(aSettings);
		}

		internal void WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
		{
		}

		void StorageTypes.IStorageWriteEntry.WriteToIndex(Borland.Vcl.IXMLNode aNode, StorageTypes.TWriteSettings aSettings)
		{
			this.WriteToIndex(aNode, aSettings);
		}

		internal object GetInstance()
		{
			return this;
		}

		object DataModelTypes.IMEPModelManager.GetInstance()
		{
			return this.GetInstance();
		}

		internal DataModelTypes.TFreeState FreeInterface()
		{
			return DataModelTypes.TFreeState.fsObject;
		}

		DataModelTypes.TFreeState DataModelTypes.IMEPModelManager.FreeInterface()
		{
			return this.FreeInterface();
		}

		internal bool GetAnythingChanged()
		{
			return HasAnythingChanged();
		}

		bool DataModelTypes.IMEPModelManager.GetAnythingChanged()
		{
			return this.GetAnythingChanged();
		}

		internal void ResetAnythingChanged()
		{
			ClearAnythingChanged();
		}

		void DataModelTypes.IMEPModelManager.ResetAnythingChanged()
		{
			this.ResetAnythingChanged();
		}

		internal DataModelTypes.IMEPView CreateView(System.ComponentModel.Component AOwner, DataModelTypes.IMEPModel Model, object Options, DataModelTypes.IMEPView CurrentView)
		{
			return null;
		}

		DataModelTypes.IMEPView DataModelTypes.IMEPModelManager.CreateView(System.ComponentModel.Component AOwner, DataModelTypes.IMEPModel Model, object Options, DataModelTypes.IMEPView CurrentView)
		{
			return this.CreateView(AOwner, Model, Options, CurrentView);
		}

		internal DataModelTypes.IMEPView CreateWpfView(DataModelTypes.IMEPModel Model, object Options)
		{
			return null;
		}

		DataModelTypes.IMEPView DataModelTypes.IMEPModelManager.CreateWpfView(DataModelTypes.IMEPModel Model, object Options)
		{
			return this.CreateWpfView(Model, Options);
		}

		[return: TAliasTypeAttribute(typeof(Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3))]
		internal Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 GetModalFormClass(DataModelTypes.IMEPModel Model, object Options)
		{
			return null;
		}

		Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 DataModelTypes.IMEPModelManager.GetModalFormClass(DataModelTypes.IMEPModel Model, object Options)
		{
			return this.GetModalFormClass(Model, Options);
		}

		internal object GetStorageUnit()
		{
			return FMEPStorageUnit;
		}

		object DataModelTypes.IMEPModelManager.GetStorageUnit()
		{
			return this.GetStorageUnit();
		}

		/// <summary>
		/// The hard cast accepts null, but any non-null object that is not a TMEPStorageUnit throws
		/// InvalidCastException.
		/// </summary>
		internal void SetStorageUnit([In] object Value)
		{
			FMEPStorageUnit = (PelviZo.TMEPStorageUnit)Value;
		}

		void DataModelTypes.IMEPModelManager.SetStorageUnit(object Value)
		{
			this.SetStorageUnit(Value);
		}

		/// <summary>
		/// The initializator receives this manager and does the setup itself; nothing else here
		/// depends on the order of that call.
		/// </summary>
		internal void Init(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
		{
			ModelManagerInitializator.InitModelManager(this);
		}

		void DataModelTypes.IMEPModelManager.Init(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
		{
			this.Init(ModelManagerInitializator);
		}

		internal DataModelTypes.TModelManagerState GetState()
		{
			return FState;
		}

		DataModelTypes.TModelManagerState DataModelTypes.IMEPModelManager.GetState()
		{
			return this.GetState();
		}

		internal void SetState(DataModelTypes.TModelManagerState Value)
		{
			FState = Value;
		}

		void DataModelTypes.IMEPModelManager.SetState(DataModelTypes.TModelManagerState Value)
		{
			this.SetState(Value);
		}

		internal bool HasDelphiView(DataModelTypes.IMEPModel Model)
		{
			return true;
		}

		bool DataModelTypes.IMEPModelManager.HasDelphiView(DataModelTypes.IMEPModel Model)
		{
			return this.HasDelphiView(Model);
		}

		/// <summary>
		/// Running the unit's class constructor first makes sure unit-level statics such as
		/// SpecialExtensionHandlerList exist before any manager is used.
		/// </summary>
		static TExternalDocumentManager()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
		}

		public TExternalDocumentManager([DefaultParameterValue(false)] bool isTemporary)
		{
			FIsTemporary = isTemporary;
			DocumentList = new TExternalDocumentList();
			// The TApplicationEvents object has no owner, so Dispose must free it; until then it
			// routes idle events to OnIdle.
			FApplicationEvents = new Borland.Vcl.TApplicationEvents(null);
			FApplicationEvents.OnIdle = new Borland.Vcl.TIdleEvent(OnIdle);
			TempFilePath = CyveviaSystemUtils.TFileUtils.GetTempPath();
			fExternalDocumentEventObserver = new TExternalDocumentManager.TExternalDocumentEventObserver();
		}

		/// <summary>
		/// The Disposed_ guard makes a second call a no-op. The application events are freed first,
		/// so OnIdle cannot run against a freed document list.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_)
			{
				FApplicationEvents.Free();
				DocumentList.Free();
				// FreeAndNil takes a ref object, so the field is passed through a local and read
				// back, which leaves the field null afterwards.
				object observer = fExternalDocumentEventObserver;
				Borland.Vcl.Units.SysUtils.FreeAndNil(ref observer);
				fExternalDocumentEventObserver = observer as TExternalDocumentManager.TExternalDocumentEventObserver;
				Disposed_ = true;
			}
		}

		public void AddExternalDocumentObserverEvent([In] TExternalDocumentObserverEvent aMethod)
		{
			fExternalDocumentEventObserver.Add(aMethod);
		}

		public void RemoveExternalDocumentObserverEvent([In] TExternalDocumentObserverEvent aMethod)
		{
			fExternalDocumentEventObserver.Remove(aMethod);
		}

		/// <summary>
		/// Forwards with null metadata.
		/// </summary>
		public TExternalDocument AddEmbedded([In] string EmbeddedFilename, [In] string GroupName, [DefaultParameterValue(false)] bool SetFileDateToNow, [DefaultParameterValue("")] [In] string Description)
		{
			return AddEmbedded(EmbeddedFilename, GroupName, null, SetFileDateToNow, Description);
		}

		public TExternalDocument AddEmbedded([In] string EmbeddedFilename, [In] string GroupName, Borland.Vcl.IXMLDocument MetaData, [DefaultParameterValue(false)] bool SetFileDateToNow, [DefaultParameterValue("")] [In] string Description)
		{
			// Only the file-name part is validated; if it fails, nothing is added and the flag is
			// left alone, so callers must handle a null result.
			if (!CyveviaSystemUtils.TFileUtils.IsValidFileName(Borland.Vcl.Units.SysUtils.ExtractFileName(EmbeddedFilename), ""))
			{
				return null;
			}
			TExternalDocument document = new TExternalDocument(EmbeddedFilename, this, MetaData, SetFileDateToNow, default(TExternalDocument.TCreateEmbeddedKind));
			document.Description = Description;
			document.GroupName = GroupName;
			DocumentList.Add(document);
			SetAnythingChanged();
			return document;
		}

		public TExternalDocument AddLinked([In] string PathToFile, [In] string GroupName, Borland.Vcl.IXMLDocument MetaData, [In] string Description)
		{
			// A linked document is accepted only if the file exists at the moment of the call;
			// otherwise null is returned.
			if (!Borland.Vcl.Units.SysUtils.FileExists(PathToFile))
			{
				return null;
			}
			TExternalDocument document = new TExternalDocument(PathToFile, this, MetaData, default(TExternalDocument.TCreateLinkedKind));
			document.Description = Description;
			document.GroupName = GroupName;
			DocumentList.Add(document);
			SetAnythingChanged();
			return document;
		}

		public TExternalDocument AddUrl([In] string Url, [In] string GroupName, [In] string Description)
		{
			// Null or empty URLs are rejected; any other text is stored without further checks.
			if (string.IsNullOrEmpty(Url))
			{
				return null;
			}
			TExternalDocument document = new TExternalDocument(Url, this, default(TExternalDocument.TCreateUrlKind));
			document.Description = Description;
			document.GroupName = GroupName;
			DocumentList.Add(document);
			SetAnythingChanged();
			return document;
		}

		public int AddDocument(TExternalDocument Document)
		{
			return Add(Document);
		}

		/// <summary>
		/// Observers are told before the removal (code 1 plus the document), so during the callback
		/// the document is still in the list. Pass Notify false to remove silently.
		/// </summary>
		public void Delete(TExternalDocument Document, [DefaultParameterValue(true)] bool Notify)
		{
			if (Notify)
			{
				object[] args = new object[2];
				args[0] = (sbyte)1;
				args[1] = Document;
				fExternalDocumentEventObserver.DoEvent(args);
			}
			DocumentList.Remove(Document);
			SetAnythingChanged();
		}

		/// <summary>
		/// Unlike Delete, this takes the document out without notifying observers or setting the
		/// dirty flag, and it clears the back-reference so the caller now holds a detached
		/// document; a document not in the list yields null.
		/// </summary>
		public TExternalDocument Extract(TExternalDocument Document)
		{
			TExternalDocument extracted = DocumentList.Extract(Document) as TExternalDocument;
			if (extracted != null)
			{
				extracted.FExternalDocumentManager = null;
			}
			return extracted;
		}

		/// <summary>
		/// Compares only the file-name part of OriginalFilename, case-insensitively, so AFileName
		/// should be a bare name; a full path will never match. The first match in list order wins.
		/// </summary>
		public TExternalDocument Find([In] string AFileName)
		{
			for (int i = 0; i < Count; i++)
			{
				if (Borland.Vcl.Units.SysUtils.SameText(Borland.Vcl.Units.SysUtils.ExtractFileName(this[i].OriginalFilename), AFileName, Borland.Vcl.TLocaleOptions.loUserLocale))
				{
					return this[i];
				}
			}
			return null;
		}

		/// <summary>
		/// Copies the document's temp file into RestorePath, hands that copy to
		/// MoveToRecycleBinOrDelete, and then deletes the document with notification.
		/// </summary>
		public void MoveToRecycleBin(TExternalDocument Document, [In] string RestorePath, [DefaultParameterValue("")] [In] string NewFilename)
		{
			bool directoryCreated = false;
			string targetPath = Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(RestorePath);
			// OriginalFilename is renamed only when IsValidFileName accepts NewFilename against
			// the target folder.
			if (CyveviaSystemUtils.TFileUtils.IsValidFileName(NewFilename, targetPath))
			{
				Document.OriginalFilename = NewFilename;
			}
			string fileName = Borland.Vcl.Units.SysUtils.ExtractFileName(Document.TempFile);
			// If the name is already taken, numbered subfolders are tried from 1 upward. Example:
			// with R\a.doc and R\1\a.doc present, the copy goes to R\2\a.doc.
			if (Borland.Vcl.Units.SysUtils.FileExists(string.Concat(targetPath, fileName)))
			{
				int number = 0;
				string subDirectory;
				do
				{
					number++;
					subDirectory = Borland.Vcl.Units.SysUtils.IntToStr(number);
				}
				while (Borland.Vcl.Units.SysUtils.FileExists(string.Concat(targetPath, subDirectory, Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Borland.Vcl.Units.SysUtils.PathDelim), fileName)));
				targetPath = string.Concat(targetPath, subDirectory, Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Borland.Vcl.Units.SysUtils.PathDelim));
				if (!Borland.Vcl.Units.SysUtils.DirectoryExists(targetPath))
				{
					Borland.Vcl.Units.SysUtils.ForceDirectories(targetPath);
					// Only a folder created here is recorded, so the cleanup below never removes a
					// numbered folder that already existed.
					directoryCreated = true;
				}
			}
			else if (!Borland.Vcl.Units.SysUtils.DirectoryExists(targetPath))
			{
				Borland.Vcl.Units.SysUtils.ForceDirectories(targetPath);
			}
			// A false fail-if-exists argument lets the copy overwrite a file at the destination.
			Borland.Vcl.Units.Windows.CopyFile(Document.TempFile, string.Concat(targetPath, fileName), (Borland.Delphi.LongBool)0);
			CyveviaSystemUtils.TFileUtils.MoveToRecycleBinOrDelete(true, string.Concat(targetPath, fileName));
			if (directoryCreated)
			{
				CyveviaSystemUtils.TFileUtils.MoveToRecycleBinOrDelete(false, targetPath);
			}
			Delete(Document, true);
		}

		/// <summary>
		/// URLs go to the browser. For files, a registered special-extension handler takes
		/// priority, and otherwise the shell opens the file. Other document types are ignored.
		/// </summary>
		public void Open(TExternalDocument Document, [DefaultParameterValue(false)] bool ReadOnly)
		{
			TExternalDocumentType documentType = Document.DocumentType;
			if (documentType == TExternalDocumentType.edtUrl)
			{
				ExecuteExternalUnit.TExecuteExternal.StartHtmlBrowser(Document.Url);
				return;
			}
			if (documentType != TExternalDocumentType.edtEmbedded && documentType != TExternalDocumentType.edtLinkToFile)
			{
				return;
			}
			// Each handler returns one string that may list several extensions between bars.
			// Example: Extension X becomes "|X|", which matches a handler string containing "|X|"
			// in any case. The first match in registration order wins.
			string extensionKey = string.Concat("|", Document.Extension, "|");
			for (int i = 0; i < ExternalDocumentUnit.Units.ExternalDocumentUnit.SpecialExtensionHandlerList.Count; i++)
			{
				ExternalDocumentInterfaceUnit.ISpecialExtensionHandler handler = ExternalDocumentUnit.Units.ExternalDocumentUnit.SpecialExtensionHandlerList.get_Items(i) as ExternalDocumentInterfaceUnit.ISpecialExtensionHandler;
				if (Borland.Vcl.Units.StrUtils.AnsiContainsText(handler.GetExtension(), extensionKey))
				{
					handler.Open(Document);
					return;
				}
			}
			if (Document.DocumentType == TExternalDocumentType.edtEmbedded)
			{
				if (ReadOnly)
				{
					// Sets the Win32 file attribute to read-only (1) or normal (128) so the
					// external application sees the requested mode for the temp copy.
					Borland.Vcl.Units.Windows.SetFileAttributes(Document.TempFile, 1u);
				}
				else
				{
					Borland.Vcl.Units.Windows.SetFileAttributes(Document.TempFile, 128u);
				}
			}
			// The class reference obtained here, cast to f, is used only as the Self argument of
			// the static OpenFile.
			TExternalDocumentManager.f metaClass = Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TExternalDocumentManager.f;
			if (Document.DocumentType == TExternalDocumentType.edtEmbedded)
			{
				// Embedded documents open from their temp copy with TempFilePath as the working
				// folder. Links open only when IsLinkValid holds and are split into file name and
				// folder.
				OpenFile(metaClass, Document.TempFile, TempFilePath);
			}
			else if (Document.IsLinkValid())
			{
				OpenFile(metaClass, Borland.Vcl.Units.SysUtils.ExtractFileName(Document.FilePath), Borland.Vcl.Units.SysUtils.ExtractFilePath(Document.FilePath));
			}
		}

		public bool CanOpen(TExternalDocument Document)
		{
			return true;
		}

		/// <summary>
		/// Any open document blocks the deletion, not only embedded ones. Only the first open
		/// document found is reported, with message id 2802, before false is returned.
		/// </summary>
		public bool CanDeleteAll()
		{
			for (int i = 0; i < Count; i++)
			{
				if (this[i].IsOpen())
				{
					string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit), "ExternalDocumentResourceStringsUnit:rsCouldNotCloseEmbeddedFileIsOpen");
					object[] args = new object[1];
					args[0] = Borland.Vcl.Units.SysUtils.ExtractFileName(this[i].TempFile);
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 2802, Borland.Vcl.Units.SysUtils.Format(message, args), "", "");
					return false;
				}
			}
			return true;
		}

		/// <summary>
		/// Fires the handler on every call, even when the flag was already set.
		/// </summary>
		public void SetAnythingChanged()
		{
			FAnythingChanged = true;
			if (FOnAnythingChanged != null)
			{
				FOnAnythingChanged.Invoke(FAnythingChanged);
			}
		}

		/// <summary>
		/// A change reported by any document is latched into FAnythingChanged, so it stays set
		/// after the document's own state changes. The latch does not fire OnAnythingChanged.
		/// </summary>
		public bool HasAnythingChanged()
		{
			bool changed = FAnythingChanged;
			if (!changed)
			{
				for (int i = 0; i < Count; i++)
				{
					if (this[i].HasAnythingChanged())
					{
						FAnythingChanged = true;
						changed = true;
						break;
					}
				}
			}
			return changed;
		}

		/// <summary>
		/// Clears each document's flag before the manager's own. Otherwise HasAnythingChanged would
		/// latch the flag again from a document that still reports a change.
		/// </summary>
		public void ClearAnythingChanged()
		{
			for (int i = 0; i < Count; i++)
			{
				this[i].ClearAnythingChanged();
			}
			FAnythingChanged = false;
			if (FOnAnythingChanged != null)
			{
				FOnAnythingChanged.Invoke(FAnythingChanged);
			}
		}

		/// <summary>
		/// The result is discarded. The call exists for its side effect of latching the flag.
		/// </summary>
		public void CheckForFileChanges()
		{
			HasAnythingChanged();
		}

		/// <summary>
		/// OpenFilename is reset first, so it is empty whenever false is returned. Only the first
		/// open embedded document is reported.
		/// </summary>
		public bool AnyEmbeddedFilesOpen(ref string OpenFilename)
		{
			OpenFilename = "";
			for (int i = 0; i < Count; i++)
			{
				if (this[i].IsEmbedded && this[i].IsOpen())
				{
					OpenFilename = this[i].OriginalFilename;
					return true;
				}
			}
			return false;
		}

		/// <summary>
		/// Only linked documents are embedded, into FTempFilePath, and observers get code 2. Other
		/// types are ignored, and the dirty flag is not touched here.
		/// </summary>
		public void EmbeddLinkedDocument(TExternalDocument Document)
		{
			if (Document.DocumentType == TExternalDocumentType.edtLinkToFile)
			{
				Document.Embedd(FTempFilePath);
				object[] args = new object[2];
				args[0] = (sbyte)2;
				args[1] = Document;
				fExternalDocumentEventObserver.DoEvent(args);
			}
		}

		/// <summary>
		/// Acts only on embedded documents that are not open. Unless FailIfExists is set, an
		/// existing target file is deleted first; observers then get code 2 with the document.
		/// </summary>
		public void ExtractEmbeddedDocument(TExternalDocument Document, [In] string NewFileName, [DefaultParameterValue(false)] bool FailIfExists)
		{
			if (Document.DocumentType == TExternalDocumentType.edtEmbedded && !Document.IsOpen())
			{
				if (!FailIfExists && Borland.Vcl.Units.SysUtils.FileExists(NewFileName))
				{
					Borland.Vcl.Units.SysUtils.DeleteFile(NewFileName);
				}
				Document.Extract(NewFileName);
				object[] args = new object[2];
				args[0] = (sbyte)2;
				args[1] = Document;
				fExternalDocumentEventObserver.DoEvent(args);
			}
		}

		/// <summary>
		/// Returns false for non-embedded or open documents and when CopyFile fails. FailIfExists
		/// maps to a nonzero LongBool, which makes CopyFile refuse to overwrite.
		/// </summary>
		public bool ExportEmbeddedDocument(TExternalDocument Document, [In] string FileName, [DefaultParameterValue(false)] bool FailIfExists)
		{
			bool exported = false;
			if (Document.DocumentType == TExternalDocumentType.edtEmbedded && !Document.IsOpen())
			{
				exported = (int)Borland.Vcl.Units.Windows.CopyFile(Document.TempFile, FileName, (Borland.Delphi.LongBool)(FailIfExists ? -1 : 0)) != 0;
			}
			return exported;
		}

		/// <summary>
		/// The snapshot holds the temp path and one item per document, in list order, which
		/// LoadSnapshot relies on to rebuild the list.
		/// </summary>
		public ExternalDocumentSnapshotXml.IXMLED_SnapshotType CreateSnapshot()
		{
			ExternalDocumentSnapshotXml.IXMLED_SnapshotType snapshot = ExternalDocumentSnapshotXml.Units.ExternalDocumentSnapshotXml.NewED_Snapshot();
			snapshot.TempPath = FTempFilePath;
			for (int i = 0; i < DocumentList.Count; i++)
			{
				DocumentList[i].CreateSnapshot(snapshot.Childlist.Add());
			}
			return snapshot;
		}

		public void LoadSnapshot(ExternalDocumentSnapshotXml.IXMLED_SnapshotType Snapshot)
		{
			// The paths are compared in short form, so two spellings of the same folder match.
			// Only then are the current documents flagged before Clear releases them, because the
			// snapshot items refer to temp files in that same folder.
			if (Borland.Vcl.Units.SysUtils.SameText(Borland.Vcl.Units.SysUtils.ExtractShortPathName(FTempFilePath), Borland.Vcl.Units.SysUtils.ExtractShortPathName(Snapshot.TempPath), Borland.Vcl.TLocaleOptions.loUserLocale))
			{
				for (int i = 0; i < DocumentList.Count; i++)
				{
					DocumentList[i].FDontDeleteTempfile = true;
				}
			}
			DocumentList.Clear();
			int itemCount = Snapshot.Childlist.GetCount();
			for (int i = 0; i < itemCount; i++)
			{
				ExternalDocumentSnapshotXml.IXMLItemType item = Snapshot.Childlist[i];
				// Each document is rebuilt from its snapshot item and its recorded temp file.
				// Observers are not notified, and the dirty flag is not set.
				DocumentList.Add(new TExternalDocument(item._tempfile, this, item));
			}
			// A temporary manager flags every restored document as well, so the temp files keep
			// the same status as in the manager that made the snapshot.
			if (FIsTemporary)
			{
				for (int i = 0; i < DocumentList.Count; i++)
				{
					DocumentList[i].FDontDeleteTempfile = true;
				}
			}
		}

		/// <summary>
		/// Self is not read. Returns a path inside the first ~TempDirN folder, counting N from 1,
		/// that does not yet exist; the folder is not created. Example: with ~TempDir1 present, the
		/// result is Directory\~TempDir2\Filename.
		/// </summary>
		[TMethodAttribute(4u)]
		public static string GetTempFile(TExternalDocumentManager.f Self, [In] string Directory, [In] string Filename)
		{
			int number = 0;
			string directoryName;
			do
			{
				number++;
				directoryName = string.Concat("~TempDir", Borland.Vcl.Units.SysUtils.IntToStr(number));
			}
			while (Borland.Vcl.Units.SysUtils.DirectoryExists(string.Concat(Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Directory), directoryName)));
			return string.Concat(Borland.Vcl.Units.SysUtils.IncludeTrailingPathDelimiter(Directory), directoryName, Borland.Delphi.Units.System.__n52585a4b315c98648166f32b(Borland.Vcl.Units.SysUtils.PathDelim), Filename);
		}

		/// <summary>
		/// A handler is skipped only when its whole extension string equals one already registered,
		/// ignoring case. Handlers with overlapping lists are both kept, and Open uses the earlier
		/// one.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void AddSpecialExtensionHandler(TExternalDocumentManager.f Self, ExternalDocumentInterfaceUnit.ISpecialExtensionHandler Handler)
		{
			for (int i = 0; i < ExternalDocumentUnit.Units.ExternalDocumentUnit.SpecialExtensionHandlerList.Count; i++)
			{
				if (Borland.Vcl.Units.SysUtils.SameText((ExternalDocumentUnit.Units.ExternalDocumentUnit.SpecialExtensionHandlerList.get_Items(i) as ExternalDocumentInterfaceUnit.ISpecialExtensionHandler).GetExtension(), Handler.GetExtension(), Borland.Vcl.TLocaleOptions.loUserLocale))
				{
					return;
				}
			}
			ExternalDocumentUnit.Units.ExternalDocumentUnit.SpecialExtensionHandlerList.Add(Handler);
		}

		/// <summary>
		/// ShellExecute runs the "open" verb with show command 1. A return of 32 or less means
		/// failure: 31 (no associated application) gives message 2800, and any other code is
		/// reported as 2801 with the path and the number.
		/// </summary>
		[TMethodAttribute(4u)]
		public static void OpenFile(TExternalDocumentManager.f Self, [In] string FilePath, [In] string Directory)
		{
			int result = (int)(long)Borland.Vcl.Units.ShellAPI.ShellExecute(System.IntPtr.Zero, "open", FilePath, System.IntPtr.Zero, Directory, 1);
			if (result <= 32)
			{
				if (result == 31)
				{
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 2800, Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit), "ExternalDocumentResourceStringsUnit:rsNotAnAssociatedFile"), "", "");
				}
				else
				{
					string message = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(ExternalDocumentResourceStringsUnit.Units.ExternalDocumentResourceStringsUnit), "ExternalDocumentResourceStringsUnit:rsUnknownErrorWhenOpeningFile");
					object[] args = new object[2];
					args[0] = FilePath;
					args[1] = Borland.Vcl.Units.SysUtils.IntToStr(result);
					CYVEVIAMessagesUnit.TMEPMessages.ErrMsg(CYVEVIAMessagesUnit.TErrMsgKind.emkError, 2801, Borland.Vcl.Units.SysUtils.Format(message, args), "", "");
				}
			}
		}

		/// <summary>
		/// The low flag bit asks SHGetFileInfo for the small icon instead of the large one. The
		/// file at FilePath is queried directly, so it has to exist.
		/// </summary>
		[TMethodAttribute(4u)]
		[return: Borland.Vcl.THandle]
		public static unsafe IntPtr GetIconHandle(TExternalDocumentManager.f Self, [In] string FilePath, bool Small)
		{
			uint flags = 16640u;
			if (Small)
			{
				flags |= 1u;
			}
			Borland.Vcl._SHFILEINFO fileInfo;
			Borland.Vcl.Units.ShellAPI.SHGetFileInfo(FilePath, 0u, out fileInfo, (uint)sizeof(Borland.Vcl._SHFILEINFO), flags);
			return fileInfo.hIcon;
		}

		[TMethodAttribute(4u)]
		[return: Borland.Vcl.THandle]
		public static unsafe IntPtr GetAssociatedIcon(TExternalDocumentManager.f Self, [In] string AExtension, bool ASmall)
		{
			// 272 and 273 differ only in the small-icon bit. Both include SHGFI_USEFILEATTRIBUTES,
			// so with attribute 128 only the extension is looked up and no real file is needed.
			uint flags;
			if (ASmall)
			{
				flags = 273u;
			}
			else
			{
				flags = 272u;
			}
			Borland.Vcl._SHFILEINFO fileInfo;
			Borland.Vcl.Units.ShellAPI.SHGetFileInfo(AExtension, 128u, out fileInfo, (uint)sizeof(Borland.Vcl._SHFILEINFO), flags);
			return fileInfo.hIcon;
		}
		#endregion
		
		#region Properties
		/// <summary>
		/// The index is passed straight to the list, so an out-of-range index fails there and is
		/// not checked here.
		/// </summary>
		[IndexerName("Documents")]
		[Browsable(false)]
		public TExternalDocument this[int Index]
		{
			get
			{
				return GetDocument(Index);
			}
		}

		[Browsable(false)]
		public int Count
		{
			get
			{
				return GetCount();
			}
		}

		[Browsable(false)]
		public bool CheckForFileChangesInIdle
		{
			get
			{
				return FCheckForFileChangesInIdle;
			}
			set
			{
				FCheckForFileChangesInIdle = value;
			}
		}

		[Browsable(false)]
		public string TempFilePath
		{
			get
			{
				return FTempFilePath;
			}
			set
			{
				FTempFilePath = value;
			}
		}

		[Browsable(false)]
		public DataModelTypes.TModelManagerState State
		{
			get
			{
				return GetState();
			}
			set
			{
				SetState(value);
			}
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public TOnAnythingChanged get_OnAnythingChanged()
		{
			return FOnAnythingChanged;
		}

		[MethodImpl(MethodImplOptions.Synchronized)]
		public void set_OnAnythingChanged(TOnAnythingChanged Value)
		{
			FOnAnythingChanged = Value;
		}

		/// <summary>
		/// Holds at most one handler: adding replaces any earlier handler, and removing clears it
		/// only if the same delegate is passed. Both run under a lock on this instance.
		/// </summary>
		[Browsable(false)]
		public event TOnAnythingChanged OnAnythingChanged
		{
			[MethodImpl(MethodImplOptions.Synchronized)]
			add
			{
				set_OnAnythingChanged(value);
			}
			[MethodImpl(MethodImplOptions.Synchronized)]
			remove
			{
				if (FOnAnythingChanged == value)
				{
					set_OnAnythingChanged(null);
				}
			}
		}
		#endregion

		#region Delphi metadata
		/// <summary>
		/// These members forward the Delphi TObject services to TObjectHelper, passing the instance
		/// or the class reference.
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
		public static string ClassName(TExternalDocumentManager.f Self)
		{
			return TObjectHelper.ClassName(Self);
		}

		[TMethodAttribute(4u)]
		public static bool ClassNameIs(TExternalDocumentManager.f Self, [In] string Name)
		{
			return TObjectHelper.ClassNameIs(Self, Name);
		}

		[TMethodAttribute(4u)]
		[return: TAliasTypeAttribute(typeof(__na21253d601aa31a4612b438b))]
		public static __na21253d601aa31a4612b438b ClassParent(TExternalDocumentManager.f Self)
		{
			return TObjectHelper.ClassParent(Self);
		}

		[TMethodAttribute(4u)]
		public static System.Type ClassInfo(TExternalDocumentManager.f Self)
		{
			return TObjectHelper.ClassInfo(Self);
		}

		[TMethodAttribute(4u)]
		public static bool InheritsFrom(TExternalDocumentManager.f Self, __na21253d601aa31a4612b438b AClass)
		{
			return TObjectHelper.InheritsFrom(Self, AClass);
		}

		[TMethodAttribute(4u)]
		public static System.Reflection.MemberInfo MethodAddress(TExternalDocumentManager.f Self, [In] string AName)
		{
			return TObjectHelper.MethodAddress(Self, AName);
		}
	
		[TMethodAttribute(4u)]
		public static string MethodName(TExternalDocumentManager.f Self, System.Reflection.MemberInfo ACode)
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
		#endregion

		#region Metaclass
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class f : __na21253d601aa31a4612b438b
		{
			public f()
			{
				// Records TExternalDocumentManager's type handle; the virtual method below builds
				// a manager with the given isTemporary flag.
				FInstanceTypeHandle = typeof(TExternalDocumentManager).TypeHandle;
			}

			/// <summary>
			/// Stores a single instance in au and runs the manager's class constructor.
			/// </summary>
			static f()
			{
				au = new TExternalDocumentManager.f();
				RuntimeHelpers.RunClassConstructor(typeof(TExternalDocumentManager).TypeHandle);
			}

			public virtual object __n44d8890f883820620ec58307([DefaultParameterValue(false)] bool isTemporary)
			{
				return new TExternalDocumentManager(isTemporary);
			}
		}
		#endregion

		internal partial class TExternalDocumentEventObserver : EventObserverUnit.TEventObserver
		{
			public void Add([In] TExternalDocumentObserverEvent aMethod)
			{
				base.Add_((TMethod)aMethod);
			}

			public void Remove([In] TExternalDocumentObserverEvent aMethod)
			{
				base.Remove_((TMethod)aMethod);
			}

			static TExternalDocumentEventObserver()
			{
				RuntimeHelpers.RunClassConstructor(typeof(ExternalDocumentUnit.Units.ExternalDocumentUnit).TypeHandle);
			}

			public TExternalDocumentEventObserver()
			{
			}

			#region Metaclass
			[CLSCompliant(false)]
			[ComVisible(false)]
			public partial class w : EventObserverUnit.TEventObserver.__ne307fea0f5e7794e7f44a1e0
			{
				/// <summary>
				/// Records the observer's type handle and sets FClassParent to the value taken from
				/// the base class's nested type.
				/// </summary>
				public w()
				{
					FInstanceTypeHandle = typeof(TExternalDocumentManager.TExternalDocumentEventObserver).TypeHandle;
					FClassParent = EventObserverUnit.TEventObserver.__ne307fea0f5e7794e7f44a1e0.__nb235c1e93c71e7796b98d39c;
				}

				static w()
				{
					bl = new TExternalDocumentManager.TExternalDocumentEventObserver.w();
					RuntimeHelpers.RunClassConstructor(typeof(TExternalDocumentManager.TExternalDocumentEventObserver).TypeHandle);
				}

				public virtual object __n44d8890f883820620ec58307()
				{
					return new TExternalDocumentManager.TExternalDocumentEventObserver();
				}
			}
			#endregion
		}
	}
}
