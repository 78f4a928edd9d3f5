/*
 * Represents one form instance of a Delf root as a model held by TDelfModelManager. The
 * constructor finds the form data by form id and records the root and instance. It then has the
 * form created in the package store and keeps the address that comes back. The query helpers
 * extend that address with attribute names to read values from the store. RepaintField and
 * ChangeField wrap a page and field number in a parameter object and pass it to the model's
 * observers under codes 0 and 1.
 */
using System;
using System.ComponentModel;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace DelfModelUnit
{
  [TUnitName("DelfModelUnit")]
  public class TDelfModel : CYVEVIAModelUnit.TMEPModel
  {
    
    /// <summary>
    /// Form definition for the form id; it is never null after construction because the constructor
    /// throws otherwise, and FormId relies on that.
    /// </summary>
    DelfPackageDataUnit.TDelfFormData FFormData;
    DelfAddressUnit.IDelfAddress FFormAddress;
    /// <summary>
    /// Cached QCurrPage attribute address, built on the first GetQueryPage call for a query form
    /// and reused afterwards.
    /// </summary>
    DelfAddressUnit.IDelfAddress FCurrentQueryPageAddress;
    /// <summary>
    /// Untyped objects kept for callers through DCPtr and FEPtr; the model itself never reads them.
    /// </summary>
    object FDCPtr;
    object FFEPtr;
    int FRootId;
    int FInstance;
    int FInstanceCounter;

    internal string GetFormId()
    {
      return this.FFormData.FormId;
    } // GetFormId
    
    internal int GetInstance()
    {
      return this.FInstance;
    } // GetInstance
    
    internal int GetRoot()
    {
      return this.FRootId;
    } // GetRoot
    
    public TDelfModel(DataModelTypes.IMEPModelManager aModelManager, [In] string aFormId, int aInstance) : base(aModelManager)
    {
      DelfModelManagerUnit.TDelfModelManager ModelManager = default;
        
      // The manager must be a TDelfModelManager, because its root id and package id decide where
      // the form is created.
      ModelManager = ((DelfModelManagerUnit.TDelfModelManager)(aModelManager.GetInstance()));
      this.FFormData = DelfPackageDataUnit.TDelfPackageData.GetInstance().GetFormData(aFormId);
      // Form data is checked before CreateForm, so an unknown form id throws without creating
      // anything in the store.
      if (this.FFormData == null)
      {
        throw new Exception(SysUtils.Format("TDelfModel.Create: FormId \"%s\" does not exist.", new object[]
        { aFormId}));
      }
      this.FRootId = ModelManager.RootId;
      this.FInstance = aInstance;
      // CreateForm fills FFormAddress by reference, and a failed call throws with the form id and
      // instance.
      if (!DelfFormsUnit.TDelfForms.CreateForm(ModelManager.PackageId, ModelManager.RootId, aFormId, aInstance, ref this.FFormAddress) )
      {
        throw new Exception(SysUtils.Format("TDelfModel.Create: CreateForm \"%s, %d\" failed.", new object[]
        { aFormId,aInstance}));
      }
    } // Create

    public bool IsQueryForm()
    {
      bool result = default;
      DelfAddressUnit.IDelfAddress Address = default;
      try
      {
        // Any failure to build the address or read the attribute is treated as "not a query form".
        Address = this.FFormAddress.NewExtendWithAttribute("QIsQueryDocument", true);
        result = DelfAttributesUnit.TDelfAttributes.GetBoolAttribute(Address);
      }
      catch (Exception)
      {
        result = false;
      } // try/catch
      return result;
    } // IsQueryForm
    
    public System.Int32 GetQueryPage()
    {
      System.Int32 result = default;
      // Non-query forms report page 0. For query forms only the address is cached and the integer
      // is read again on each call, so a changed current page is seen.
      if (this.IsQueryForm())
      {
        if (this.FCurrentQueryPageAddress == null)
        {
          try
          {
            // A failure here is rethrown with the form id and attribute name; errors from reading
            // the value below pass through unchanged.
            this.FCurrentQueryPageAddress = this.FFormAddress.NewExtendWithAttribute("QCurrPage", true);
          }
          catch (Exception)
          {
            throw new Exception(SysUtils.Format("%s is missing attribute %s", new object[]
            { this.FormId,"QCurrPage"}));
          } // try/catch
        }
        result = DelfAttributesUnit.TDelfAttributes.GetIntAttribute(this.FCurrentQueryPageAddress);
      }
      else
      {
        result = 0;
      }
      return result;
    } // GetQueryPage
    

    public void RepaintField(System.Int32 aPageIndex, System.Int32 aFieldNo)
    {
      // Observer code 0 means repaint this page and field; the parameter is freed as soon as
      // NotifyObservers returns, so observers must not keep it.
      TdvRepaintFieldParam Param = new TdvRepaintFieldParam();
      Param.PageIndex = aPageIndex;
      Param.FieldNo = aFieldNo;
      NotifyObservers(0, Param);
      Param.Free();
    } // RepaintField
    
    public void ChangeField(System.Int32 aFieldNo)
    {
      // Observer code 1 carries only the field number, and its parameter is freed the same way.
      TdvChangeFieldParam Param = new TdvChangeFieldParam();
      Param.FieldNo = aFieldNo;
      NotifyObservers(1, Param);
      Param.Free();
    } // ChangeField
    
    [Browsable(false)]
    public System.Object DCPtr
    {
      get
      {
        return this.FDCPtr;
      }
      set => this.FDCPtr = value;
    }
    
    [Browsable(false)]
    public System.Object FEPtr
    {
      get
      {
        return this.FFEPtr;
      }
      set => this.FFEPtr = value;
    }
    
    [Browsable(false)]
    public DelfAddressUnit.IDelfAddress FormAddress
    {
      get
      {
        return this.FFormAddress;
      }
    }
    
    [Browsable(false)]
    public System.Int32 RootId
    {
      get
      {
        return this.GetRoot();
      }
    }
    
    [Browsable(false)]
    public System.String FormId
    {
      get
      {
        return this.GetFormId();
      }
    }
    
    [Browsable(false)]
    public System.Int32 Instance
    {
      get
      {
        return this.GetInstance();
      }
    }
    
    [Browsable(false)]
    public DelfPackageDataUnit.TDelfFormData FormData
    {
      get
      {
        return this.FFormData;
      }
    }
    
    /// <summary>
    /// Not set by the constructor, so it starts at 0 until a caller assigns it.
    /// </summary>
    [Browsable(false)]
    public System.Int32 InstanceCounter
    {
      get
      {
        return this.FInstanceCounter;
      }
      set => this.FInstanceCounter = value;
    }
  } // TDelfModel

  /// <summary>
  /// Parameter for repaint notifications; apart from its two public fields it only forwards the
  /// standard object methods to TObjectHelper.
  /// </summary>
  [TUnitName("DelfModelUnit")]
  public class TdvRepaintFieldParam 
  {
    
    public System.Int32 PageIndex;
    public System.Int32 FieldNo;

    public void Free()
    {
      TObjectHelper.Free(this);
    } // Free
    
    public TClass ClassType()
    {
      return TObjectHelper.ClassType(this);
    } // ClassType
    
    [TMethod(TMethodKind.Class)]
    public static System.String ClassName(TClass Self)
    {
      return TObjectHelper.ClassName(Self);
    } // ClassName
    
    [TMethod(TMethodKind.Class)]
    public static System.Boolean ClassNameIs(TClass Self, [In] string Name)
    {
      return TObjectHelper.ClassNameIs(Self, Name);
    } // ClassNameIs
    
    [TMethod(TMethodKind.Class)]
    public static TClass ClassParent(TClass Self)
    {
      return TObjectHelper.ClassParent(Self);
    } // ClassParent
    
    [TMethod(TMethodKind.Class)]
    public static System.Type ClassInfo(TClass Self)
    {
      return TObjectHelper.ClassInfo(Self);
    } // ClassInfo
    
    [TMethod(TMethodKind.Class)]
    public static System.Boolean InheritsFrom(TClass Self, TClass AClass)
    {
      return TObjectHelper.InheritsFrom(Self, AClass);
    } // InheritsFrom
    
    [TMethod(TMethodKind.Class)]
    public static System.Reflection.MemberInfo MethodAddress(TClass Self, [In] string AName)
    {
      return TObjectHelper.MethodAddress(Self, AName);
    } // MethodAddress
    
    [TMethod(TMethodKind.Class)]
    public static System.String MethodName(TClass Self, System.Reflection.MemberInfo ACode)
    {
      return TObjectHelper.MethodName(Self, ACode);
    } // MethodName
    
    public System.Object FieldAddress([In] string AName)
    {
      return TObjectHelper.FieldAddress(this, AName);
    } // FieldAddress
    
    public void Dispatch( ref object Message)
    {
      // Forwards message dispatch to TObjectHelper, passing the message by reference.
      TObjectHelper.Dispatch(this,ref Message);
    } // Dispatch
    
  } // TdvRepaintFieldParam
} // DelfModelUnit
