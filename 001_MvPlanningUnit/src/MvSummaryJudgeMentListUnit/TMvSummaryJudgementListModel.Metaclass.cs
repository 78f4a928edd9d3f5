/*
 * Nested class ry describes TMvSummaryJudgementListModel: it records the model's type and parent,
 * reports "summary-judgement" as both group string and form id, and builds model instances from a
 * form item or an XML element.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;

using MvModelUnit;
using MvNavigationTreeUnit;
using AuditFormMdUnit;

namespace MvSummaryJudgeMentListUnit
{
  [TUnitName("MvSummaryJudgeMentListUnit")]
  public partial class TMvSummaryJudgementListModel : TAuditFormMd
  {
    [ComVisible(false)]
    [CLSCompliant(false)]
    public new partial class ry : TAuditFormMd.gb
    {
      public ry() : base()
      {
        FInstanceTypeHandle = typeof(TMvSummaryJudgementListModel).TypeHandle;
        FClassParent = TAuditFormMd.gb.bnh;
      }
      static ry()
      {
        byw = new ry();
        // Forcing the model's static constructor here means its static setup has finished by the
        // time this metaclass finishes initialising.
        System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(TMvSummaryJudgementListModel).TypeHandle);
      }
      public override string GroupString()
      {
        return "summary-judgement";
      }
      public override string HardCodedFormId()
      {
        return "summary-judgement";
      }
      public override object __n44d8890f883820620ec58307(TMvFormItemMd ItemMd)
      {
        return new TMvSummaryJudgementListModel(ItemMd);
      }
      /// <summary>
      /// Flag takes the enum's zero value when omitted; all three arguments go unchanged to the
      /// matching model constructor.
      /// </summary>
      public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In] TMd.__n61fe8b8c67aa6043a72eb7fa Flag = default(TMd.__n61fe8b8c67aa6043a72eb7fa))
      {
        return new TMvSummaryJudgementListModel(ModelElement, FileVersion, Flag);
      }
    }
  }
}
