/*
 * Brings stored audit data up to a newer layout by finding existing models in the audit storage
 * and appending new fields, grids and tree items to them. Both methods take the storage from the
 * base class's AppStorageUnit and cast it to TAuditStorageUnit. They locate their targets through
 * static lookups on the model classes, the audit manager's tree or FindTreeNodeAndFormMd. Every
 * addition is behind a null check or a null-conditional call, so any target that cannot be found
 * is skipped and the conversion carries on with the next one.
 */
using Borland.Delphi;
namespace AuditConversionNorUnit
{
	using AuditConversionUnit;
	using AuditReportNorDocumentUnit;
	using AuditStorageUnit;
	using BaseAppStorageUnit;
	using CompDataUnit;
	using CountrySpecificBaseUnit;
	using MvFollowUpCheckListUnit;
	using MvFundamentalDataUnit;
	using MvModelUnit;
	using MvNavigationTreeUnit;
	// Converted type: TAuditConversionNor
	/// <summary>
	///  Purpose:- General conversions of audit
	/// </summary>
	public partial class TAuditConversionNor : TAuditConversion
	{
		/// <summary>
		/// Adds a single boolean field, created as TBoolMd("small-companys", false, true), to the
		/// audit report model that the lookup below returns.
		/// </summary>
		internal void Cnv2017_8_TO_2018_1()
		{
			TMvAuditReportNorModel vFundamentalModel;
			// This is an explicit cast, so it throws InvalidCastException if AppStorageUnit holds
			// a different storage type; it does not return null.
			TAuditStorageUnit asu = (TAuditStorageUnit)(base.AppStorageUnit);
			// The lookup takes the report selector, the storage, a years string built by
			// TCompData.MakeYearsStr(1) and the selector's HardCodedFormId(), and gets back the
			// model that receives the new field.
			vFundamentalModel = TMvAuditReportNorModel.GetAuditReportModel(TMvAuditReportNorModel.sc.bza, asu, TCompData.MakeYearsStr(1), TMvAuditReportNorModel.sc.bza.HardCodedFormId());
			// The null-conditional call means that when no report model is found, nothing is added
			// and no exception is raised.
			vFundamentalModel?.AddModel(new TBoolMd("small-companys", false, true));
		}
		
		/// <summary>
		/// Makes three separate groups of changes, each guarded on its own: it adds file-import
		/// fields to the fundamental data model, adds two grids to the follow-up checklist, and
		/// adds a flag to 32 forms. It then inserts two new tree items under two existing nodes.
		/// </summary>
		internal void Cnv2017_6_TO_2017_8()
		{
			TMd vFindModel;
			TItemMd vItemMd, vItemMd2;
			TMd vFundamentalModel;
			TMd vF;
			// This storage reference is passed to the fundamental data lookup and to both
			// FindItemMdFromGuid calls at the end of the method.
			TAuditStorageUnit asu = (TAuditStorageUnit)(base.AppStorageUnit);
			// Conversion of Fundamental data...
			vFundamentalModel = TMvFundamentalDataModel.GetFundamentalModel(TMvFundamentalDataModel.ga.bng, asu, ("/root/years[1]/"));
			// If no fundamental model exists at the "/root/years[1]/" path, all five field
			// additions below are skipped.
			if (vFundamentalModel != null)
			{
				// The boolean field starts with the same two flag values that every other TBoolMd
				// in this file uses.
				vFundamentalModel.AddModel(new TBoolMd("closing-acc_rowmanager-file-import-executedbybk", false, true));
				// The three date fields all start at 0.
				vFundamentalModel.AddModel(new TDateMd("closing-acc-rowmanager-date-of-file-import-dateedit", 0));
				vFundamentalModel.AddModel(new TDateMd("closing-acc-accmanager-date-of-file-import-dateedit", 0));
				vFundamentalModel.AddModel(new TDateMd("closing-acc-fundamentaldata-date-of-file-import-dateedit", 0));
				// The file name field starts as an empty string.
				vFundamentalModel.AddModel(new TStrMd("closing-acc-file-name-edit", ""));
			}
			TGridMd gm;
			// Conversion of Folow-up check list...
			TMvFormItemMd fi = ((TAuditStorageUnit)(base.AppStorageUnit)).AuditManager.FindTreeItemMd(TMvFollowUpCheckListModel.lk.bsm, TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
			// Both grids are added only when the tree item is found and a checklist model can be
			// obtained from it.
			if (fi != null)
			{
				vF = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk.bsm, fi);
				if (vF != null)
				{
					// The first grid gets six columns. For "caption" and "col-note" the inner
					// string model carries the column's own name; for the other four it carries an
					// empty name.
					gm = new TGridMd("followup-endless-managment");
					gm.AddModel(new TColMd("caption", new TStrMd("caption", "")));
					gm.AddModel(new TColMd("col-note", new TStrMd("col-note", "")));
					gm.AddModel(new TColMd("col-letter", new TStrMd("", "")));
					gm.AddModel(new TColMd("col-ref", new TStrMd("", "")));
					gm.AddModel(new TColMd("col-status", new TStrMd("", "")));
					gm.AddModel(new TColMd("col-clear", new TStrMd("", "")));
					// The grid is attached to the checklist model before gm is reused for the
					// second grid.
					vF.AddModel(gm);
					// The second grid has the same columns as the first but without "col-letter",
					// so it has five columns.
					gm = new TGridMd("followup-endless-modified");
					gm.AddModel(new TColMd("caption", new TStrMd("caption", "")));
					gm.AddModel(new TColMd("col-note", new TStrMd("col-note", "")));
					gm.AddModel(new TColMd("col-ref", new TStrMd("", "")));
					gm.AddModel(new TColMd("col-status", new TStrMd("", "")));
					gm.AddModel(new TColMd("col-clear", new TStrMd("", "")));
					vF.AddModel(gm);
				};
			};
			// Add model info for "add-to-modified-conclusion"...
			FindTreeNodeAndFormMd("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", out vItemMd2, out vFindModel);
			// Each of the 32 lookup-and-add pairs from here down adds the same
			// "add-to-modified-conclusion" flag to a different form, identified by its GUID.
			// Because out parameters must be assigned on every call, vFindModel always holds the
			// current lookup's result, never a stale one from the line above. A form that is not
			// found is skipped. Unlike the other AddModel calls in this file, these pass false as
			// a second argument. The item returned in vItemMd2 is not used.
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{B676FE9A-B6BA-405B-AE30-208532140E1E}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{978FB9BC-9F78-4829-BFC1-62D2ECA26C89}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{A26B0DE0-8A4C-4311-9C36-260A2276C2B1}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{65F3F1EF-9993-45A9-A14A-71516A83D9D2}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{2584CBFB-0729-415C-895F-66D5A01D16AB}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{FCC36502-C53E-4803-9DBE-66D441892874}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{87E96DB7-A8D1-4B19-8821-027AA4A481BC}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{27E11E41-4685-43A2-9F18-421870EE882B}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{2AEF1150-8E0B-43DE-BA53-7E99141242DD}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{597CFCA2-3C8C-469B-BE24-29CC16952328}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{1AC9A944-EE41-42A5-A42E-F52F0248ACD4}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{7C79DB26-3639-4379-960C-B079E13F0D17}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{81A8E968-957D-4368-B346-D4514FCE79E7}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{BDF32ABE-249C-4F91-9408-7025FE970B72}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{93CF30F4-960D-4C21-B60E-F4877AA9F4D6}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{D9C40206-619A-459A-97BF-635E64591352}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{6B9F2B13-078A-4BB2-B65A-D0CD7DA2F70B}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{FF23174C-3F32-4281-A72A-E76EC705FF5A}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			FindTreeNodeAndFormMd("{B026C677-30F3-4C20-BF12-20F65BB69932}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			// This is the last of the 32 forms that receive the flag.
			FindTreeNodeAndFormMd("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", out vItemMd2, out vFindModel);
			if (vFindModel != null) vFindModel.AddModel(new TBoolMd("add-to-modified-conclusion", false, true), false);
			// This GUID is also the first one in the flag list above, so the same node is now
			// fetched as an item model to receive a new child.
			vItemMd = TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", asu);
			// Builds a new tree item with its own GUID, sets its amount of documentation to the
			// union of all seven listed levels, and inserts it at position 6 under the found node.
			// The ?. skips the whole step if that node is missing.
			vItemMd?.InsertModel(6, CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TItemMd("Sjekliste for årets revisjon", "{CFEC821A-DBD6-4C34-B03E-A2AA31D7C32A}", true, false, false, TVisible.vAlways), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true);
			// The second insertion targets a different parent node, found in the same way through
			// the storage.
			vItemMd = TItemMd.FindItemMdFromGuid("{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", asu);
			// This works like the insertion above, with the same seven documentation levels, but
			// places a different new item at position 15.
			vItemMd?.InsertModel(15, CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TItemMd("Nærstående parter", "{720883EA-6AE3-4DB6-B5D0-9FDA30E74AC1}", true, false, false, TVisible.vAlways), TAmountOfDocumentationSet.amMinimal | TAmountOfDocumentationSet.amLimited | TAmountOfDocumentationSet.amFull | TAmountOfDocumentationSet.amFull_Min | TAmountOfDocumentationSet.amFull_Lim | TAmountOfDocumentationSet.amFull_Full | TAmountOfDocumentationSet.amFull_Acc), true);
		}
	}
}
