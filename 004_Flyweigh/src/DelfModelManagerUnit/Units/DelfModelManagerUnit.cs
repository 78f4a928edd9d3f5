/*
 * A chain of Borland VCL unit classes, together with the enums, delegates and small structs used
 * by its controls. Each unit class has a static constructor that forces the static constructors of
 * the units it depends on, in the order listed, and then calls its own registerUnit.
 * DelfModelManagerUnit is the only unit here whose registerUnit does work: it registers
 * TDelfModelManager with TMEPModelManagerFactory and hands its Finalization, which undoes that
 * registration, to the System unit. CtlReg.RegisterVipCtrls and
 * DelfModelManagerRegisterComponents.Register pass fixed sets of VCL metaclasses to
 * Classes.RegisterClasses and Classes.RegisterComponents. The enums are byte-backed, so each
 * member's stored value is its position from zero.
 */
namespace DelfModelManagerUnit.Units
{
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using TorvaVio.Units;
using QuaroDor.Units;
using DataModelTypes.Units;
using DelfModelUnit.Units;
using FieldNotesTypes.Units;
using MelneDex.Units;
using NorteTo;
using NorteTo.Units;
using StorageTypes.Units;
using StorageXmlIndexUnit.Units;
using DelfInterfaceUnit.Units;
using DelfTypesUnit.Units;
using FieldNotesProviderUnit.Units;
using FieldNoteListListUnit.Units;
using DelfModelManagerStorageReadEntryUnit.Units;
using DelfViewUnit.Units;
using DelfViewModalFormUnit.Units;
using CYVEVIAEventUnit.Units;
using DelfViewOptionsUnit.Units;
using DelfConstantUnit.Units;
using DelfAddressUnit.Units;
using RalveRio.Units;
using DelfPackageUnit.Units;
using TalnoVan.Units;
using DelfStorage.Units;
using DelfFormsUnit.Units;
using FieldNoteListUnit.Units;
using FieldNoteUnit.Units;
using PelviZo.Units;
/// <summary>
/// Nothing runs when the assembly loads; the static constructor fires the first time this type is
/// touched, for example by RunClassConstructor from another unit.
/// </summary>
public sealed class DelfModelManagerUnit {
    /// <summary>
    /// The listed order is the dependency order: each unit's static state exists before the next
    /// one runs, and registerUnit comes last, after all dependencies are initialised.
    /// </summary>
    static DelfModelManagerUnit() {
      // Calling RunClassConstructor on the type whose static constructor is already running on
      // this thread returns at once, so this line never re-enters or loops.
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TorvaVio).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(QuaroDor).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes).TypeHandle);
      // DelfModelUnit's static constructor calls back into this class. Traced from here:
      // DelfModelUnit's constructor runs fully, its call for DelfModelManagerUnit returns at once,
      // and so DelfModelUnit.registerUnit runs before this class's registerUnit.
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FieldNotesTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Contnrs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(MelneDex).TypeHandle);
      // The global:: path selects the class NorteTo.Units.NorteTo, because the bare name NorteTo
      // also names a namespace imported by the usings.
      RuntimeHelpers.RunClassConstructor(typeof(global::NorteTo.Units.NorteTo).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StorageTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StorageXmlIndexUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfInterfaceUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfTypesUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FieldNotesProviderUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListListUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerStorageReadEntryUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfViewUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfViewModalFormUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAEventUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfViewOptionsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RalveRio).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfPackageUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(TalnoVan).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfStorage).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Dialogs).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FieldNoteListUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FieldNoteUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(PelviZo).TypeHandle);
      // Finalization is wrapped in a _FinalizeHandler delegate and passed to the System unit here.
      // No other line in this document calls Finalization.
      Borland.Delphi.Units.System.__na72c6c8fc57917a5275fac75(new _FinalizeHandler(Finalization));
      // Registration is the last step, so the factory gets the creator only after every listed
      // unit, including the storage and view units, has been initialised.
      registerUnit();
    }

    /// <summary>
    /// Undoes registerUnit in reverse order: the factory entry for TDelfModelManager is removed
    /// first, and only then are the existing instances deleted.
    /// </summary>
    static public void Finalization() {
      TMEPModelManagerFactory.UnregisterModelManager(typeof(TDelfModelManager));
      // Once the unregister call has run, the factory entry for the type is gone before any
      // instance is destroyed.
      TDelfModelManager.DeleteAllInstances();
    }
    /// <summary>
    /// FRootId is reset to -1 before the creator is handed to the factory, so the creator's
    /// class-wide state is already set when the factory first sees it.
    /// </summary>
    static public void  registerUnit() {
      // Initialization of TDelfModelManagerCreator class var
      TDelfModelManagerCreator.FRootId = -1;
      // The key is the TDelfModelManager type, and the creator is a fresh TDelfModelManagerCreator
      // object. Finalization removes the entry by the same type key.
      TMEPModelManagerFactory.RegisterModelManager(typeof(TDelfModelManager), new TDelfModelManagerCreator());
    }
}
}

namespace DelfModelUnit.Units
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DataModelTypes.Units;
using DelfPackageDataUnit.Units;
using DelfAddressUnit.Units;
using DelfConstantUnit.Units;
using DelfModelManagerUnit.Units;
using DelfFormsUnit.Units;
using DelfAttributesUnit.Units;
public sealed class DelfModelUnit {
    /// <summary>
    /// These are C# const fields, so their values 0 and 1 are copied into every caller at compile
    /// time; changing a value has no effect on callers until they are rebuilt.
    /// </summary>
    public const byte dvRepaintField = 0;
    public const byte dvChangeField = 1;
    /// <summary>
    /// Part of a cycle with DelfModelManagerUnit: whichever of the two is touched first completes
    /// only after the other has finished.
    /// </summary>
    static DelfModelUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      // Fully qualified because no using directive in this namespace imports
      // CYVEVIAModelUnit.Units.
      RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAModelUnit.Units.CYVEVIAModelUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DataModelTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfAddressUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfConstantUnit).TypeHandle);
      // If DelfModelManagerUnit is already initialising on this thread, this call returns at once
      // and that class may still be partly set up while DelfModelUnit finishes.
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfFormsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfAttributesUnit).TypeHandle);
      registerUnit();
    }

  /// <summary>
  /// With an empty body, the only effect of the static constructor is the initialisation chain
  /// above it.
  /// </summary>
  static public void  registerUnit() {
  }
}
}

namespace CtlSpin.Units
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfViewBridgeUnit.Units;
using CompRtti.Units;
using CtlType.Units;
using DelfControlUnit.Units;
using DelfControlCommandParams.Units;
using ControlOwnerUnit.Units;
using ControlOwnerCommandParams.Units;
using CtlConst.Units;
using CtlPanelUnit.Units;
public sealed class CtlSpin {
    /// <summary>
    /// Besides the VCL units (Windows, Messages, StdCtrls, Controls, Graphics, Spin, Forms), this
    /// forces CtlPanelUnit, which CtlReg also forces later; the second call does nothing.
    /// </summary>
    static CtlSpin() {
      RuntimeHelpers.RunClassConstructor(typeof(CtlSpin).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Messages).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StdCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Graphics).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Spin).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Forms).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfViewBridgeUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CompRtti).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlType).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfControlUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfControlCommandParams).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ControlOwnerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ControlOwnerCommandParams).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(StrUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlConst).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlPanelUnit).TypeHandle);
      registerUnit();
    }

  static public void  registerUnit() {
  }
}
}

namespace CtlReg.Units
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using Ctlbevel.Units;
using CtlBtn.Units;
using CtlCol.Units;
using CtlEndl.Units;
using CtlProxy.Units;
using Ctlfield.Units;
using CtlLabel.Units;
using CtlMemo.Units;
using CtlSpin.Units;
using CtlToggl.Units;
using CtlGroup.Units;
using CtlEnum.Units;
using CtlPanelUnit.Units;
public sealed class CtlReg {
    /// <summary>
    /// Forces every control unit whose metaclass RegisterVipCtrls uses, so the Meta*.Instance
    /// fields read there belong to initialised units.
    /// </summary>
    static CtlReg() {
      RuntimeHelpers.RunClassConstructor(typeof(CtlReg).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ExtCtrls).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Ctlbevel).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlBtn).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlCol).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlEndl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlProxy).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Ctlfield).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlLabel).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlMemo).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlSpin).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlToggl).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlGroup).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlEnum).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CtlPanelUnit).TypeHandle);
      registerUnit();
    }

  /// <summary>
  /// Registers sixteen control classes from ten units with the VCL class registry, which lets them
  /// be looked up by class name, for example when a form is read from a stream.
  /// </summary>
  static public void RegisterVipCtrls()
  {
    // The elements are metaclass singletons (Meta*.Instance), not control instances. Four of them,
    // BitBtn, Button, EndlessHeader and Speed, come from CtlBtn.
    Borland.Delphi.__na21253d601aa31a4612b438b[] ctrlClasses = {
                          global::Ctlbevel.TBevelCtrl.MetaTBevelCtrl.Instance,
                          global::CtlBtn.TBitBtnCtrl.MetaTBitBtnCtrl.Instance,
                          global::CtlBtn.TButtonCtrl.MetaTButtonCtrl.Instance,
                          global::CtlCol.TColumnCtrl.MetaTColumnCtrl.Instance,
                          global::CtlEndl.TEndlessCtrl.MetaTEndlessCtrl.Instance,
                          global::CtlBtn.TEndlessHeaderCtrl.MetaTEndlessHeaderCtrl.Instance,
                          global::CtlProxy.TFormProxy.MetaTFormProxy.Instance,
                          global::Ctlfield.TFieldCtrl.MetaTFieldCtrl.Instance,
                          global::CtlGroup.TGroupCtrl.MetaTGroupCtrl.Instance,
                          global::CtlLabel.TLabelCtrl.MetaTLabelCtrl.Instance,
                          global::CtlMemo.TMemoCtrl.MetaTMemoCtrl.Instance,
                          global::CtlBtn.TSpeedCtrl.MetaTSpeedCtrl.Instance,
                          global::CtlSpin.TSpinCtrl.MetaTSpinCtrl.Instance,
                          global::CtlToggl.TToggleCtrl.MetaTToggleCtrl.Instance,
                          global::CtlEnum.TEnumCtrl.MetaTEnumCtrl.Instance,
                          global::CtlPanelUnit.TPanelCtrl.MetaTPanelCtrl.Instance
                        };
    // All sixteen entries are passed in one RegisterClasses call.
    Classes.RegisterClasses(ctrlClasses);
  }

  static public void  registerUnit() {
  }
}
}

namespace DelfModelManagerSettingsComponentUnit.Units
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using QuaroDor.Units;
using FieldNotesTypes.Units;
public sealed class DelfModelManagerSettingsComponentUnit {
    /// <summary>
    /// Forces Classes, QuaroDor, FieldNotesTypes and Variants; registerUnit below adds nothing
    /// more.
    /// </summary>
    static DelfModelManagerSettingsComponentUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerSettingsComponentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(QuaroDor).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(FieldNotesTypes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      registerUnit();
    }

  static public void  registerUnit() {
  }
}
}

namespace CyleDex.Units
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfViewOptionsUnit.Units;
using QueryOverviewComponentUnit.Units;
public sealed class CyleDex {
    /// <summary>
    /// Forces DelfViewOptionsUnit and QueryOverviewComponentUnit, the units its component list
    /// draws on.
    /// </summary>
    static CyleDex() {
      RuntimeHelpers.RunClassConstructor(typeof(CyleDex).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfViewOptionsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(QueryOverviewComponentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Variants).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Controls).TypeHandle);
      registerUnit();
    }

  static public void  registerUnit() {
  }
}
}

namespace DelfModelManagerComponentUnit.Units
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using RalvoTo.Units;
using DelfModelManagerSettingsComponentUnit.Units;
using CyleDex.Units;
using DelfModelManagerUnit.Units;
using QuaroDor.Units;
using DelfViewOptionsUnit.Units;
using DelfPackageDataUnit.Units;
using ValsaRen.Units;
public sealed class DelfModelManagerComponentUnit {
    /// <summary>
    /// Forces DelfModelManagerUnit, so loading this unit also sets off the model-manager factory
    /// registration in that class's registerUnit.
    /// </summary>
    static DelfModelManagerComponentUnit() {
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerComponentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(RalvoTo).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerSettingsComponentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CyleDex).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(SysUtils).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(QuaroDor).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfViewOptionsUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfPackageDataUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(ValsaRen).TypeHandle);
      registerUnit();
    }

  static public void  registerUnit() {
  }
}
}

namespace DelfModelManagerRegisterComponents.Units
{

using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using DelfModelManagerComponentUnit.Units;
using DelfModelManagerSettingsComponentUnit.Units;
using CyleDex.Units;
using QueryOverviewComponentUnit.Units;
public sealed class DelfModelManagerRegisterComponents {
    /// <summary>
    /// Through DelfModelManagerComponentUnit, this chain also reaches DelfModelManagerUnit and its
    /// factory registration. The direct calls for the settings and CyleDex units do nothing if they
    /// have already run.
    /// </summary>
    static DelfModelManagerRegisterComponents() {
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerRegisterComponents).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerComponentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(DelfModelManagerSettingsComponentUnit).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(CyleDex).TypeHandle);
      RuntimeHelpers.RunClassConstructor(typeof(QueryOverviewComponentUnit).TypeHandle);
      registerUnit();
    }

  /// <summary>
  /// Puts four component classes on the IDE palette. It reads their metaclass singletons, so the
  /// owning units must be initialised first.
  /// </summary>
  static public void Register()
  {
    // Each entry comes from a different unit: the manager component, its settings component, the
    // view-options component in CyleDex, and the query-overview component.
    Borland.Delphi.__na21253d601aa31a4612b438b[] componentClasses = {
                               global::DelfModelManagerComponentUnit.TDelfModelManagerComponent.MetaTDelfModelManagerComponent.Instance,
                               global::DelfModelManagerSettingsComponentUnit.TDelfModelManagerSettingsComponent.MetaTDelfModelManagerSettingsComponent.Instance,
                               global::CyleDex.TDelfViewOptionsComponent.MetaTDelfViewOptionsComponent.Instance,
                               global::QueryOverviewComponentUnit.TQueryOverviewComponent.MetaTQueryOverviewComponent.Instance
                             };
    // Every class in componentClasses is placed on the palette page named "CYVEVIA"; renaming the
    // string moves them to a different page.
    Classes.RegisterComponents("CYVEVIA", componentClasses);
  }

  static public void  registerUnit() {
  }
}
}

namespace CompRtti
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Stored as a byte: eikSru is 0 and Normal is 1.
/// </summary>
[TUnitName("CompRtti")]
public enum TCtlExtraInfoKind : byte {
  eikSru, Normal
}

/// <summary>
/// skNone is 0, skListBox 1, skEditListBox 2 and skSimpleListBox 3; adding members anywhere but the
/// end changes stored values.
/// </summary>
[TUnitName("CompRtti")]
public enum TSelectionKinds : byte {
  skNone, skListBox, skEditListBox, skSimpleListBox
}

}

namespace ControlOwnerUnit
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// GuidAttribute fixes the interface's Type.GUID, so any code that compares or looks up this
/// interface by GUID depends on this exact value.
/// </summary>
[Guid("8A3E6E98-C936-4D1F-810D-9B560F2B9F32")]
[TUnitName("ControlOwnerUnit")]
public interface IControlOwner {
	/// <summary>
	/// Takes one TControlOwnerCommand plus an untyped Param whose meaning depends on the command;
	/// the bool result is the implementer's answer.
	/// </summary>
	bool DoCommand(TControlOwnerCommand aCommand, object Param);
  /// <summary>
  /// Takes no arguments, so the answer does not depend on which command is meant.
  /// </summary>
  bool CanProcessCommand();
}

/// <summary>
/// Ordinals run from cocGetFlyWeight = 0 to cocPanelVisibilityChanged = 8, nine members in all.
/// </summary>
[TUnitName("ControlOwnerUnit")]
public enum TControlOwnerCommand : byte {
  cocGetFlyWeight, cocAskForFocus, cocRemoveFocus, cocNavigate, cocSetNavigateInfo, cocDeleteEndlessRow,
  cocNotifyMessage, cocCloseForm, cocPanelVisibilityChanged
}

}

namespace CtlBackground
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// bsTile is 0 and bsRightBottom is 6. Its bs prefix matches CtlBtn.TButtonStyle, but the two enums
/// sit in different namespaces and do not clash.
/// </summary>
[TUnitName("CtlBackground")]
public enum TBackGroundImageStyle : byte {
  bsTile, bsStretch, bsCenter, bsLeftTop, bsRightTop, bsLeftBottom, bsRightBottom
}

}

namespace CtlBtn
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// bkApplication 0, bkStandard 1, bkWindows 2. LabelWord.CommandKind uses this type.
/// </summary>
[TUnitName("CtlBtn")]
public enum TButtonKind : byte {
  bkApplication, bkStandard, bkWindows
}

/// <summary>
/// Seven styles, from bsBitmap = 0 to bsLoadableImage = 6.
/// </summary>
[TUnitName("CtlBtn")]
public enum TButtonStyle : byte {
  bsBitmap, bsCircle, bsCtrli, bsF8, bsHyperLink, bsStaticText, bsLoadableImage
}

/// <summary>
/// CtlBtn, CtlEnum, CtlToggl and CtlType each declare a TGetIdentFunc with the same signature.
/// These are four distinct delegate types: a method group converts to any of them, but an instance
/// of one cannot be assigned to another.
/// </summary>
[TUnitName("CtlBtn")]
public delegate string TGetIdentFunc();

/// <summary>
/// Ordinals 0 to 2 map left, center and right in that order; TVerticalAlignIndex below maps top,
/// center and bottom the same way.
/// </summary>
[TUnitName("CtlBtn")]
public enum THorisontalAlignIndex : byte {
  ehHorisontalLeft, ehHorisontalCenter, ehHorisontalRight
}

[TUnitName("CtlBtn")]
public enum TVerticalAlignIndex : byte {
  ehVerticalTop, ehVerticalCenter, ehVerticalBottom
}

}

namespace CtlCol
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// A paint callback that gets the canvas, the target rectangle and a row index.
/// </summary>
[TUnitName("CtlCol")]
public delegate void TControlPaintProc(Borland.Vcl.TCanvas ACanvas, Borland.Vcl.TRect Rect, int ARow);

}

namespace CtlEnum
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Separate from the identically shaped TGetIdentFunc in CtlBtn, CtlToggl and CtlType.
/// </summary>
[TUnitName("CtlEnum")]
public delegate string TGetIdentFunc();

}
namespace CtlLabel
{
  using System;
  using System.Runtime.InteropServices;

  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CtlBtn;
  using CtlCol.Units;
  using CtlType;
  using CtlType.Units;
  using DelfControlUnit.Units;
  using DelfControlCommandParams.Units;
  using DelfFormsUnit.Units;
  using DelfConstantUnit.Units;
  using QuaroDor.Units;
  using FieldNotesTypes.Units;

  /// <summary>
  /// LayoutKind.Auto lets the runtime reorder the fields, and such a struct cannot be marshalled to
  /// unmanaged code.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct LabelWord
  {
     public String
     Text;
     /// <summary>
     /// UInt16, so command values range from 0 to 65535.
     /// </summary>
     public System.UInt16
     Command;
     public String
     CommandParam;
     /// <summary>
     /// Int16, so MResult holds values from -32768 to 32767.
     /// </summary>
     public System.Int16
     MResult;
     public System.Boolean
     IsLink;
     public String
     NextWord;
     /// <summary>
     /// Reuses CtlBtn's button kinds, so a word's command kind takes the same values 0 to 2.
     /// </summary>
     public CtlBtn.TButtonKind
     CommandKind;
  }
}
namespace CtlPanelUnit
{
  using System;
  using System.Runtime.InteropServices;

  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CtlBtn;
  using CtlConst.Units;
  using CtlCol.Units;
  using CtlType;
  using CtlType.Units;
  using ControlOwnerUnit.Units;
  using CtlEndl.Units;

  /// <summary>
  /// This ColorPair and the one in Ctlbevel are separate types despite identical fields, so one
  /// cannot be assigned to the other.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct ColorPair
  {
     public Borland.Vcl.TColor Color1;
     public Borland.Vcl.TColor Color2;
  }
}
namespace CtlProxy
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// mpbNone 0, mpbOkCancel 1, mpbOkCancelHelp 2.
/// </summary>
[TUnitName("CtlProxy")]
public enum TModalPanelButtons : byte {
  mpbNone, mpbOkCancel, mpbOkCancelHelp
}

/// <summary>
/// vcClassic 0, vcModern 1, vcModernWithPanels 2.
/// </summary>
[TUnitName("CtlProxy")]
public enum TVIFColor : byte {
  vcClassic, vcModern, vcModernWithPanels
}

}

namespace CtlSpin
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Two values: udLeft is 0 and udRight is 1.
/// </summary>
[TUnitName("CtlSpin")]
public enum TUDAlignButton : byte {
  udLeft, udRight
}

}

namespace CtlToggl
{

using Borland.Delphi;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Same signature as the other TGetIdentFunc delegates, but a distinct type.
/// </summary>
[TUnitName("CtlToggl")]
public delegate string TGetIdentFunc();

}
namespace CtlType
{
  using System;
  using System.Runtime.InteropServices;

  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using ControlOwnerUnit.Units;
  using CompRtti.Units;

  /// <summary>
  /// Auto layout, like LabelWord: for use only within managed code.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct PaintDotInfo
  {
     public System.Boolean PaintDot;
     public Borland.Vcl.TCanvas Canvas;
  }

  /// <summary>
  /// Twenty-six members. fkNumeric is 0 and fkInstanceNo is 10; fkInteger through fkShortCnt2 take
  /// 11 to 19; tfkString through tfkLineBreak take 20 to 25. Inserting a member in the middle
  /// shifts every later stored value.
  /// </summary>
  [TUnitName("CtlType")]
  public enum TFieldKind : byte
  {
    fkNumeric, fkAmount, fkCurrency, fkDate, fkEnclCon, fkEnclNo, fkPercent, fkShare, fkSSN, fkText, fkInstanceNo,
    // the kinds the fly-weight editors name
    fkInteger, fkCardinal, fkReference, fkYear, fkDecimal, fk2Decimal, fkZone, fkShortCnt1, fkShortCnt2,
    tfkString, tfkNumber, tfkMemo, tfkDMS, tfkEnum, tfkLineBreak
  }

  /// <summary>
  /// fwField 0, fwToggle 1, fwSpeed 2, fwCombo 3.
  /// </summary>
  [TUnitName("CtlType")]
  public enum TFlyWeightType : byte
  {
    fwField, fwToggle, fwSpeed, fwCombo
  }

  [TUnitName("CtlType")]
  public delegate string TGetIdentFunc();

  /// <summary>
  /// Nineteen directions: ngNone is 0, ngNextTab 7, ngShiftRight 12, ngPageUp 13 and ngDelete 18.
  /// </summary>
  [TUnitName("CtlType")]
  public enum
  TNavigateDirection : byte
  {
    ngNone, ngNext, ngPrevious, ngUp, ngDown, ngLeft, ngRight, ngNextTab,
    ngPreviousTab, ngShiftUp, ngShiftDown, ngShiftLeft, ngShiftRight, ngPageUp,
    ngPageDown, ngHome, ngEnd, ngInsert, ngDelete
  }

  [TUnitName("CtlType")]
  public enum TPageOrientation : byte
  {
    pgoPortrait, pgoLandscape
  }

  /// <summary>
  /// Eleven states: psNone is 0, psPrlInForm 8, tpsControl 9 and tpsForm 10.
  /// </summary>
  [TUnitName("CtlType")]
  public enum TPrintState : byte
  {
    psNone, psLayout, psFieldLayout, psDraft, psDraftNoFrames,
    psData, psLongList, psPrlInTable, psPrlInForm, tpsControl, tpsForm // the print states the controls name
  }

  /// <summary>
  /// Seventeen styles. The plain group runs from tsFieldNormal 0 to tsSingleChar 8, the HT group
  /// from tsHTFieldNormal 9 to tsHTNormal 15, and tsBigHeader is 16.
  /// </summary>
  [TUnitName("CtlType")]
  public enum TTextStyle : byte
  {
    tsFieldNormal, tsFieldBold, tsHeader1, tsHeader2, tsHeader3, tsItalic,
    tsNormal, tsButtonNarrow, tsSingleChar, tsHTFieldNormal, tsHTFieldBold,
    tsHTHeader1, tsHTHeader2, tsHTHeader3, tsHTItalic, tsHTNormal, tsBigHeader
  }
}
namespace Ctlbevel
{
  using System;
  using System.Runtime.InteropServices;

  using Borland.Delphi;
  using Borland.Vcl;
  using Borland.Vcl.Units;
  using CtlConst.Units;
  using CtlCol.Units;
  using CtlType;
  using CtlType.Units;

  /// <summary>
  /// Ctlbevel's own ColorPair, distinct from CtlPanelUnit.ColorPair even though both hold two
  /// TColor values.
  /// </summary>
  [StructLayout(LayoutKind.Auto)]
  internal struct ColorPair
  {
     public Borland.Vcl.TColor Color1;
     public Borland.Vcl.TColor Color2;
  }
}
