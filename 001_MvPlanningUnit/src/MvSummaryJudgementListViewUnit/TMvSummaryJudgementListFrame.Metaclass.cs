/*
 * Nested class rz describes TMvSummaryJudgementListFrame: it records the frame's type handle and
 * parent class, stores one instance in byx, and creates frames for a given owner component.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using AuditMvViewUnit;

namespace MvSummaryJudgementListViewUnit
{
  [TUnitName("MvSummaryJudgementListViewUnit")]
  public partial class TMvSummaryJudgementListFrame : TFrame, IAuditViewGui
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class rz : TFrame.__nfdc455896f880c51fe8dffc6
    {
      public rz() : base()
      {
        FInstanceTypeHandle = typeof(TMvSummaryJudgementListFrame).TypeHandle;
        FClassParent = TFrame.__nfdc455896f880c51fe8dffc6.__nb235c1e93c71e7796b98d39c;
      }
      static rz()
      {
        byx = new rz();
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvSummaryJudgementListFrame).TypeHandle);
      }
      public override object __n44d8890f883820620ec58307(System.ComponentModel.Component AOwner)
      {
        // The owner is passed unchanged to the frame constructor, and nothing else is set up here.
        return new TMvSummaryJudgementListFrame(AOwner);
      }
    }
  }
}
