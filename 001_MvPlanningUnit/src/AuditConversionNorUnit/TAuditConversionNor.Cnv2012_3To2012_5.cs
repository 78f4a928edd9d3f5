/*
 * Upgrades the stored model of a user file in place, one format step per method.
 * Cnv2012_3_TO_2012_4 deletes two items under the stage found from TActiveStage.asExamening,
 * rewrites each routine's "show-details" and two materiality-screen entries from text to bool, and
 * then sets FromConvert. Cnv2012_4_TO_2012_5 makes sure the documentation guide has a
 * "documentation-options" entry and rewrites each routine's "wcgw-use-action-list" from text to
 * bool. Both methods walk the same seven routine names under "/root/years[1]/" and skip any
 * routine whose model lookup returns null. For each entry they read the old value first, then
 * remove the entry and add a bool entry under the same name.
 */
using Borland.Delphi.Units;
using System;
using System.Windows.Forms;


using AuditAppRes.Properties;

using AuditBasicUnit;
using static AuditBasicUnit.Units.AuditBasicUnit;

using AuditConversionUnit;

using AuditStorageUnit;

using BaseAppStorageUnit;








using MvCompanyDescriptionUnit;



using MvDocumentationGuideUnit;




using MvNavigationTreeUnit;


using MvRoutineDescriptionUnit;





using NavigationViewTypesUnit;


namespace AuditConversionNorUnit
{
	/// <summary>
	/// Converts user files to be able to be opened in this program
	/// </summary>
	[Borland.Delphi.TUnitNameAttribute("AuditConversionNorUnit")]
	public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion
	{
		
		/// <summary>
		/// Converts a 2012.4 file to 2012.5. It adds "documentation-options" if the guide lacks it,
		/// and retypes "wcgw-use-action-list" from text to bool in each routine. Only the text
		/// "true", in any case, becomes true. " true" becomes false.
		/// </summary>
		internal  void Cnv2012_4_TO_2012_5()
		{
			MvRoutineDescriptionUnit.TMvRoutineDescriptionModel LModPart;
			MvModelUnit.TMd LAddress;
			AuditStorageUnit.TAuditStorageUnit LStorage;
			// Holds the raw text of the old entry; the comparison below ignores case, so this text
			// is never lowercased.
			string LValueBeforLowercase;
			bool LNewBoolValue;
			IxreVo.TAddressType LAddressType;
			MvModelUnit.TMd LAddressDocumentationOptions;
			MvModelUnit.TModelManager LModelManager;
			BaseAppStorageUnit.TBaseAppStorageUnit LBaseStorage;
			MvDocumentationGuideUnit.TMvDocumentationGuideModel LGuide;

			// AppStorageUnit is cast to the audit storage only to reach ModelManager; the guide
			// and routine lookups below are passed the base-typed LBaseStorage reference instead.
			LStorage = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
			LBaseStorage = AppStorageUnit;

			LModelManager = LStorage.ModelManager;

			// The guide for the first year node is fetched and its "documentation-options" entry
			// is looked up by address; only when that lookup returns null is an empty string entry
			// of that name added, so a file that already has the entry keeps its value.
			LGuide = MvDocumentationGuideUnit.TMvDocumentationGuideModel.GetDocumentationGuideModel(MvDocumentationGuideUnit.TMvDocumentationGuideModel.TToCreate.bpa, LBaseStorage, "/root/years[1]/");
			LAddressDocumentationOptions = LGuide.GetModelWithAddress("documentation-options");
			if (LAddressDocumentationOptions == null)
				LGuide.AddModel(new MvModelUnit.TStrMd("documentation-options", ""), true);
			
			// CHANGE FOR PURCHASE
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LBaseStorage, "/root/years[1]/", "PURCHASE");
			// A routine whose model is not found is skipped; the six blocks below repeat this same
			// logic for SALE, SALARY, STOCK, PAYMENT, OTHER and ACCOUNTING.
			if (LModPart != null)
			{
				LAddress = LModPart.FindModel("wcgw-use-action-list", false);
				LAddressType = LAddress.GetAddressType();
				// The conversion runs only when the entry's address type differs from
				// atUnusedInUse; otherwise the text entry stays as it is.
				if (LAddressType != IxreVo.TAddressType.atUnusedInUse)
				{
					LValueBeforLowercase = ((MvModelUnit.TStrMd)(LAddress)).Value;
					// String.Compare here ignores case and uses ordinal rules. A value of "true"
					// in any case gives 0 and sets the flag. An empty or any other value gives false.
					if (System.String.Compare(LValueBeforLowercase, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
						LNewBoolValue = true;
					else
						LNewBoolValue = false;

					// The value has already been read, so the old string entry can be removed
					// before the TBoolMd of the same name is added. Example: "TRUE" becomes a true
					// bool, while "yes" becomes false.
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("wcgw-use-action-list", LNewBoolValue, true), true);
				}
			}
			// Same conversion as for PURCHASE, applied to SALE.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LBaseStorage, "/root/years[1]/", "SALE");
			if (LModPart != null)
			{
				LAddress = LModPart.FindModel("wcgw-use-action-list", false);
				LAddressType = LAddress.GetAddressType();
				if (LAddressType != IxreVo.TAddressType.atUnusedInUse)
				{
					LValueBeforLowercase = ((MvModelUnit.TStrMd)(LAddress)).Value;
					if (System.String.Compare(LValueBeforLowercase, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
						LNewBoolValue = true;
					else
						LNewBoolValue = false;

					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("wcgw-use-action-list", LNewBoolValue, true), true);
				}
			}
			// Same conversion, applied to SALARY.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LBaseStorage, "/root/years[1]/", "SALARY");
			if (LModPart != null)
			{
				LAddress = LModPart.FindModel("wcgw-use-action-list", false);
				LAddressType = LAddress.GetAddressType();
				if (LAddressType != IxreVo.TAddressType.atUnusedInUse)
				{
					LValueBeforLowercase = ((MvModelUnit.TStrMd)(LAddress)).Value;
					if (System.String.Compare(LValueBeforLowercase, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
						LNewBoolValue = true;
					else
						LNewBoolValue = false;

					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("wcgw-use-action-list", LNewBoolValue, true), true);
				}
			}
			// Same conversion, applied to STOCK.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LBaseStorage, "/root/years[1]/", "STOCK");
			if (LModPart != null)
			{
				LAddress = LModPart.FindModel("wcgw-use-action-list", false);
				LAddressType = LAddress.GetAddressType();
				if (LAddressType != IxreVo.TAddressType.atUnusedInUse)
				{
					LValueBeforLowercase = ((MvModelUnit.TStrMd)(LAddress)).Value;
					if (System.String.Compare(LValueBeforLowercase, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
						LNewBoolValue = true;
					else
						LNewBoolValue = false;

					LModPart.RemoveModel(LAddress);
					LModPart.AddModel (new MvModelUnit.TBoolMd("wcgw-use-action-list", LNewBoolValue, true), true);
				}
			}
			// Same conversion, applied to PAYMENT.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LBaseStorage, "/root/years[1]/", "PAYMENT");
			if (LModPart != null)
			{
				LAddress = LModPart.FindModel("wcgw-use-action-list", false);
				LAddressType = LAddress.GetAddressType();
				if (LAddressType != IxreVo.TAddressType.atUnusedInUse)
				{
					LValueBeforLowercase = ((MvModelUnit.TStrMd)(LAddress)).Value;
					if (System.String.Compare(LValueBeforLowercase, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
						LNewBoolValue = true;
					else
						LNewBoolValue = false;

					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("wcgw-use-action-list", LNewBoolValue, true), true);
				}
			}
			// Same conversion, applied to OTHER.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LBaseStorage, "/root/years[1]/", "OTHER");
			if (LModPart != null)
			{
				LAddress = LModPart.FindModel("wcgw-use-action-list", false);
				LAddressType = LAddress.GetAddressType();
				if (LAddressType != IxreVo.TAddressType.atUnusedInUse)
				{
					LValueBeforLowercase = ((MvModelUnit.TStrMd)(LAddress)).Value;
					if (System.String.Compare(LValueBeforLowercase, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
						LNewBoolValue = true;
					else
						LNewBoolValue = false;

					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("wcgw-use-action-list", LNewBoolValue, true), true);
				}
			}
			// ACCOUNTING is the last routine handled here; unlike Cnv2012_3_TO_2012_4, this method
			// does not set FromConvert.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LBaseStorage, "/root/years[1]/", "ACCOUNTING");
			if (LModPart != null)
			{
				LAddress = LModPart.FindModel("wcgw-use-action-list", false);
				LAddressType = LAddress.GetAddressType();
				if (LAddressType != IxreVo.TAddressType.atUnusedInUse)
				{
					LValueBeforLowercase = ((MvModelUnit.TStrMd)(LAddress)).Value;
					if (System.String.Compare(LValueBeforLowercase, "true", System.StringComparison.OrdinalIgnoreCase) == 0)
						LNewBoolValue = true;
					else
						LNewBoolValue = false;

					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("wcgw-use-action-list", LNewBoolValue, true), true);
				}
			}
		}
		
		// Remove not used routines and change show-details to bool type
		internal  void Cnv2012_3_TO_2012_4()
		{
			MvRoutineDescriptionUnit.TMvRoutineDescriptionModel LModPart;
			MvModelUnit.TMd LAddress;
			AuditStorageUnit.TAuditStorageUnit LStorage;
			string LValue;
			string LValue2;
			bool LNewValue;
			bool b2;
			MvNavigationTreeUnit.TItemMd LProgramOrStage;
			MvNavigationTreeUnit.TItemMd LStageSummary;
			MvNavigationTreeUnit.TMvFormItemMd LScreenSummary;
			MvCompanyDescriptionUnit.TMvCompanyDescriptionModel LSumms;
			// Here the audit-typed storage itself is passed to the routine lookups.
			LStorage = ((AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit));
			//Remove not used routines
			LProgramOrStage = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asExamening));
			LStageSummary = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{A44FFE38-192F-4B74-B779-380571C73445}", LProgramOrStage);
			LStageSummary.DeleteModel(4, true);
			// The stage lookup is repeated instead of reusing LProgramOrStage, and the second GUID
			// item gets DeleteModel(7, true).
			LProgramOrStage = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.GetTreeModel(true), NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asExamening));
			LStageSummary = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{4704DFF7-6B71-402F-939B-75BAA886EF20}", LProgramOrStage);
			LStageSummary.DeleteModel(7, true);
			//BEGIN CHANGES FOR SHOW DETAILS IN STRING
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LStorage, "/root/years[1]/", "PURCHASE");
			if (LModPart != null)
			{
				// Unlike the later step, the entry is fetched with GetModelWithAddress and read
				// with ValueAsString, so no cast is needed and a routine without the entry is
				// skipped.
				LAddress = LModPart.GetModelWithAddress("show-details");
				if (LAddress != null)
				{
					LValue = LAddress.ValueAsString();
					// String.Compare without options uses culture-sensitive rules. An empty value
					// gives 0 and becomes true, a non-empty value such as "x" becomes false, and a
					// null value compares below "" and also gives false.
					if (System.String.Compare(LValue, "") == 0)
					{
						LNewValue = true;
					}
					else LNewValue = false;
					// The old entry is removed only after its value was read, then replaced by a
					// bool entry with the same name.
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("show-details", LNewValue, true), true);
				}
			}
			// The blocks for SALE, SALARY, STOCK, PAYMENT, OTHER and ACCOUNTING repeat the
			// PURCHASE logic unchanged.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LStorage, "/root/years[1]/", "SALE");
			if (LModPart != null)
			{
				LAddress = LModPart.GetModelWithAddress("show-details");
				if (LAddress != null)
				{
					LValue = LAddress.ValueAsString();
					if (System.String.Compare(LValue, "") == 0)
					{
						LNewValue = true;
					}
					else LNewValue = false;
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("show-details", LNewValue, true), true);
				}
			}
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LStorage, "/root/years[1]/", "SALARY");
			if (LModPart != null)
			{
				LAddress = LModPart.GetModelWithAddress("show-details");
				if (LAddress != null)
				{
					LValue = LAddress.ValueAsString();
					if (System.String.Compare(LValue, "") == 0)
					{
						LNewValue = true;
					}
					else LNewValue = false;
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("show-details", LNewValue, true), true);
				}
			}
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LStorage, "/root/years[1]/", "STOCK");
			if (LModPart != null)
			{
				LAddress = LModPart.GetModelWithAddress("show-details");
				if (LAddress != null)
				{
					LValue = LAddress.ValueAsString();
					if (System.String.Compare(LValue, "") == 0)
					{
						LNewValue = true;
					}
					else LNewValue = false;
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("show-details", LNewValue, true), true);
				}
			}
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LStorage, "/root/years[1]/", "PAYMENT");
			if (LModPart != null)
			{
				LAddress = LModPart.GetModelWithAddress("show-details");
				if (LAddress != null)
				{
					LValue = LAddress.ValueAsString();
					if (System.String.Compare(LValue, "") == 0)
					{
						LNewValue = true;
					}
					else LNewValue = false;
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("show-details", LNewValue, true), true);
				}
			}
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LStorage, "/root/years[1]/", "OTHER");
			if (LModPart != null)
			{
				LAddress = LModPart.GetModelWithAddress("show-details");
				if (LAddress != null)
				{
					LValue = LAddress.ValueAsString();
					if (System.String.Compare(LValue, "") == 0)
					{
						LNewValue = true;
					}
					else LNewValue = false;
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("show-details", LNewValue, true), true);
				}
			}
			// ACCOUNTING is the last of the seven routines; the materiality screen entries are
			// handled after it.
			LModPart = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.TToCreate.bqh, LStorage, "/root/years[1]/", "ACCOUNTING");
			if (LModPart != null)
			{
				LAddress = LModPart.GetModelWithAddress("show-details");
				if (LAddress != null)
				{
					LValue = LAddress.ValueAsString();
					if (System.String.Compare(LValue, "") == 0)
					{
						LNewValue = true;
					}
					else LNewValue = false;
					LModPart.RemoveModel(LAddress);
					LModPart.AddModel(new MvModelUnit.TBoolMd("show-details", LNewValue, true), true);
				}
			}
			//Use checkboxes on makup and letter other
			LScreenSummary = LStorage.AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu, MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.HardCodedFormId());
			// The form item is looked up by ls.bsu and its HardCodedFormId; if that item or its
			// company description model is null, both entries are left unchanged.
			if (LScreenSummary != null)
			{
				LSumms = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, LScreenSummary);
				if (LSumms != null)
				{
					// The pair is converted only when "add-to-pm-other" exists; if it is absent,
					// "add-to-letter-other" is not touched even when present.
					LAddress = LSumms.GetModelWithAddress("add-to-pm-other");
					if (LAddress != null)
					{
						// b2 starts false, so when "add-to-letter-other" is absent it is still
						// added below, with the value false.
						b2 = false;
						LValue = LAddress.ValueAsString();
						// Same empty-means-true rule as for "show-details": "" gives true and any
						// other text gives false.
						if (System.String.Compare(LValue, "") == 0)
						{
							LNewValue = true;
						}
						else LNewValue = false;
						// Each old entry is read before it is removed, and both removals happen
						// before either bool entry is added.
						LSumms.RemoveModel(LAddress);
						LAddress = LSumms.GetModelWithAddress("add-to-letter-other");
						if (LAddress != null)
						{
							LValue2 = LAddress.ValueAsString();
							if (System.String.Compare(LValue2, "") == 0)
							{
								b2 = true;
							}
							else b2 = false;
							LSumms.RemoveModel(LAddress);
						}
						// Both bool entries are added in this fixed order whether or not
						// "add-to-letter-other" existed before.
						LSumms.AddModel(new MvModelUnit.TBoolMd("add-to-pm-other", LNewValue, true), true);
						LSumms.AddModel(new MvModelUnit.TBoolMd("add-to-letter-other", b2, true), true);
					}
				}
			}
			// FromConvert is set only after every step above completes, so an exception in any of
			// them leaves it unchanged.
			AuditBasicUnit.Units.AuditBasicUnit.FromConvert = true;
		}
	}
}
