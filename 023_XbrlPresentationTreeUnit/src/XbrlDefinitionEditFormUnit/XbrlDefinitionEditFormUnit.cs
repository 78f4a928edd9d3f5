/*
 * Bundles the inputs for a definition edit form. The project, the list of value definitions and
 * the hide options are fixed at construction and exposed read-only. The flag, caption, data object
 * and click handler for an optional extra button, and the XML export flag, can be set afterwards.
 * The event accessors keep at most one handler at a time. The remaining methods pass object-model
 * queries, such as class name and inheritance checks, on to TObjectHelper.
 */
using Borland.Vcl;
using Borland.Delphi;
using Borland.Vcl.Units;
using System;
using System.Reflection;
namespace XbrlDefinitionEditFormUnit {
  namespace Units {
    public class XbrlDefinitionEditFormUnit {
      static XbrlDefinitionEditFormUnit() {
        // Forces the package types unit's static setup to run before this unit's.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlPackageTypes.Units.XbrlPackageTypes).TypeHandle);
      }
      
    }
    
  }
  [TUnitName("XbrlDefinitionEditFormUnit")]
  public partial class TXbrlDefinitionEditFormParameter {
    internal bool FShowXmlExportBtn;
    internal XbrlValueDefinitionUnit.TXbrlValueDefinitionList FValueDefs;
    internal XbrlPackageTypes.TXbrlValueHideOptions FHideOptions;
    internal XbrlProjectUnit.TXbrlProject FXbrlProject;
    /// <summary>
    /// FShowExtendedButton and FExtendedButtonText are not set by the constructor, so they start as
    /// false and null until assigned.
    /// </summary>
    internal bool FShowExtendedButton;
    internal string FExtendedButtonText;
    internal TExtendedButtonEvent FOnExtendedButtonClick;
    internal object FExtendedButtonData;
    /// <summary>
    /// Stores the given references without copying them and without null checks, so later changes
    /// to the aValueDefs list are seen through ValueDefs.
    /// </summary>
    public TXbrlDefinitionEditFormParameter(XbrlProjectUnit.TXbrlProject aXbrlProject, XbrlValueDefinitionUnit.TXbrlValueDefinitionList aValueDefs, XbrlPackageTypes.TXbrlValueHideOptions aHideOptions) {
      FXbrlProject = aXbrlProject;
      FValueDefs = aValueDefs;
      FHideOptions = aHideOptions;
      FShowXmlExportBtn = false;
    }
    
    [System.ComponentModel.Browsable(false)]
    public XbrlProjectUnit.TXbrlProject /* TXbrlProject */ XbrlProject {
      get {
        return FXbrlProject;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public XbrlValueDefinitionUnit.TXbrlValueDefinitionList /* TXbrlValueDefinitionList */ ValueDefs {
      get {
        return FValueDefs;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public XbrlPackageTypes.TXbrlValueHideOptions /* TXbrlValueHideOptions */ HideOptions {
      get {
        return FHideOptions;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public bool /* Boolean */ ShowXmlExportBtn {
      get {
        return FShowXmlExportBtn;
      }
      set {
        FShowXmlExportBtn = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public bool /* Boolean */ ShowExtendedButton {
      get {
        return FShowExtendedButton;
      }
      set {
        FShowExtendedButton = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public string /* String */ ExtendedButtonText {
      get {
        return FExtendedButtonText;
      }
      set {
        FExtendedButtonText = value;
      }
    }
    
    [System.ComponentModel.Browsable(false)]
    public object /* TObject */ ExtendedButtonData {
      get {
        return FExtendedButtonData;
      }
      set {
        FExtendedButtonData = value;
      }
    }
    
    /// <summary>
    /// Synchronized locks on this instance for the duration of the call, so the handler field is
    /// read and written under the same lock that the event accessors use.
    /// </summary>
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public TExtendedButtonEvent get_OnExtendedButtonClick() {
      return FOnExtendedButtonClick;
    }
    
    [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
    public void set_OnExtendedButtonClick(TExtendedButtonEvent /* TExtendedButtonEvent */ Value) {
      FOnExtendedButtonClick = Value;
    }
    
    [System.ComponentModel.Browsable(false)]
    public event TExtendedButtonEvent OnExtendedButtonClick {
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      add {
        // Adding replaces any handler already stored rather than chaining to it, so only the
        // handler added last is called.
        set_OnExtendedButtonClick(value);
      }
      [System.Runtime.CompilerServices.MethodImpl(System.Runtime.CompilerServices.MethodImplOptions.Synchronized)]
      remove {
        // Removing clears the stored handler whichever handler is passed, so removing one that was
        // never added also detaches the current one.
        set_OnExtendedButtonClick(null);
      }
    }
    
    /// <summary>
    /// Free and ClassType pass through to TObjectHelper, which supplies TObject-style behaviour for
    /// this class.
    /// </summary>
    public void Free() {
      TObjectHelper.Free(this);
    }
    
    [return: TAliasType(typeof(TClass))]
    public TClass ClassType() {
      return TObjectHelper.ClassType(this);
    }
    
    /// <summary>
    /// These class-level queries take the metaclass as Self, so they answer for whatever class is
    /// passed in rather than for an instance.
    /// </summary>
    [TMethod(4)]
    public static string /* String */ ClassName(TXbrlDefinitionEditFormParameter.MetaClass Self) {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethod(4)]
    public static bool /* Boolean */ ClassNameIs(TXbrlDefinitionEditFormParameter.MetaClass Self, string /* String */ Name) {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethod(4)]
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TXbrlDefinitionEditFormParameter.MetaClass Self) {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethod(4)]
    public static System.Type ClassInfo(TXbrlDefinitionEditFormParameter.MetaClass Self) {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethod(4)]
    public static bool /* Boolean */ InheritsFrom(TXbrlDefinitionEditFormParameter.MetaClass Self, TClass AClass) {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethod(4)]
    public static MemberInfo MethodAddress(TXbrlDefinitionEditFormParameter.MetaClass Self, string /* String */ AName) {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethod(4)]
    public static string /* String */ MethodName(TXbrlDefinitionEditFormParameter.MetaClass Self, MemberInfo /* Pointer */ ACode) {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    /// <summary>
    /// FieldAddress and Dispatch also forward to TObjectHelper, passing this instance.
    /// </summary>
    public object /* Pointer */ FieldAddress(string /* String */ AName) {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message) {
      TObjectHelper.Dispatch(this, ref Message);
    }
    
    /// <summary>
    /// Runs the unit's static setup before this type is first used.
    /// </summary>
    static TXbrlDefinitionEditFormParameter() {
      System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(XbrlDefinitionEditFormUnit.Units.XbrlDefinitionEditFormUnit).TypeHandle);
    }
    
  }
  
}
