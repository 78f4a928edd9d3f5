/*
 * Builds the accounting-note assessment page. PageFactory finds the storage unit for the
 * navigation item and passes it, the item and the form id from HardCodedFormId on
 * TMvAccountingNoteModelMeta to the inherited AssessmentPageFactory. That factory adds the
 * checklist and the note and conclusion models, then loads the template named after that id.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Exceptions;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using MvAssessmentUnit.Units;

namespace MvAssessmentUnit {
  public partial class TMvAccountingNoteModel : TMvAssessment_Model {
    public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] String FormCaption) {
      AssessmentPageFactory(MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd, ((TMvAccountingNoteModelMeta)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this)).HardCodedFormId());
    }

    public TMvAccountingNoteModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : base(ItemMd) {
    }

    [TIdentifier("CreateXml")]
    public TMvAccountingNoteModel(IXMLNode ModelElement, String FileVersion, [In, DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)]  MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa a) : base(ModelElement, FileVersion, a) {
    }
  }
}
