#define WRAPPERS_DEFINED
#region DELPHI NAMESPACE ALIASES
using System;
using System.Windows.Forms;
using System.ComponentModel;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsiString = Borland.Delphi.AnsiString;
using AnsiChar = System.Char;
using WideString = System.String;
using Int64 = System.Int64;
using Variant = System.Object;
using VarRec_Fake = System.Object;
#endregion 

namespace TransferToKlientDataModuleUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("TransferToKlientDataModuleUnit")]
public partial class TTransferToKlientDataModule : TDataModule
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class vr : Borland.Vcl.TDataModule.__ncd3e8ee23cdc877b289c611b
  {
    
    public vr()
      : base()
    {
      FInstanceTypeHandle = typeof( TTransferToKlientDataModule ).TypeHandle;
      // The parent link points at the TDataModule metaclass, so inheritance checks on class
      // references pass through TDataModule.
      FClassParent = Borland.Vcl.TDataModule.__ncd3e8ee23cdc877b289c611b.__nb235c1e93c71e7796b98d39c;
    }
    
    static vr()
    {
      // The shared instance is created before the class constructor of TTransferToKlientDataModule
      // is forced to run.
      ccp = new vr();
      RuntimeHelpers.RunClassConstructor(typeof(TTransferToKlientDataModule).TypeHandle);
    }
    /// <summary>
    /// Overrides the owner-based creation, so that creating this class by reference yields the
    /// derived data module.
    /// </summary>
    public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
    {
      return new TTransferToKlientDataModule(AOwner);
    }

    /// <summary>
    /// Dummy and Marker only choose the constructor overload and are passed on as given.
    /// </summary>
    public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [DefaultParameterValue(0)] int Dummy, [DefaultParameterValue(Borland.Vcl.TDataModule.__nd1a772a4158d8e747f033a34.None), In] Borland.Vcl.TDataModule.__nd1a772a4158d8e747f033a34 Marker)
    {
      return new TTransferToKlientDataModule(AOwner, Dummy, Marker);
    }
  }
}


[TUnitName("TransferToKlientDataModuleUnit")]
public partial class TBaseInfoList : SortedObjectListUnit.TSortedObjectList
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class vs : SortedObjectListUnit.TSortedObjectList.__nfc644e9d1568c363e14b4e80
  {
    
    public vs()
      : base()
    {
      FInstanceTypeHandle = typeof( TBaseInfoList ).TypeHandle;
      // The parent link points at the TSortedObjectList metaclass, so inheritance checks on class
      // references pass through TSortedObjectList.
      FClassParent = SortedObjectListUnit.TSortedObjectList.__nfc644e9d1568c363e14b4e80.__nb235c1e93c71e7796b98d39c;
    }
    
    static vs()
    {
      // The shared instance is created before the class constructor of TBaseInfoList is forced to
      // run.
      ccq = new vs();
      RuntimeHelpers.RunClassConstructor(typeof(TBaseInfoList).TypeHandle);
    }

    public virtual object __n44d8890f883820620ec58307()
    {
      return new TBaseInfoList();
    }
  }
}


[TUnitName("TransferToKlientDataModuleUnit")]
public partial class TBaseInfoObj : System.IDisposable
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class vt : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vt()
      : base()
    {
      FInstanceTypeHandle = typeof( TBaseInfoObj ).TypeHandle;
    }
    
    static vt()
    {
      ccr = new vt();
      RuntimeHelpers.RunClassConstructor(typeof(TBaseInfoObj).TypeHandle);
    }

    /// <summary>
    /// Passes the organisation number, file path and company name to the constructor in that order.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307([In] string aOrgNumber, [In] string aFilePath, [In] string aCompanyName)
    {
      return new TBaseInfoObj(aOrgNumber, aFilePath, aCompanyName);
    }
  }
}


[TUnitName("TransferToKlientDataModuleUnit")]
public partial class TFiscalYearInfo
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class vu : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vu()
      : base()
    {
      FInstanceTypeHandle = typeof( TFiscalYearInfo ).TypeHandle;
    }
    
    static vu()
    {
      // The shared instance is created before the class constructor of TFiscalYearInfo is forced
      // to run.
      ccs = new vu();
      RuntimeHelpers.RunClassConstructor(typeof(TFiscalYearInfo).TypeHandle);
    }

    /// <summary>
    /// Creates a fiscal-year record from its start date and end date.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307(Borland.Delphi.TDateTime StartDate, Borland.Delphi.TDateTime EndDate)
    {
      return new TFiscalYearInfo(StartDate, EndDate);
    }
  }
}


[TUnitName("TransferToKlientDataModuleUnit")]
public partial class EBaseInfoException : System.Exception
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class vv : Borland.Delphi.__na21253d601aa31a4612b438b
  {
    
    public vv()
      : base()
    {
      FInstanceTypeHandle = typeof( EBaseInfoException ).TypeHandle;
    }
    
    static vv()
    {
      // The shared instance is created before the class constructor of EBaseInfoException is
      // forced to run.
      cct = new vv();
      RuntimeHelpers.RunClassConstructor(typeof(EBaseInfoException).TypeHandle);
    }

    /// <summary>
    /// The three overloads match the usual exception constructors: no arguments, a message, and a
    /// message with an inner exception.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307()
    {
      return new EBaseInfoException();
    }

    public virtual object __n44d8890f883820620ec58307(string message)
    {
      return new EBaseInfoException(message);
    }

    public virtual object __n44d8890f883820620ec58307(string message, System.Exception innerException)
    {
      return new EBaseInfoException(message, innerException);
    }
  }

  }
}
