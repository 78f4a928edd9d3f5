// Stand-in for VCL.NET's IDE designer API (Borland.Vcl.Design: DesignIntf, DesignEditors): property editors
// and their registration. Plain: nothing runs outside the IDE; registrations are kept in a list.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using Borland.Delphi;

namespace Borland.Vcl.Design
{
  [Flags] public enum TPropertyAttributes { None = 0, paValueList = 1, paSubProperties = 2, paDialog = 4, paMultiSelect = 8, paAutoUpdate = 16, paSortList = 32, paReadOnly = 64, paRevertable = 128, paFullWidthName = 256, paVolatileSubProperties = 512, paReference = 1024, paNotNestable = 2048 }
  public delegate void TGetStrProc(string S);

  public interface IDesigner
  {
    void Modified();
    void GetComponentNames(Type TypeData, TGetStrProc Proc);
    Component GetComponent(string Name);
    Component Root { get; }
  }

  public class TBasePropertyEditor : TPersistent { }

  public class TPropertyEditor : TBasePropertyEditor
  {
    readonly IDesigner FDesigner; readonly int FPropCount;
    internal readonly List<Component> FComponents = new List<Component>();
    public TPropertyEditor(IDesigner ADesigner, int APropCount) { FDesigner = ADesigner; FPropCount = APropCount; }
    public IDesigner Designer { get { return FDesigner; } }
    public int PropCount { get { return FPropCount; } }
    public Component GetComponent(int Index) { return Index < FComponents.Count ? FComponents[Index] : null; }
    public virtual TPropertyAttributes GetAttributes() { return TPropertyAttributes.paRevertable; }
    public virtual void Edit() { }
    public virtual string GetValue() { return ""; }
    public virtual void SetValue(string Value) { }
    public virtual string GetName() { return ""; }
    public object Value;
    public object GetObjValue() { return Value; }
    public void Modified() { if (FDesigner != null) FDesigner.Modified(); }
  }

  public class TClassProperty : TPropertyEditor
  {
    public class __n7f8f04b40defd0366e2f9c53 : __na21253d601aa31a4612b438b
    {
      public static new __n7f8f04b40defd0366e2f9c53 __nb235c1e93c71e7796b98d39c = new __n7f8f04b40defd0366e2f9c53();
      public __n7f8f04b40defd0366e2f9c53() { FInstanceTypeHandle = typeof(TClassProperty).TypeHandle; }
      public virtual object __n44d8890f883820620ec58307(IDesigner ADesigner, int APropCount) { return new TClassProperty(ADesigner, APropCount); }
    }
    public TClassProperty(IDesigner ADesigner, int APropCount) : base(ADesigner, APropCount) { }
    public override TPropertyAttributes GetAttributes() { return TPropertyAttributes.paMultiSelect | TPropertyAttributes.paSubProperties | TPropertyAttributes.paReadOnly; }
  }

  public class TComponentEditor : TPersistent
  {
    readonly IDesigner FDesigner;
    public TComponentEditor(Component AComponent, IDesigner ADesigner) { Component = AComponent; FDesigner = ADesigner; }
    public readonly Component Component;
    public IDesigner Designer { get { return FDesigner; } }
    public virtual void Edit() { }
    public virtual void ExecuteVerb(int Index) { }
    public virtual string GetVerb(int Index) { return ""; }
    public virtual int GetVerbCount() { return 0; }
  }
  public class TDefaultEditor : TComponentEditor { public TDefaultEditor(Component AComponent, IDesigner ADesigner) : base(AComponent, ADesigner) { } }
}

namespace Borland.Vcl.Design.Units
{
  /// <summary>The DesignIntf unit: property editor registrations (kept for inspection).</summary>
  public static class DesignIntf
  {
    public static readonly List<object[]> PropertyEditors = new List<object[]>();
    public static void RegisterPropertyEditor(Type PropertyType, __na21253d601aa31a4612b438b ComponentClass, string PropertyName, __na21253d601aa31a4612b438b EditorClass)
    { PropertyEditors.Add(new object[] { PropertyType, ComponentClass, PropertyName, EditorClass }); }
  }
  public static class DesignEditors { }
}
namespace Borland.Vcl.Design.DesignIntf { internal static class DesignIntfUnitMarker { } }
namespace Borland.Vcl.Design.DesignEditors { internal static class DesignEditorsUnitMarker { } }
