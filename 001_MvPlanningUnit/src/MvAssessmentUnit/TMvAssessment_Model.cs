/*
 * Intermediate layer between TMvAssessmentModel and the single-checklist pages. It adds no members
 * and only forwards both constructors to its base.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;

namespace MvAssessmentUnit {
  public partial class TMvAssessment_Model : TMvAssessmentModel {
    public TMvAssessment_Model(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
    }
    
    [TIdentifier("CreateXml")]
    public TMvAssessment_Model(IXMLNode ModelElement, String FileVersion, [In, DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) {
    }
  }
}
