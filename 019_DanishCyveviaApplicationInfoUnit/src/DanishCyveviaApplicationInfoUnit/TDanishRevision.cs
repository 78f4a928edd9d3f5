/*
 * Supplies TDanishRevision's nested class object y, which is created once in its static
 * constructor and makes new TDanishRevision objects through the parameterless constructor.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi.Classes;
using DanishCyveviaApplicationInfoUnit;
using Borland.Delphi;
namespace DanishCyveviaApplicationInfoUnit
{
    /// <summary>Class TDanishRevision</summary>
    [TUnitName("DanishCyveviaApplicationInfoUnit")]
public partial class TDanishRevision : TDanishCyveviaApplicationInfo  {

    [System.Runtime.InteropServices.ComVisible(false)]
    [CLSCompliant(false)]
  public class y : TDanishCyveviaApplicationInfo.w  {
    public y()  { 
       FInstanceTypeHandle = typeof(TDanishRevision).TypeHandle;
       FClassParent = bv;
    }
    static y() 
    { 
      // Assigned first so that bx is already set when TDanishRevision's own type initializer runs
      // on the next line.
      bx = new y(); 
  System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TDanishRevision).TypeHandle);
    }

        public new virtual object __n44d8890f883820620ec58307() { return new TDanishRevision(); }
}

}
}
