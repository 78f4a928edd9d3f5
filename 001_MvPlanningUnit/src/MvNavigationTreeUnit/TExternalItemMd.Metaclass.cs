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

namespace MvNavigationTreeUnit
{
  using Borland.Delphi;
   using Borland.Vcl;

  
  
[TUnitName("MvNavigationTreeUnit")]
public partial class TExternalItemMd : TItemMd
{
  [ComVisible(false)]
  [CLSCompliant(false)]
  public new partial class wi : TItemMd.fl
  {
    
    public wi()
      : base()
    {
      FInstanceTypeHandle = typeof( TExternalItemMd ).TypeHandle;
      // The parent link points at the TItemMd metaclass, the same parent as TActionItemMd.
      FClassParent = TItemMd.fl.bmr;
    }
    
    static wi()
    {
      // The shared instance is created before the class constructor of TExternalItemMd is forced
      // to run.
      cdg = new wi();
      RuntimeHelpers.RunClassConstructor(typeof(TExternalItemMd).TypeHandle);
    }

    /// <summary>
    /// The four two-string creators all take the same parameter shape; only their distinct names
    /// and Marker enum types tell them apart, as a linked file path, a file path, a unique id, or a
    /// URL.
    /// </summary>
    public virtual object __n121a9c36d99f9074133ef109([In] string LinkedFilePath, [In] string ACaption, [DefaultParameterValue(TExternalItemMd.afe.None), In] TExternalItemMd.afe Marker)
    {
      return new TExternalItemMd(LinkedFilePath, ACaption, Marker);
    }

    /// <summary>
    /// Creates the item from a file path and a caption, using the aff marker overload.
    /// </summary>
    public virtual object __nd67909125fff9d81177b4e99([In] string FilePath, [In] string ACaption, [DefaultParameterValue(TExternalItemMd.aff.None), In] TExternalItemMd.aff Marker)
    {
      return new TExternalItemMd(FilePath, ACaption, Marker);
    }

    /// <summary>
    /// Creates the item from a unique id and a caption, using the afg marker overload.
    /// </summary>
    public virtual object __ne14ed59b3b2c16ef301b6e2a([In] string UniqueId, [In] string ACaption, [DefaultParameterValue(TExternalItemMd.afg.None), In] TExternalItemMd.afg Marker)
    {
      return new TExternalItemMd(UniqueId, ACaption, Marker);
    }

    /// <summary>
    /// Creates the item from a URL and a caption, using the afh marker overload.
    /// </summary>
    public virtual object __n05ac15ff6ce3a60480acde58([In] string Url, [In] string ACaption, [DefaultParameterValue(TExternalItemMd.afh.None), In] TExternalItemMd.afh Marker)
    {
      return new TExternalItemMd(Url, ACaption, Marker);
    }

    /// <summary>
    /// Creates the item from a model XML element and its file version.
    /// </summary>
    public override object __n566f5a29dca06cb94da5635f(IXMLNode ModelElement, string FileVersion, [DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.None), In] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker)
    {
      return new TExternalItemMd(ModelElement, FileVersion, Marker);
    }

    /// <summary>
    /// The remaining overloads repeat the TItemMd-style constructors, so this class can be created
    /// by reference in the same ways as other items.
    /// </summary>
    public virtual object __n44d8890f883820620ec58307([In] string Caption, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
    {
      return new TExternalItemMd(Caption, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
    }

    public virtual object __n44d8890f883820620ec58307([In] string Caption, [In] string ActiveStageStr, string Guid, [DefaultParameterValue(false)] bool IsMenu, [DefaultParameterValue(false)] bool IsDefault, [DefaultParameterValue(true)] bool Signable, [DefaultParameterValue(TVisible.vsNotSet)] TVisible IsManuallyChecked)
    {
      return new TExternalItemMd(Caption, ActiveStageStr, Guid, IsMenu, IsDefault, Signable, IsManuallyChecked);
    }

    public virtual object __n44d8890f883820620ec58307([In] string Id)
    {
      return new TExternalItemMd(Id);
    }

    public virtual object __n44d8890f883820620ec58307([In] string Id, [In] string Caption)
    {
      return new TExternalItemMd(Id, Caption);
    }

    public virtual object __n44d8890f883820620ec58307()
    {
      return new TExternalItemMd();
    }
  }

  }
}
