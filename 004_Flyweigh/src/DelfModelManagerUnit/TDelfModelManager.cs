/*
 * Manages the Delf models of one package root inside a storage unit. The constructor creates the
 * root through TDelfPackage.CreateRoot, registers UpdateFieldNoteField as the field-note callback
 * and joins the TDelfInterface notify-app observer list. FreeInterface leaves that list again, and
 * Destroy deletes the root. Models are keyed by form id and instance and are made on demand by
 * InsertModel, while per-form change flags live in a sorted string list that Write clears after
 * saving. Field notes are read page by page from the package store into TFieldNoteListList
 * objects, and static helpers find or remove the manager held by each storage unit.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace DelfModelManagerUnit
{
  [TUnitName("DelfModelManagerUnit")]
  public partial class TDelfModelManager : TorvaVio.TMEPModelManager, FieldNotesProviderUnit.IFieldNotesProvider, StorageTypes.IStorageWriter, DelfInterfaceUnit.INotifyApp
  {
    
    /// <summary>
    /// Settings object created in the constructor and freed in Destroy; Init, Write and
    /// AppendFieldNoteLists read it.
    /// </summary>
    QuaroDor.TDelfModelManagerSettings FSettings;
    /// <summary>
    /// Package id passed together with RootId to every package-store call; it is set in the
    /// constructor before the root is created.
    /// </summary>
    string FPackageId;
    int FRootId;
    /// <summary>
    /// Set only after CreateRoot succeeds, so Destroy deletes a root only if this manager created
    /// it.
    /// </summary>
    bool FRootCreated;
    /// <summary>
    /// Sorted list of "FormId(Instance)" keys for forms with unsaved changes; because it is sorted,
    /// Find can locate a key and return its index.
    /// </summary>
    TStringList FAnythingChangedList;
    
    internal DelfModelUnit.TDelfModel GetModels(int Index)
    {
      // Casts the base collection's item, so an entry that is not a TDelfModel raises an invalid
      // cast here.
      return ((DelfModelUnit.TDelfModel)(base[Index]));
    } // GetModels
    
    internal System.String GetAnythingChangedString( [In] string FormId, int Instance)
    {
      // Builds the change-list key: FormId "A1" with Instance 3 gives "A1(3)".
      return SysUtils.Format("%s(%d)", new object[]{FormId,Instance});
    } // GetAnythingChangedString
    
    /// <summary>
    /// Removes the TDelfModelManager from every storage unit that holds one; the null check skips
    /// units that hold none.
    /// </summary>
    internal static void DeleteAllInstances()
    {
      int I = 0;
      TalnoVan.TMEPStorageUnitManager ModelStorageManager = TalnoVan.TMEPStorageUnitManager.GetInstance();
      for (I = 0; I < ModelStorageManager.StorageUnitsCount; I++)
      {
        if (ModelStorageManager[I].FindModelManager(Borland.Delphi.Units.System._GetMetaFromHandle(typeof(TDelfModelManager).TypeHandle)) != null)
        {
          ModelStorageManager[I].DeleteModelManager(Borland.Delphi.Units.System._GetMetaFromHandle(typeof(TDelfModelManager).TypeHandle));
        }
      }
    } // DeleteAllInstances
    
    /// <summary>
    /// Field-note repaint callback; it ignores this instance and finds the manager by Root, so a
    /// note for another root repaints that root's model, and nothing happens if no manager or model
    /// matches.
    /// </summary>
    internal void UpdateFieldNoteField(System.Object sender, int Root, [In] string FormId, int Instance, int PageIndex, System.UInt32 FieldNo)
    {
      DelfModelManagerUnit.TDelfModelManager ModelManager = default;
      DelfModelUnit.TDelfModel Model = default;
      ModelManager = TDelfModelManager.FindModelManager(Root);
      if (ModelManager != null)
      {
        Model = ModelManager.FindModel(FormId, Instance);
        if (Model != null)
        {
          Model.RepaintField(PageIndex, ((int)(FieldNo)));
        }
      }
    } // UpdateFieldNoteField

    internal void Write(StorageTypes.IWriteManager aWriteManager, [In] StorageXmlIndexUnit.IXMLEntryType aParentEntry = null)
    {
      // The CRC flag is written as "True" when file validation applies to this storage unit and as
      // an empty string otherwise, so an earlier value never carries over.
      if (this.FSettings.DoGetUseFileValidation(base.StorageUnit))
      {
        aWriteManager.GetSettings()["SaveDelfRootCrc"] = "True";
      }
      else
      {
        aWriteManager.GetSettings()["SaveDelfRootCrc"] = "";
      }
      // In XML mode no binary root entry is added, but the change list is still cleared below.
      if (!this.FSettings.SaveAsXml)
      {
        aWriteManager.AddEntry(new DelfStorage.TDelfStorageWriteEntry(this.PackageId, this.RootId, this.Settings.Version), aParentEntry);
      }
      // After a save every form counts as unchanged, so GetAnythingChanged returns false until
      // SetAnythingChangeOnForm flags a form again.
      this.FAnythingChangedList.Clear();
    } // Write

    void StorageTypes.IStorageWriter.Write(StorageTypes.IWriteManager aWriteManager, StorageXmlIndexUnit.IXMLEntryType aParentEntry)
    {
      this.Write(aWriteManager, aParentEntry);
    } // IStorageWriter.Write

    internal void NotifyApp(DelfInterfaceUnit.TNotifyAppCommand Command, DelfTypesUnit.TBinMsgArgObj BinMsgArgObj)
    {
      DelfModelUnit.TDelfModel Model = default;
      // Reacts only to command value 7 for this manager's own root and package, with the package
      // compared ordinally; every other notification is ignored.
      if (Command == (DelfInterfaceUnit.TNotifyAppCommand)7 /* cmdUpdatedFormCache: 007's command map has no form-cache update */ && BinMsgArgObj.BinPath.Root == RootId && string.CompareOrdinal(BinMsgArgObj.BinPath.Package, PackageId) == 0)
      {
        // Looks up the model by the numeric form attribute in the bin path, not by form id; if no
        // model is open for that form, no event fires.
        Model = FindModel(BinMsgArgObj.BinPath.Form, BinMsgArgObj.BinPath.Instance);
        if (Model != null)
        {
          CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(CYVEVIAEventUnit.TMEPEvent.OnFormUpdated, Model);
        }
      }
    } // NotifyApp

    void DelfInterfaceUnit.INotifyApp.NotifyApp(DelfInterfaceUnit.TNotifyAppCommand Command, DelfTypesUnit.TBinMsgArgObj BinMsgArgObj)
    {
      this.NotifyApp(Command, BinMsgArgObj);
    } // INotifyApp.NotifyApp
    
    internal void AppendFieldNoteLists(FieldNoteListListUnit.TFieldNoteListList aList)
    {
      DelfInterfaceUnit.TFormInstanceObjectList FormInstanceList = default;
      int I = 0;
      RalveRio.TDelfFieldNoteList FieldNoteList = default;
      int J = 0;
      DelfTypesUnit.TStrToBinMsgArgObj DelfStrToBinMsgArgObj = default;
      // The form instance list is owned here and freed in the finally block, even if reading the
      // notes fails.
      FormInstanceList = DelfInterfaceUnit.TDelfInterface.GetInstance(0).GetAllForms(PackageId, RootId, true);
      try
      {
        for (I = 0; I < FormInstanceList.Count; I++)
        {
          // Probes pages sid1, sid2 and so on of the form's FieldNotes path and stops at the first
          // page number for which LongPathToBinExt returns false, so pages are numbered from 1 and
          // must be consecutive.
          for (J = 1; DelfTypesUnit.TStrToBinMsgArgObj.LongPathToBinExt(PackageId, RootId, FormInstanceList[I].FormId, FormInstanceList[I].DelfAddress.Instance, "sid" + SysUtils.IntToStr(J), "", "", -1, "", "FieldNotes", out DelfStrToBinMsgArgObj) ; ++J)
          {
            {
              // The argument object from the probe only marks success, so it is freed straight
              // away on each pass.
              object ArgObj = DelfStrToBinMsgArgObj;
              SysUtils.FreeAndNil(ref ArgObj);
              DelfStrToBinMsgArgObj = ArgObj as DelfTypesUnit.TStrToBinMsgArgObj;
            }
            FieldNoteList = new RalveRio.TDelfFieldNoteList();
            FieldNoteList.FillList(PackageId, RootId, FormInstanceList[I].FormId, FormInstanceList[I].DelfAddress.Instance, J);
            // In a non-empty list each note gets the geographic title the settings give for this
            // form, instance and page before the list goes to aList; empty lists are freed here
            // instead.
            if (FieldNoteList.Count > 0)
            {
              int K = 0;
              for (K = 0; K < FieldNoteList.Count; K++)
              {
                ((FieldNoteListUnit.TFieldNoteList)(FieldNoteList))[K].GeographicTitle = FSettings.DoGetFieldNoteGeographicTitle(FormInstanceList[I].FormId, FormInstanceList[I].DelfAddress.Instance, J);
              }
              aList.Add(FieldNoteList, true);
            }
            else
            {
              FieldNoteList.Free();
            }
          }
        }
      }
      finally
      {
        FormInstanceList.Free();
      } // try/finally
    } // AppendFieldNoteLists

    void FieldNotesProviderUnit.IFieldNotesProvider.AppendFieldNoteLists(FieldNoteListListUnit.TFieldNoteListList aList)
    {
      this.AppendFieldNoteLists(aList);
    } // IFieldNotesProvider.AppendFieldNoteLists

    protected internal override DataModelTypes.IMEPView CreateView(System.ComponentModel.Component AOwner, DataModelTypes.IMEPModel Model, object Options, DataModelTypes.IMEPView CurrentView)
    {
      DataModelTypes.IMEPView result = default;
      // Options must be a TDelfViewOptions or the cast throws. In WYSIWYG mode no view is created
      // and null is returned; otherwise an existing TDelfView is reused, and any other current
      // view is replaced by a new one owned by AOwner.
      if (!((DelfViewOptionsUnit.TDelfViewOptions)(Options)).Wysiwyg)
      {
        if (CurrentView != null && CurrentView.GetInstance() is DelfViewUnit.TDelfView)
        {
          result = CurrentView;
        }
        else
        {
          result = new DelfViewUnit.TDelfView(AOwner);
        }
      }
      return result;
    } // CreateView
    
    protected internal override void Init(DataModelTypes.IMEPModelManagerInitializator ModelManagerInitializator)
    {
      // Base initialisation runs first, and then the initializer receives this manager's settings
      // object.
      base.Init(ModelManagerInitializator);
      ModelManagerInitializator.InitModelManager(FSettings);
    } // Init

    protected internal override Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 GetModalFormClass(DataModelTypes.IMEPModel Model, object Options)
    {
      // Returns the TDelfViewModalForm class whatever the model or options are.
      return (Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3)Borland.Delphi.Units.System._GetMetaFromHandle(typeof(DelfViewModalFormUnit.TDelfViewModalForm).TypeHandle);
    } // GetModalFormClass
    
    protected internal override DataModelTypes.TFreeState FreeInterface()
    {
      DataModelTypes.TFreeState result = default;
      // Leaves the notify-app observer list joined in the constructor before the base class
      // releases the interface.
      DelfInterfaceUnit.TDelfInterface.GetInstance(0).NotifyAppObserverList.Delete(this);
      result = base.FreeInterface();
      return result;
    } // FreeInterface
    
    public TDelfModelManager(int aRootId)
    {
      this.FAnythingChangedList = new TStringList();
      this.FAnythingChangedList.Sorted = true;
      this.FSettings = new QuaroDor.TDelfModelManagerSettings();
      this.FPackageId = "";
      this.FRootId = aRootId;
      // CreateRoot takes FRootId by reference and may replace the requested id; if it fails, the
      // constructor throws and the callback and observer registrations below are never made.
      if (DelfPackageUnit.TDelfPackage.CreateRoot(this.PackageId, ref this.FRootId) )
      {
        this.FRootCreated = true;
      }
      else
      {
        throw new Exception(SysUtils.Format("TDelfModelManager.Init: Unable to create new root: %s", new object[]
        { this.PackageId}));
      }
      // The field-note callback is a single class-level slot, so the manager constructed last
      // holds it, and Destroy clears it.
      RalveRio.TDelfFieldNoteList.set_OnUpdateField(UpdateFieldNoteField);
      DelfInterfaceUnit.TDelfInterface.GetInstance(0).NotifyAppObserverList.Add(this);
    } // Create
    
    public override void Destroy()
    {
      // Guarded by Disposed_, so a second Destroy call does nothing.
      if (!Disposed_)
      {
        if (this.FRootCreated)
        {
          DelfPackageUnit.TDelfPackage.DeleteRoot(this.PackageId, this.RootId);
        }
        {
          // FreeAndNil acts on a local object, and the cast writes the resulting null back into
          // the field.
          object SettingsObj = this.FSettings;
          SysUtils.FreeAndNil(ref SettingsObj);
          this.FSettings = SettingsObj as QuaroDor.TDelfModelManagerSettings;
        }
        {
          object ChangedListObj = this.FAnythingChangedList;
          SysUtils.FreeAndNil(ref ChangedListObj);
          this.FAnythingChangedList = ChangedListObj as TStringList;
        }
        // Clears the class-level field-note callback set in the constructor.
        RalveRio.TDelfFieldNoteList.set_OnUpdateField(null);
        base.Destroy();
        Disposed_ = true;
      }
    } // Destroy
    
    public DelfModelUnit.TDelfModel InsertModel([In] string aFormId, int aInstance)
    {
      DelfModelUnit.TDelfModel result = default;
      // Find-or-create: a model already open for this form id and instance is returned instead of
      // a second one being added.
      result = this.FindModel(aFormId, aInstance);
      if (result == null)
      {
        result = new DelfModelUnit.TDelfModel(this, aFormId, aInstance);
        this.AddModel(result);
      }
      return result;
    } // InsertModel
    
    public DelfModelUnit.TDelfModel FindModel( [In] string aFormId, System.Int32 aInstance)
    {
      DelfModelUnit.TDelfModel result = default;
      int I = 0;
      for (I = 0; I < this.ModelsCount; I++)
      {
        result = this[I];
        // Form ids match without regard to case and instances match exactly; the linear scan
        // returns the first match, or null when nothing matches or the list is empty.
        if (SysUtils.AnsiSameText(result.FormId, aFormId) && (result.Instance == aInstance))
        {
          return result;
        }
      }
      result = null;
      return result;
    } // FindModel
    
    public DelfModelUnit.TDelfModel FindModel(System.Int32 aFormAttribute, System.Int32 aInstance)
    {
      DelfModelUnit.TDelfModel result = default;
      int I = 0;
      for (I = 0; I < this.ModelsCount; I++)
      {
        result = this[I];
        // Models without a form address are skipped; the others match on the address's numeric
        // form attribute and on the instance.
        if (result.FormAddress != null)
        {
          if ((result.FormAddress.BinPath.Form == aFormAttribute) && (result.Instance == aInstance))
          {
            return result;
          }
        }
      }
      result = null;
      return result;
    } // FindModel
    
    public void DeleteModel( [In] string aFormId, System.Int32 aInstance)
    {
      DelfModelUnit.TDelfModel Model = default;
      Model = this.FindModel(aFormId, aInstance);
      if (Model != null)
      {
        // Does nothing when no model matches.
        this.DeleteModel(Model);
      }
    } // DeleteModel
    
    public override bool GetAnythingChanged()
    {
      return this.FAnythingChangedList.Count > 0;
    } // GetAnythingChanged
    
    public bool GetAnythingChangeOnForm( [In] string FormId, int Instance)
    {
      bool result = default;
      System.Int32 Index = 0;
      // True when this form's key is in the change list.
      result = this.FAnythingChangedList.Find(this.GetAnythingChangedString(FormId, Instance), ref Index);
      return result;
    } // GetAnythingChangeOnForm
    
    public void SetAnythingChangeOnForm( [In] string FormId, int Instance, bool Value)
    {
      System.Int32 Index = 0;
      // The key is added only when Value is true and the key is absent, and removed only when
      // Value is false and the key is present, so the list never holds duplicates.
      if (this.FAnythingChangedList.Find(this.GetAnythingChangedString(FormId, Instance), ref Index))
      {
        if (Value == false)
        {
          this.FAnythingChangedList.Delete(Index);
        }
      }
      else if (Value == true)
      {
        this.FAnythingChangedList.Add(this.GetAnythingChangedString(FormId, Instance));
      }
    } // SetAnythingChangeOnForm
    
    public void DeleteForm( [In] string FormId, int Instance)
    {
      // Deletes the form from the package store only; any TDelfModel open for it stays in this
      // manager until DeleteModel removes it.
      DelfFormsUnit.TDelfForms.DeleteForm(this.FPackageId, this.FRootId, FormId, Instance);
    } // DeleteForm
    
    public static TDelfModelManager FindModelManager(int aRootId)
    {
      TDelfModelManager result = default;
      TalnoVan.TMEPStorageUnitManager SURoot = default;
      int I = 0;
      TDelfModelManager ModelManager = default;
      result = null;
      SURoot = TalnoVan.TMEPStorageUnitManager.GetInstance();
      // Asks each storage unit for its TDelfModelManager; a unit with none gives null, which the
      // null-conditional comparison treats as no match, and the first manager with the requested
      // root is returned.
      for (I = 0; I < SURoot.StorageUnitsCount; I++)
      {
        ModelManager = ((TDelfModelManager)(SURoot[I].FindModelManager(Borland.Delphi.Units.System._GetMetaFromHandle(typeof(TDelfModelManager).TypeHandle))));
        if (ModelManager?.RootId == aRootId)
        {
          result = ModelManager;
          break;
        }
      }
      return result;
    } // FindModelManager
    
    public FieldNoteListListUnit.TFieldNoteListList GetFieldNoteLists()
    {
      FieldNoteListListUnit.TFieldNoteListList result = default;
      // Builds a fresh list on every call by running AppendFieldNoteLists over all forms of this
      // root.
      result = new FieldNoteListListUnit.TFieldNoteListList();
      this.AppendFieldNoteLists(result);
      return result;
    } // GetFieldNoteLists
    
    public void SetFieldNote(string FormId, int Instance, int PageIndex, System.UInt32 FieldNo, string Title, string Comment)
    {
      RalveRio.TDelfFieldNoteList FieldNoteList = default;
      RalveRio.TDelfFieldNote FieldNote = default;
      DelfAddressUnit.IDelfAddress Address = default;
      FieldNoteList = new RalveRio.TDelfFieldNoteList();
      try
      {
        // Loads the existing notes of one page, then updates the note for FieldNo or creates it.
        FieldNoteList.FillList(this.PackageId, this.RootId, FormId, Instance, PageIndex);
        FieldNote = FieldNoteList.FindFieldNote(FieldNo);
        if (FieldNote == null)
        {
          try
          {
            // The new note's address points at the field's value on the page, so PageIndex 2 and
            // FieldNo 15 give "sid2" and "F15"; if building the address or note throws, the error
            // is swallowed.
            Address = DelfAddressUnit.TDelfAddressFactory.New(this.PackageId, this.RootId, FormId, Instance, "sid" + SysUtils.IntToStr(PageIndex), "", "", -1, "F" + SysUtils.IntToStr(FieldNo), "value", true);
            FieldNote = new RalveRio.TDelfFieldNote(FieldNo, Address);
            FieldNoteList.Add(FieldNote);
          }
          catch (Exception)
          {
          } // try/catch
        }
        // Title and comment are saved only when a note was found or created; the list is freed in
        // the finally block either way.
        if (FieldNote != null)
        {
          FieldNote.Title = Title;
          FieldNote.Comment = Comment;
          FieldNoteList.Save();
        }
      }
      finally
      {
        FieldNoteList.Free();
      } // try/finally
    } // SetFieldNote
    
    /// <summary>
    /// Default indexer, exposed as Models, that returns each item as a TDelfModel.
    /// </summary>
    [IndexerName("Models")]
    [Browsable(false)]
    public DelfModelUnit.TDelfModel this[int Index] => this.GetModels(Index);
    
    [Browsable(false)]
    public QuaroDor.TDelfModelManagerSettings Settings => this.FSettings;
    
    [Browsable(false)]
    public System.String PackageId => this.FPackageId;
    
    [Browsable(false)]
    public System.Int32 RootId => this.FRootId;
  } // TDelfModelManager
} // DelfModelManagerUnit
