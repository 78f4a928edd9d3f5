/*
 * Gives TAttachFilesForm a metaclass. The nested MetaTAttachFilesForm stores the form's runtime
 * type handle and a parent metaclass, keeps one shared Instance built by its static constructor,
 * and creates new forms through two overridden factory methods.
 */
using System;

using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
namespace AttachFilesFormUnit
{
  [Borland.Delphi.TUnitNameAttribute("AttachFilesFormUnit")]
  public partial class TAttachFilesForm : Borland.Vcl.TForm
  {
    [System.CLSCompliant(false)]
    [System.Runtime.InteropServices.ComVisibleAttribute(false)]
    public partial class MetaTAttachFilesForm : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3
    {
      public MetaTAttachFilesForm()
      {
        this.FInstanceTypeHandle = typeof(TAttachFilesForm).TypeHandle;
        this.FClassParent = Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3.__nb235c1e93c71e7796b98d39c;
      }
      static MetaTAttachFilesForm()
      {
        // Instance is assigned before TAttachFilesForm's class constructor is forced to run, so
        // Instance is already non-null while that constructor runs.
        Instance = new TAttachFilesForm.MetaTAttachFilesForm();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TAttachFilesForm).TypeHandle);
      }
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        return new TAttachFilesForm(AOwner);
      }
      /// <summary>
      /// Dummy and bam pass through unchanged; the attributes record 0 and bafNone as their default
      /// values.
      /// </summary>
      public override object __n031d950c2947446590b0e203(System.ComponentModel.Component AOwner, [System.Runtime.InteropServices.DefaultParameterValueAttribute(0)] int Dummy, [System.Runtime.InteropServices.InAttribute()][System.Runtime.InteropServices.DefaultParameterValueAttribute(Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310.bafNone)] Borland.Vcl.TCustomForm.__n0be0df517a220723ab663310 bam)
      {
        return new TAttachFilesForm(AOwner, Dummy, bam);
      }
    }
  }
}
