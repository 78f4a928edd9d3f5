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

namespace MvClosingAuditCheckListUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("MvClosingAuditCheckListUnit")]
public partial class TMvAdministrationCACheckListModel : TMvBaseClosingAuditCheckListModel
{
  [CLSCompliant(false)]
  [ComVisible(false)]
  public new partial class wg : TMvBaseClosingAuditCheckListModel.rt
  {
    
    public wg()
      : base()
    {
      FInstanceTypeHandle = typeof( TMvAdministrationCACheckListModel ).TypeHandle;
      // Both check-list models link to the same base metaclass, so they are treated as siblings
      // under TMvBaseClosingAuditCheckListModel.
      FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
    }
    
    static wg()
    {
      // The shared instance is created before the class constructor of
      // TMvAdministrationCACheckListModel is forced to run.
      cde = new wg();
      RuntimeHelpers.RunClassConstructor(typeof(TMvAdministrationCACheckListModel).TypeHandle);
    }
    /// <summary>
    /// The fixed form identifier is returned at class level, so it can be read without an instance;
    /// changing it breaks the match with any stored form that uses it.
    /// </summary>
    public override string HardCodedFormId()
    {
      return "administration-check-list";
    }

    /// <summary>
    /// Creates the model for a form item in the navigation tree.
    /// </summary>
    public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
    {
      return new TMvAdministrationCACheckListModel(ItemMd);
    }

    /// <summary>
    /// Creates the model from a saved XML element and its file version; Marker only selects this
    /// overload.
    /// </summary>
    public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None), In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
    {
      return new TMvAdministrationCACheckListModel(ModelElement, FileVersion, Marker);
    }
  }
}


[TUnitName("MvClosingAuditCheckListUnit")]
public partial class TMvCommunicationCACheckListModel : TMvBaseClosingAuditCheckListModel
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class wh : TMvBaseClosingAuditCheckListModel.rt
  {
    
    public wh()
      : base()
    {
      FInstanceTypeHandle = typeof( TMvCommunicationCACheckListModel ).TypeHandle;
      FClassParent = TMvBaseClosingAuditCheckListModel.rt.byr;
    }
    
    static wh()
    {
      cdf = new wh();
      RuntimeHelpers.RunClassConstructor(typeof(TMvCommunicationCACheckListModel).TypeHandle);
    }
    /// <summary>
    /// The fixed identifier for this check-list form; it must differ from the other forms'
    /// identifiers so that each form can be told apart.
    /// </summary>
    public override string HardCodedFormId()
    {
      return "communication";
    }

    /// <summary>
    /// Creates the model for a form item in the navigation tree.
    /// </summary>
    public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd)
    {
      return new TMvCommunicationCACheckListModel(ItemMd);
    }

    /// <summary>
    /// Restores the model from XML, passing the file version through so the constructor can read
    /// that version.
    /// </summary>
    public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None), In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
    {
      return new TMvCommunicationCACheckListModel(ModelElement, FileVersion, Marker);
    }
  }

  }
}
