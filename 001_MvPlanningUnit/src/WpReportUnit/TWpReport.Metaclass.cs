#define WRAPPERS_DEFINED
#region DELPHI NAMESPACE ALIASES
using System;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using AnsiString = Borland.Delphi.AnsiString;
using AnsiChar = System.Char;
using WideString = System.String;
using Int64 = System.Int64;
using Variant = System.Object;
using VarRec_Fake = System.Object;
#endregion 

namespace WpReportUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("WpReportUnit")]
public partial class TWpReport : RendableReportUnit.TRendableReport
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class wa : RendableReportUnit.TRendableReport.__n4ae4ec7e38888d7119370700
  {
    
    public wa()
      : base()
    {
      FInstanceTypeHandle = typeof( TWpReport ).TypeHandle;
      // The parent link points at the TRendableReport metaclass, so inheritance checks on class
      // references pass through TRendableReport.
      FClassParent = RendableReportUnit.TRendableReport.__n4ae4ec7e38888d7119370700.__nb235c1e93c71e7796b98d39c;
    }
    
    static wa()
    {
      // The shared instance is created before the class constructor of TWpReport is forced to run.
      ccy = new wa();
      RuntimeHelpers.RunClassConstructor(typeof(TWpReport).TypeHandle);
    }

    /// <summary>
    /// Creates a report from the app storage unit and a word processor model.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, WordProcessorModelUnit.TWordProcessorModel WordProcessorModel)
    {
      return new TWpReport(AppStorageUnit, WordProcessorModel);
    }
  }

  }
}
