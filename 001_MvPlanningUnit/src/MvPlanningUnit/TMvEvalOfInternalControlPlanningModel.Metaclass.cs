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

namespace MvPlanningUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("MvPlanningUnit")]
public partial class TMvEvalOfInternalControlPlanningModel : TMvPlanningModel
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class wj : TMvPlanningModel.me
  {
    
    public wj()
      : base()
    {
      FInstanceTypeHandle = typeof( TMvEvalOfInternalControlPlanningModel ).TypeHandle;
      // The parent link points at the TMvPlanningModel metaclass, so inheritance checks on class
      // references pass through TMvPlanningModel.
      FClassParent = TMvPlanningModel.me.btg;
    }
    
    static wj()
    {
      // The shared instance is created before the class constructor of
      // TMvEvalOfInternalControlPlanningModel is forced to run.
      cdh = new wj();
      RuntimeHelpers.RunClassConstructor(typeof(TMvEvalOfInternalControlPlanningModel).TypeHandle);
    }
    /// <summary>
    /// The fixed form identifier for this planning form, available at class level; changing it
    /// breaks the match with any stored reference to it.
    /// </summary>
    public override string HardCodedFormId()
    {
      return "EvalOfInternalControl";
    }

    public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
    {
      return new TMvEvalOfInternalControlPlanningModel(ItemMd);
    }

    /// <summary>
    /// Restores the planning model from XML; Marker only selects this overload.
    /// </summary>
    public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None), In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
    {
      return new TMvEvalOfInternalControlPlanningModel(ModelElement, FileVersion, Marker);
    }
  }

  }
}
