using System;
using System.ComponentModel.Design;
using System.Windows.Forms;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Delphi.SysUtils;
using Borland.Vcl.ComCtrls;
using Borland.Vcl.StdCtrls;
using Borland.Vcl.Menus;
using Borland.Vcl.TabNotBk;
using Borland.Vcl.ExtCtrls;
using Borland.Vcl.ImgList;
using Borland.Vcl.CheckLst;
using Borland.Vcl.ToolWin;
using Borland.Vcl.Mask;
using Borland.Vcl.Dialogs;
using Borland.VclRtl.Classes;
using Borland.Vcl.Controls;
using Borland.Vcl.Comctrls;
using Borland.Vcl.Forms;
using Borland.Vcl.Graphics;
using Borland.Vcl.Db;
using Borland.Vcl.ActnList;
using Borland.Vcl.DbCtrls;
using Borland.Vcl.Grids;

using RowAttributeUnit;
using RowAttributeFactoryUnit;
using AccountRowManagerTypes;
using EditProcessFormUnit;
using AccountRowManagerXml;
using CustomDataRows;
using CustomTemplateRows;


using Borland.Vcl;



namespace ProcessRowAttributeUnit
{
  namespace Units
  {
#if ROW_UNIT_REPEAT // repeat: the fuller ProcessRowAttributeUnit is built from another file
    public class ProcessRowAttributeUnit {}
#endif
  }

  internal partial class TProcessRowAttributeConstructor : IRowAttributeConstructor, IDisposable
  {
    
    internal static TProcessRowAttributeConstructor FInstance;
    internal TAction FEditProcessAction;
    /// <summary>
    /// Set from outside before the action runs; EditProcessExecute dereferences it without a null
    /// check.
    /// </summary>
    internal TCustomTemplateDataRowManager FTemplateRowManager;
    protected internal bool Disposed_;
    
    /// <summary>
    /// Creates and registers empty process metadata on first use, so the editor always has a list
    /// to work on.
    /// </summary>
    internal void EditProcessExecute(object Sender)
    {
      IRowAttributeMetaData metaData = default(IRowAttributeMetaData);
      metaData = FTemplateRowManager.RowAttributesMetaData["{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}"];
      if (metaData == null)
      {
        metaData = new TProcessRowAttributeMetaData();
        FTemplateRowManager.RowAttributesMetaData.AddMetaData(metaData);
      }
      EditProcesses(metaData, FTemplateRowManager.Languages);
    }
    
    internal void EditProcessUpdate(object Sender)
    {
      TAction localFEditProcessAction = default(TAction);
      localFEditProcessAction = FEditProcessAction;
      // The action is disabled until a template manager is set and that manager already has
      // process metadata. Execute itself can also create that metadata.
      if (FTemplateRowManager == null || FTemplateRowManager.RowAttributesMetaData["{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}"] == null)
      {
        localFEditProcessAction.Enabled = false;
      }
      else
      {
        localFEditProcessAction.Enabled = true;
      }
    }
    
    public TProcessRowAttributeConstructor()
    {
      FEditProcessAction = new TAction(null);
      FEditProcessAction.Caption = WorkpageRowAttributeStrings.Units.WorkpageRowAttributeStrings.EditProcessActionCaption;
      FEditProcessAction.OnExecute = EditProcessExecute;
      FEditProcessAction.OnUpdate = EditProcessUpdate;
      FInstance = this;
    }
    
    public virtual void Dispose()
    {
      if (! Disposed_)
      {
        FEditProcessAction.Free();
        FInstance = null;
        Disposed_ = true;
      }
    }
    
    public IRowAttribute CreateRowAttribute(string aId, TRowAttributeKind aKind)
    {
      IRowAttribute Result = default(IRowAttribute);
      if (aId == "{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}")
      {
        // The id must match the metadata id below and the id searched for in the workpage unit, or
        // lookups will miss these attributes.
        Result = new TProcessRowAttribute(aKind, null, true);
      }
      else
      {
        Result = null;
      }
      return Result;
    }
    
    /// <summary>
    /// The dialog edits FProcesses in place; listeners are notified afterwards in every case,
    /// whatever the dialog outcome.
    /// </summary>
    public void EditProcesses(IRowAttributeMetaData aData, TStrings aLanguages)
    {
      TProcessRowAttributeMetaData localAData = default(TProcessRowAttributeMetaData);
      localAData = ((TProcessRowAttributeMetaData) aData.GetInstance());
      TEditProcessesForm.ShowDlg(TEditProcessesForm.MetaClass.Instance, localAData.FProcesses, aLanguages);
      localAData.ProcessesUpdated();
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static TProcessRowAttributeConstructor GetInstance(MetaClass Self)
    {
      TProcessRowAttributeConstructor Result = default(TProcessRowAttributeConstructor);
      if (FInstance == null)
      {
        FInstance = new TProcessRowAttributeConstructor();
      }
      Result = FInstance;
      return Result;
    }
    
    public void Free()
    {
      TObjectHelper.Free(this);
    }
    
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static string ClassName(MetaClass Self)
    {
      return TObjectHelper.ClassName(Self);
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static bool ClassNameIs(MetaClass Self, [InAttribute] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static TClass ClassParent(MetaClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static Type ClassInfo(MetaClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static bool InheritsFrom(MetaClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static System.Reflection.MemberInfo MethodAddress(MetaClass Self, [InAttribute] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    }
    
    [TMethodAttribute(TMethodImplementationFlags.InlineAsStatic)]
    public static string MethodName(MetaClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    }
    
    public object FieldAddress([InAttribute] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    }
    
    public void Dispatch(ref object Message)
    {
      TObjectHelper.Dispatch(this, ref Message);
    }
  }


  /// <summary>
  /// Holds the process list shared by process attributes of one manager and notifies listeners
  /// through Notifier when it changes.
  /// </summary>
  [TUnitNameAttribute("ProcessRowAttributeUnit")]
  public class TProcessRowAttributeMetaData : TCustomRowAttributeMetaData, IDisposable
  {
    
    internal TProcessList FProcesses;
    protected internal bool Disposed_;
    
    /// <summary>
    /// Notifier may be unset, for example before the metadata is registered, in which case no
    /// notification is sent.
    /// </summary>
    internal void ProcessesUpdated()
    {
      if (get_Notifier() != null)
      {
        object obj = null;
        get_Notifier()(this, TRowAttributeMetaDataCommand.ramdcAttributeChanged, ref obj);
      }
    }
    
    public TProcessRowAttributeMetaData() : 
    base("{B003E1C4-D67C-489E-B0C0-477FAEF26FBB}")
    {
      FProcesses = new TProcessList();
    }
    
    public virtual void Dispose()
    {
      if (! Disposed_)
      {
        FProcesses.Free();
        Disposed_ = true;
      }
    }
    
    public override void WriteData(IXMLAttributeMetaData XMLAttributeMetaData)
    {
      base.WriteData(XMLAttributeMetaData);
      TProcess.Write(TProcess.MetaClass.Instance, FProcesses, XMLAttributeMetaData);
    }
    
    /// <summary>
    /// The list is cleared before reading so it is replaced rather than appended to, and listeners
    /// are told after the load.
    /// </summary>
    public override void ReadData(IXMLAttributeMetaData XMLAttributeMetaData)
    {
      base.ReadData(XMLAttributeMetaData);
      FProcesses.Clear();
      TProcess.Read(TProcess.MetaClass.Instance, FProcesses, XMLAttributeMetaData.GetChildNodes());
      ProcessesUpdated();
    }
    
    /// <summary>
    /// Returns a new list in process order; the caller owns it and must free it.
    /// </summary>
    public TStrings GetProcessIdList()
    {
      TStrings Result = default(TStrings);
      int i = default(int);
      Result = new TStringList();
      for (i = 0; i <= FProcesses.Count - 1; i ++)
      {
        Result.Add(FProcesses[i].ProcessId);
      }
      return Result;
    }
  }
}
