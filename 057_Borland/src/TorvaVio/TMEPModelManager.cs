/*
 * Holds the models of one model type behind the IMEPModelManager interface, together with a
 * storage unit and a manager state. Each interface member is implemented explicitly and forwards
 * to an internal or virtual method, so subclasses change behaviour by overriding CreateWpfView,
 * GetModalFormClass, Init or FreeInterface. All deletions go through DeleteModel(int), which fires
 * meModelDeleted before removing the model. AddModel fires meModelAdded after adding it.
 * FreeInterface deletes every model and drops the list and the storage unit, after which the model
 * count reads zero.
 */
using Borland.Delphi;
using Borland.Vcl;
using System;
using System.Runtime.InteropServices;

namespace TorvaVio {
    /// <summary>
    /// Manages the models of a model type
    /// </summary>
    [TUnitNameAttribute("TorvaVio")]
    public abstract partial class TMEPModelManager : 
  DataModelTypes.IMEPModelManager, System.IDisposable {
  # region Declaration
        // Members 
        internal PelviZo.TMEPStorageUnit FMEPStorageUnit;
        /// <summary>
        /// Interface list of IMEPModel entries. FreeInterface sets it to null, and GetModelsCount
        /// treats null as an empty list.
        /// </summary>
        internal Borland.Vcl.IInterfaceList FModels;
        internal DataModelTypes.TModelManagerState FState;

        protected internal bool Disposed_;
    # endregion

  # region DataModelTypes.IMEPModelManager
        internal object GetInstance() {
            return this;
        }

        object DataModelTypes.IMEPModelManager.GetInstance() {
            return GetInstance();
        }

        internal object GetStorageUnit() {
            return FMEPStorageUnit;
        }

        object DataModelTypes.IMEPModelManager.GetStorageUnit() {
            return GetStorageUnit();
        }

        internal void SetStorageUnit(
  [In()] object Value) {
            // A value of any other type makes the cast throw InvalidCastException; null is stored
            // as is.
            FMEPStorageUnit = (PelviZo.TMEPStorageUnit)Value;
        }

        void DataModelTypes.IMEPModelManager.SetStorageUnit(
  object Value) {
            SetStorageUnit(Value);
        }
    # endregion

        // Properties 
        [System.ComponentModel.BrowsableAttribute(false)]
        /// <summary>
        /// Returns the number of Models
        /// </summary>
        public int ModelsCount {
            get {
                // Reads zero once FreeInterface has released the model list.
                return GetModelsCount();
            }
        }

        /// <summary>
        /// Returns the Models
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("Models")]
        protected internal object this[int Index] {
            get {
                // Returns the object behind the model interface, not the interface itself;
                // DeleteModel(object) compares against this value.
                return GetModels(Index);
            }
        }

        /// <summary>
        /// Returns the PelviZo
        /// </summary>
        [System.ComponentModel.BrowsableAttribute(false)]
        public PelviZo.TMEPStorageUnit StorageUnit {
            get {
                return GetStorageUnitObject();
            }
        }

        [System.ComponentModel.BrowsableAttribute(false)]
        public DataModelTypes.TModelManagerState State {
            get {
                return GetState();
            }
            set { SetState(value); }
        }
        // Methods 
        internal PelviZo.TMEPStorageUnit 
  GetStorageUnitObject() {
            return FMEPStorageUnit;
        }
        internal DataModelTypes.TModelManagerState  GetState() {
            return FState;
        }
        DataModelTypes.TModelManagerState  DataModelTypes.IMEPModelManager.
          GetState() {
            return  GetState();
        }
        internal void  SetState(DataModelTypes.TModelManagerState  Value) {
            FState = Value;
        }
        void  DataModelTypes.IMEPModelManager.SetState(
          DataModelTypes.TModelManagerState  Value) {
             SetState(Value);
        }
        /// <summary>
        /// Create the GUI for the model type, it will be overriden for all 
        /// the model classes
        /// </summary>
        protected internal  virtual DataModelTypes.IMEPView  CreateWpfView(
          DataModelTypes.IMEPModel  Model, object  Options) {
            // The base version has no view; model-type subclasses return their own.
            return null;
        }
        DataModelTypes.IMEPView  DataModelTypes.IMEPModelManager.CreateWpfView(
          DataModelTypes.IMEPModel  Model, object  Options) {
            return  CreateWpfView( Model,  Options);
        }
        protected internal  virtual void  Init(
          DataModelTypes.IMEPModelManagerInitializator  
          ModelManagerInitializator) {
        }
        void  DataModelTypes.IMEPModelManager.Init(
          DataModelTypes.IMEPModelManagerInitializator  
          ModelManagerInitializator) {
             Init( ModelManagerInitializator);
        }
        [return: Borland.Delphi.TAliasType(typeof(Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3))]
        protected internal  virtual Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3  GetModalFormClass(DataModelTypes.IMEPModel  Model, 
          object  Options) {
            // The base version supplies no modal form class.
            return null;
        }
        Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3  DataModelTypes.IMEPModelManager.
          GetModalFormClass(DataModelTypes.IMEPModel  Model, object  Options) {
            return  GetModalFormClass( Model,  Options);
        }
        protected internal  virtual DataModelTypes.TFreeState  
          FreeInterface() {
            int  Index;
            // No path in this base method changes the result, so it returns fsReferenceCounted
            // unless an override returns something else.
            DataModelTypes.TFreeState  result = 
          DataModelTypes.TFreeState.fsReferenceCounted;
            // Deleting from the last index down keeps the remaining indices valid: with three
            // models it deletes 2, then 1, then 0.
            if (FModels != null) {  for (Index = ModelsCount - 1; 
          Index >= 0; Index--) DeleteModel( Index);
            FModels = null;
            }
            FMEPStorageUnit = null;
            return  result;
        }
        DataModelTypes.TFreeState  DataModelTypes.IMEPModelManager.FreeInterface() {
            return  FreeInterface();
        }
        // Methods 
        protected internal  void  AddModel(DataModelTypes.IMEPModel  Model) {
            // Appends without checking whether the model is already listed, then fires
            // meModelAdded with the model's instance object.
            FModels.Add( Model);
            CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(
          CYVEVIAEventUnit.TMEPEvent.meModelAdded,  Model.GetInstance());
        }
        protected internal  void  DeleteModel(ref DataModelTypes.IMEPModel  Model) {
            int  Index;
            Index = FModels.IndexOf( Model);
            // Clears the caller's reference before the deletion, so the caller no longer holds a
            // model that may be freed.
            Model = null;
            DeleteModel( Index);
        }
        protected internal  void  DeleteModel(object  Model) {
            int  Index;
            // Compares each model's instance object with object.Equals and deletes only the first
            // match.
            for ( Index = 0; 
          Index <= ModelsCount - 1; Index++) {  if (object.Equals(this[Index], 
          Model)) {  DeleteModel( Index); break;
            }
            }
        }
        internal  DataModelTypes.IMEPModel  GetModelInterfaces(int  Index) {
            return (
          DataModelTypes.IMEPModel )FModels.Get( Index);
        }
        internal  object  GetModels(int  Index) {
            return GetModelInterfaces( Index).GetInstance();
        }
        internal int  GetModelsCount() {
            int  result;
            if (FModels != null) result = FModels.GetCount();
             else result = 0;
            return  result;
        }
        internal void  DeleteModel(int  Index) {
            DataModelTypes.IMEPModel  Model;
            object  Obj;
            Model =  GetModelInterfaces( Index);
            // The event fires while the model is still in the list and not yet released, so
            // handlers can still use it.
            CYVEVIAEventUnit.TMEPEventManager.GetInstance().FireEvent(
          CYVEVIAEventUnit.TMEPEvent.meModelDeleted,  Model.GetInstance());
            FModels.Delete( Index);
            // A model that reports fsObject is freed through its instance object. For any other
            // state, the model is disposed if it implements IDisposable.
            if ( Model.FreeInterface() == 
          DataModelTypes.TFreeState.fsObject) {  Obj =  Model.GetInstance();
                 Model = null;
                Borland.Delphi.TObjectHelper.Free( Obj);
            }
             else {  if (( Model is System.IDisposable))
                ((System.IDisposable)(object) Model).Dispose();
            }
        }
        public TMEPModelManager() {
            FModels = new Borland.Vcl.TInterfaceList();
        }
        public  virtual void  Dispose() {
            if (!Disposed_) {  Disposed_ = true;
            }
        }
        public  virtual bool  HasDelphiView(DataModelTypes.IMEPModel  Model) {
            return true;
        }
        public  virtual void  ResetAnythingChanged() {
            int  Index;
            // Clears the changed flag on every model.
            for ( Index = 0; 
          Index <= ModelsCount - 1; Index++) 
          GetModelInterfaces( Index).SetAnythingChanged(false);
        }
        public  virtual bool  GetAnythingChanged() {
            bool  result = false;
            int  Index;
            // Stops at the first model that reports a change: with three models where only the
            // second changed, it reads indices 0 and 1 and returns true.
            for ( Index = 0; ((  result == false) && 
          ( Index <= ModelsCount - 1)); Index++) {   result =  
          GetModelInterfaces( Index).GetAnythingChanged();
            }
            return  result;
        }
    }
}
