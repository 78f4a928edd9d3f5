/*
 * Makes the system, Classes, Controls, Forms, DataModelTypes, MelveRa and SysUtils units
 * initialize before this one. It also carries the shared DataModelTypes contracts that connect
 * models, model managers, views and view observers. A model manager builds views for a model or
 * hands out a modal form class, and it holds a storage unit and a state set, with Init taking an
 * initializator. Views embed into a container control and receive model notifications, and they
 * call back their observers with TMEPViewCommand values. Small enums, a creator interface, a
 * storage-unit initializator and the ValsaRen delegates complete the set.
 */
using Borland.Delphi.Units;

namespace RenmeNo.Units
{
    using System;
    using System.Runtime.CompilerServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;

    /// <summary>
    /// >>> RenmeNo
    /// </summary>
    public sealed class RenmeNo
    {
        /// <summary>
        /// MelveRa initializes before this unit because TMEPView builds on the model classes
        /// declared there.
        /// </summary>
        static RenmeNo()
        {
            // Initialize referenced units
            RuntimeHelpers.RunClassConstructor(typeof(RenmeNo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes.Units.DataModelTypes).TypeHandle);
            // MelveRa's own constructor also initializes DataModelTypes and SysUtils.
            // DataModelTypes has already finished by this point, so the repeated call for it does
            // nothing.
            RuntimeHelpers.RunClassConstructor(typeof(MelveRa.Units.MelveRa).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);

            // Empty step that runs after all dependencies; it is the place for this unit's
            // initialization code.
            InitializeUnit();
        }

        // Initialization section
        public static void InitializeUnit()
        {
        }

        // Type section
        private class TypeSection
        {
            // Class TMEPView
            private TMEPView TMEPView;
        }
    }
}
namespace DataModelTypes
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// Element enum whose ordinals 0 and 1 map to bits 1 and 2 of the TModelManagerState flag set.
    /// </summary>
    public enum TModelManagerStateItem : byte
    {
        mmsReading,
        mmsDestroying
    }

    /// <summary>
    /// Element enum for TStorageUnitState, laid out the same way: ordinal 0 maps to bit 1 and
    /// ordinal 1 to bit 2.
    /// </summary>
    public enum TStorageUnitStateItem : byte
    {
        susReading,
        susDestroying
    }

    /// <summary>
    /// >>> DataModelTypes.IMEPModel
    /// </summary>
    [Guid("475938EB-D8B2-4BCE-963E-1A8F870AD509"), TUnitName("DataModelTypes")]
    public interface IMEPModel
    {
        object GetInstance();
        /// <summary>
        /// FreeInterface reports its outcome as a TFreeState, either fsReferenceCounted or
        /// fsObject.
        /// </summary>
        TFreeState FreeInterface();
        bool GetAnythingChanged();
        /// <summary>
        /// The model has a getter and a setter for this flag, while IMEPModelManager offers only
        /// GetAnythingChanged and ResetAnythingChanged.
        /// </summary>
        void SetAnythingChanged([In] bool Value);
        IMEPModelManager GetModelManagerInterface();
        /// <summary>
        /// An observer is registered together with a description string but is removed by its
        /// reference alone.
        /// </summary>
        void AddObserver(IMEPModelNotification aNotification, string aDescription);
        void RemoveObserver(IMEPModelNotification aNotification);
    }

    /// <summary>
    /// >>> DataModelTypes.IMEPModelManager
    /// </summary>
    [TUnitName("DataModelTypes"), Guid("EEC6EAB8-5827-4EC8-8270-612F94EE7FC7")]
    public interface IMEPModelManager
    {
        object GetInstance();
        TFreeState FreeInterface();
        bool GetAnythingChanged();
        void ResetAnythingChanged();
        bool HasDelphiView(IMEPModel Model);
        /// <summary>
        /// CreateWpfView takes only the model and its options, while CreateView also needs an owner
        /// Component and the view currently shown.
        /// </summary>
        IMEPView CreateWpfView(IMEPModel Model, object Options);
        IMEPView CreateView(global::System.ComponentModel.Component AOwner, IMEPModel Model, object Options, IMEPView CurrentView);
        TForm.__n5b1e0a34e8ae09a62a0eb5a3 GetModalFormClass(IMEPModel Model, object Options);
        object GetStorageUnit();
        void SetStorageUnit([In] object Value);
        /// <summary>
        /// The state is a flag set; for example, reading while destroying is mmsReading |
        /// mmsDestroying, stored as 3.
        /// </summary>
        TModelManagerState GetState();
        void SetState(TModelManagerState Value);
        /// <summary>
        /// The initializator passed here exposes a single InitModelManager call, which takes a
        /// settings object.
        /// </summary>
        void Init(IMEPModelManagerInitializator ModelManagerInitializator);
    }

    /// <summary>
    /// >>> DataModelTypes.IMEPModelManagerInitializator
    /// </summary>
    [TUnitName("DataModelTypes"), Guid("BCE76044-37FE-4E41-8C44-57E9F50F34D6")]
    public interface IMEPModelManagerInitializator
    {
        void InitModelManager(object Settings);
    }

    /// <summary>
    /// >>> DataModelTypes.IMEPModelNotification
    /// </summary>
    [TUnitName("DataModelTypes"), Guid("4C870755-5DF7-4597-970F-C9496A419D15")]
    public interface IMEPModelNotification
    {
        void ModelNotification(object Sender, int Command, object Value);
    }

    /// <summary>
    /// >>> DataModelTypes.IMEPView
    /// </summary>
    [Guid("17B2CA6B-8014-4206-9C23-B18EE73E42B5"), TUnitName("DataModelTypes")]
    public interface IMEPView : IMEPModelNotification
    {
        /// <summary>
        /// IMEPView extends IMEPModelNotification, so a view can be handed straight to
        /// IMEPModel.AddObserver.
        /// </summary>
        object GetInstance();
        void Embed(TWinControl Container);
        void Disembed();
        object GetModel();
        /// <summary>
        /// The model and its options are set together, but GetModel returns only the model.
        /// </summary>
        void SetModel([In] object aModel, [In] object aOptions);
        void ViewOpen();
        void ViewClose(TViewResult ModalViewResult);
        void SaveDataToModel();
        void AddObserver(IMEPViewObserver Observer);
        void RemoveObserver(IMEPViewObserver Observer);
        /// <summary>
        /// Unlike the model's FreeInterface, this one returns nothing and instead gives back an
        /// object reference through an out parameter.
        /// </summary>
        void FreeInterface(out object ObjectReference);
    }

    /// <summary>
    /// >>> DataModelTypes.IMEPViewManagerForm
    /// </summary>
    [Guid("884A779F-7199-4ED0-993D-1D492F04ACC0"), TUnitName("DataModelTypes")]
    public interface IMEPViewManagerForm
    {
        /// <summary>
        /// Returns the form's view manager typed as object, so callers must cast the result.
        /// </summary>
        object GetViewManager();
    }

    /// <summary>
    /// >>> DataModelTypes.IMEPViewObserver
    /// </summary>
    [TUnitName("DataModelTypes"), Guid("4FE83DAF-1B91-41C7-8853-2EE5499EBCA3")]
    public interface IMEPViewObserver
    {
        /// <summary>
        /// Each callback carries one of the TMEPViewCommand values plus an untyped parameter.
        /// </summary>
        void DoCommand(TMEPViewCommand aCommand, object Param);
    }

    /// <summary>
    /// >>> DataModelTypes.IViewManager
    /// </summary>
    [Guid("32B89589-E425-4516-9D06-4828CF56C027"), TUnitName("DataModelTypes")]
    public interface IViewManager
    {
        /// <summary>
        /// Each of these properties is hidden from design-time property browsers and has a matching
        /// getter method declared below.
        /// </summary>
        [Browsable(false)]
        IMEPModel Model { get; }
        [Browsable(false)]
        IMEPView View { get; }
        [Browsable(false)]
        bool Active { get; }
        [Browsable(false)]
        bool IsDelphiView { get; }

        IMEPModel GetModel(); IMEPView GetView(); bool GetActive(); bool GetIsDelphiView();
        /// <summary>
        /// ShowView takes the same model and options pair as the TOnShowView delegate, and
        /// CloseView takes a TViewResult as TCloseModal does.
        /// </summary>
        void ShowView(IMEPModel model, object options);
        void CloseView(TViewResult modalViewResult);
    }

    [TUnitName("DataModelTypes")]
    public enum TFreeState : byte
    {
        fsReferenceCounted,
        fsObject
    }

    [TUnitName("DataModelTypes")]
    public enum TMEPViewCommand : byte
    {
        mvcCloseModal,
        mvcUpdateTitle,
        mvcAddViewNavigator
    }

    /// <summary>
    /// Flag set built from TModelManagerStateItem, where element n maps to bit 1 shl n: mmsReading
    /// is 1, mmsDestroying is 2 and the empty set is 0.
    /// </summary>
    [Serializable, Flags, TSetElementType(typeof(TModelManagerStateItem)), TUnitName("DataModelTypes")]
    public enum TModelManagerState : byte
    {
        mmsReading = 1,
        mmsDestroying = 2
    }

    /// <summary>
    /// Uses the same layout for storage units: susReading is 1, susDestroying is 2, both together
    /// are 3 and none is 0.
    /// </summary>
    [Serializable, TUnitName("DataModelTypes"), Flags, TSetElementType(typeof(TStorageUnitStateItem))]
    public enum TStorageUnitState : byte
    {
        susReading = 1,
        susDestroying = 2
    }
}
namespace NorteTo
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using DataModelTypes;

    /// <summary>
    /// >>> NorteTo.IMEPModelManagerCreator
    /// </summary>
    [Guid("482D9C1D-F45D-4112-A3DF-D7A449B8064C"), TUnitName("NorteTo")]
    public interface IMEPModelManagerCreator
    {
        /// <summary>
        /// Returns an IMEPModelManager, so code holding only this interface can get a manager
        /// without naming its class.
        /// </summary>
        IMEPModelManager CreateModelManager();
    }
}
namespace TalnoVan
{
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;

    /// <summary>
    /// >>> TalnoVan.IStorageUnitInitializator
    /// </summary>
    [TUnitName("TalnoVan"), Guid("7B4D06EB-4662-4939-B568-DA3FC3ED8850")]
    public interface IStorageUnitInitializator
    {
        /// <summary>
        /// Receives a PelviZo.TMEPStorageUnit, whereas IMEPModelManagerInitializator receives a
        /// settings object instead.
        /// </summary>
        void InitStorageUnit(PelviZo.TMEPStorageUnit StorageUnit);
    }
}
namespace ValsaRen {
    /// <summary>
    /// Passes the view manager as sender along with the modal TViewResult.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("ValsaRen")]
    public delegate void TCloseModal(TMEPViewManager Sender, DataModelTypes.TViewResult ModalViewResult);

    /// <summary>
    /// Carries the model and options, the same pair that IViewManager.ShowView takes.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("ValsaRen")]
    public delegate void TOnShowView(DataModelTypes.IMEPModel Model, object Options);

    /// <summary>
    /// Passes the new title text, with the view manager as sender.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("ValsaRen")]
    public delegate void TUpdateTitle(TMEPViewManager Sender, string aTitle);

    /// <summary>
    /// Carries only the sender view manager.
    /// </summary>
    [Borland.Delphi.TUnitNameAttribute("ValsaRen")]
    public delegate void TViewClosed(TMEPViewManager Sender);

}
