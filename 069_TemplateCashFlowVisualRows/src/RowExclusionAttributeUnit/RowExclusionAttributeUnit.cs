/*
 * Supplies the row exclusion attribute. TRowExclusionAttributeConstructor registers itself as a
 * unit-wide instance, creates two actions (edit kinds and synchronize) that are enabled only while
 * a template row manager is set, and creates a TRowExclusionAttribute only for one fixed id.
 * TRowExclusionAttributeMetaData keeps the list of exclusion kinds for a row manager under that
 * same id, stores it as comma text in a "kinds" node, and GetInstance finds it on a manager or
 * creates and adds it there.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Vcl;
using Borland.Delphi;
using CustomDataRows;
using CustomTemplateRows;

using AccountRowManagerTypes;
using RowAttributeFactoryUnit;
using EditRowExclusionsFormUnit;
using RowExclusionSyncronizeFormUnit;
using AccountRowManagerXml;
using RowAttributeUnit;

       namespace RowExclusionAttributeUnit
{
  internal partial class TRowExclusionAttributeConstructor : IRowAttributeConstructor, IDisposable
  {


    internal TAction FEditKindsAction;
    internal TAction FSyncronizeDuplicatesAction;
    /// <summary>
    /// Both actions stay disabled while this is null; the execute handlers pass it to the dialogs.
    /// </summary>
    internal TCustomTemplateDataRowManager FTemplateRowManager;
    protected internal bool Disposed_ = false;
    internal void EditKindsExecute(object Sender)
    {
      // AutoCreate is true, so the manager gets metadata if it had none, and the dialog then edits
      // the metadata's kind list in place when OK is chosen.
      TRowExclusionAttributeMetaData tmpMetaData = TRowExclusionAttributeMetaData.GetInstance(TRowExclusionAttributeMetaData.at.pf, FTemplateRowManager, true);
      TEditRowExclusionsForm.ShowDlg(EditRowExclusionsFormUnit.TEditRowExclusionsForm.au.pg, tmpMetaData.FKindList);
    }
  
    internal void EditKindsUpdate(object Sender)
    {
      FEditKindsAction.Enabled = FTemplateRowManager != null;
    }
  
    internal void SyncronizeDuplicatesExecute(object Sender)
    {
      TRowExclusionSyncronizeForm.Execute(FTemplateRowManager);
    }
  
    internal void SyncronizeDuplicatesUpdate(object Sender)
    {
      FSyncronizeDuplicatesAction.Enabled = FTemplateRowManager != null;
    }
  
    /// <summary>
    /// Storing this in the unit field makes it the object returned by GetInstance; a later
    /// construction replaces it.
    /// </summary>
    public TRowExclusionAttributeConstructor()
      : base()
    {
      FEditKindsAction = new TAction(null);
      FEditKindsAction.Caption = "Edit exclusion kinds";
      FEditKindsAction.OnExecute += new TNotifyEvent(this.EditKindsExecute);
      FEditKindsAction.OnUpdate += new TNotifyEvent(this.EditKindsUpdate);
      FSyncronizeDuplicatesAction = new TAction(null);
      FSyncronizeDuplicatesAction.Caption = "Syncronize exclusion kinds";
      FSyncronizeDuplicatesAction.OnExecute += new TNotifyEvent(this.SyncronizeDuplicatesExecute);
      FSyncronizeDuplicatesAction.OnUpdate += new TNotifyEvent(this.SyncronizeDuplicatesUpdate);
      RowExclusionAttributeUnit.Units.RowExclusionAttributeUnit.RowExclusionAttributeConstructorInstance = this;
    }

    /// <summary>
    /// Frees both actions and clears the unit field, after which GetInstance returns null; the
    /// Disposed_ flag makes repeated calls do nothing.
    /// </summary>
    public virtual void Dispose()
    {
      if (!Disposed_) {
        FEditKindsAction.Free();
        FSyncronizeDuplicatesAction.Free();
        RowExclusionAttributeUnit.Units.RowExclusionAttributeUnit.RowExclusionAttributeConstructorInstance = null;
        Disposed_ = true;
      }
    }
  
    /// <summary>
    /// Exact string match against the attribute id; any other id yields null.
    /// </summary>
    public IRowAttribute CreateRowAttribute(string aId, TRowAttributeKind aKind)
    {
      if (aId == "{F4030340-5072-4AA3-A6FD-EE7077056C52}")
        return new TRowExclusionAttribute(aKind);
      else
        return null;
    }
    
    public static TRowExclusionAttributeConstructor GetInstance(TRowExclusionAttributeConstructor.ar Self)
    {
      return RowExclusionAttributeUnit.Units.RowExclusionAttributeUnit.RowExclusionAttributeConstructorInstance;
    }

    /// <summary>
    /// These members forward TObject-style operations to TObjectHelper for this class.
    /// </summary>
    public void Free()
    {
      TObjectHelper.Free(this);
    }

    [return: TAliasType(typeof(TClass))]
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    public static string ClassName(TRowExclusionAttributeConstructor.ar Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    public static bool ClassNameIs(TRowExclusionAttributeConstructor.ar Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [return: TAliasType(typeof(TClass))]
    public static TClass ClassParent(TRowExclusionAttributeConstructor.ar Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    public static System.Type ClassInfo(TRowExclusionAttributeConstructor.ar Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    public static bool InheritsFrom(TRowExclusionAttributeConstructor.ar Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    

    public static System.Reflection.MemberInfo MethodAddress(TRowExclusionAttributeConstructor.ar Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }

    
    public static string MethodName(TRowExclusionAttributeConstructor.ar Self, System.Reflection.MemberInfo ACode)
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
    static TRowExclusionAttributeConstructor()
    {
      RuntimeHelpers.RunClassConstructor(typeof(RowExclusionAttributeUnit.Units.RowExclusionAttributeUnit).TypeHandle);
    }
  }
  
  
  [TUnitName("RowExclusionAttributeUnit")]
  public partial class TRowExclusionAttributeMetaData : TCustomRowAttributeMetaData, IDisposable
  {



    /// <summary>
    /// Id=Description pairs, in the same form the edit dialogs read and write.
    /// </summary>
    internal TStringList FKindList;
    protected internal bool Disposed_ = false;
    
    /// <summary>
    /// The base is keyed by the same id that CreateRowAttribute and GetInstance use.
    /// </summary>
    public TRowExclusionAttributeMetaData()
      : base("{F4030340-5072-4AA3-A6FD-EE7077056C52}")
    {
      FKindList = new TStringList();
    }

    public virtual void Dispose()
    {
      if (!Disposed_) {
        FKindList.Free();
        Disposed_ = true;
      }
    }
  
    public override void ReadData(IXMLAttributeMetaData aMetaData)
    {
      base.ReadData(aMetaData);
      // CommaText splits on commas and honours quotes, so the text A=Alpha,"B=Bravo two" loads two
      // entries.
      FKindList.CommaText = aMetaData.GetChildNodes().GetNode("kinds").GetText();
    }
  
    public override void WriteData(IXMLAttributeMetaData XMLAttributeMetaData)
    {
      base.WriteData(XMLAttributeMetaData);
      XMLAttributeMetaData.GetChildNodes().GetNode("kinds").SetText(FKindList.CommaText);
    }
  
    /// <summary>
    /// Looks the metadata up by id on the manager's attribute metadata; if it is missing and
    /// AutoCreate is true, a new one is created and added. The result is the cast value of
    /// GetInstance(), or null when it is missing and AutoCreate is false.
    /// </summary>
    public static TRowExclusionAttributeMetaData GetInstance(TRowExclusionAttributeMetaData.at Self, CustomDataRows.TCustomDataRowManager aRowManager, [DefaultParameterValue(true)] bool AutoCreate)
    {
      IRowAttributeMetaData tmpRowAttMetaData = aRowManager.RowAttributesMetaData["{F4030340-5072-4AA3-A6FD-EE7077056C52}"];
      
      if (tmpRowAttMetaData == null & AutoCreate)
      {
        tmpRowAttMetaData = new TRowExclusionAttributeMetaData();
        aRowManager.RowAttributesMetaData.AddMetaData(tmpRowAttMetaData);
      }

      if (tmpRowAttMetaData != null)
        return ((TRowExclusionAttributeMetaData)(tmpRowAttMetaData.GetInstance()));
      else
        return null;
    }
    
    /// <summary>
    /// Returns the live list, so changes made through it reach what WriteData stores.
    /// </summary>
    [Browsable(false)]
    public TStringList Kinds
    {
      get
      {
        return FKindList;
      }
    }
    static TRowExclusionAttributeMetaData()
    {
      RuntimeHelpers.RunClassConstructor(typeof(RowExclusionAttributeUnit.Units.RowExclusionAttributeUnit).TypeHandle);
    }
  }
}
