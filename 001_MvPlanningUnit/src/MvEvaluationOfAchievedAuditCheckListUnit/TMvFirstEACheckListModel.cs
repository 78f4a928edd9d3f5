/*
 * Builds this checklist page by calling the inherited CheckListPageFactory with the item's storage
 * unit, the item itself and the hard-coded form id read from this object's class metadata; both
 * constructors only forward to the base class.
 */
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using MvModelUnit;
using MvNavigationTreeUnit;
using MvUtilsUnit;

namespace MvEvaluationOfAchievedAuditCheckListUnit {
	[TUnitName("MvEvaluationOfAchievedAuditCheckListUnit")]
	public partial class TMvFirstEACheckListModel : TMvEvaluationOfAchievedAuditCheckListModel
	{
		public override void PageFactory(TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			CheckListPageFactory(TMvUtil.GetAppStorageUnitFromModel(ItemMd), ItemMd, ((AuditFormMdUnit.TAuditFormMd.gb)Borland.Delphi.Units.System.GetMetaFromObject(this)).HardCodedFormId());
		}

        public TMvFirstEACheckListModel(TMvFormItemMd ItemMd)
			: base(ItemMd)
		{
		}

        [TIdentifier("CreateXml")]
		public TMvFirstEACheckListModel(IXMLNode ModelElement, string FileVersion, [In][DefaultParameterValue(TMd.__n61fe8b8c67aa6043a72eb7fa.mhNormal)] TMd.__n61fe8b8c67aa6043a72eb7fa a)
			: base(ModelElement, FileVersion, a)
		{
		}
	}
}
