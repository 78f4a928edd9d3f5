/*
 * Upgrades a stored audit file in steps. FileNeedsConversion records the conversion history, then
 * runs every upgrade routine whose version threshold the file is below, in ascending order, so
 * each routine works on the output of the earlier ones. Cnv2019_3_TO_2019_4 reshapes the
 * navigation tree: it creates new top-level forms, fills them with streamed copies of models from
 * older list nodes, calls RemoveForm on the old nodes, and seeds multi-checklist data under two
 * first-year models. YearConvertConnectedWp copies the word-processor document tied to the current
 * report template, and the private static helpers add boolean fields, posts and audit steps to the
 * model tree.
 */
namespace AuditConversionDanUnit
{
	public partial class TAuditConversionDan: AuditConversionUnit.TAuditConversion
	{
		/// <summary>
		/// Runs three navigation-tree edits in a fixed order, then seeds checklist data; the third
		/// edit depends on the form created by the second.
		/// </summary>
		internal void Cnv2019_3_TO_2019_4()
		{
			int I;
			MvModelUnit.TMd A;
			// AppStorageUnit must hold a TAuditStorageUnit, otherwise this cast throws
			// InvalidCastException.
			AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			// When this node is not found, the first block is skipped entirely.
			MvNavigationTreeUnit.TItemMd AccountTop = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9C791C62-77C3-458D-B0D4-23097D70C8AC}", AuditStorage);
			MvNavigationTreeUnit.TItemMd AccountTopForm = default;
			MvNavigationTreeUnit.TItemMd CheckListForm;
			// GeneralActionsTopMd stays null unless the second block runs, and the third block
			// tests for that.
			MvNavigationTreeUnit.TItemMd GeneralActionsTopMd = default, ListMd;
			MvModelUnit.TMd NewModel;
			if (AccountTop != null)
			{
				ListMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", AuditStorage);
				// SetAmountOfDocumentation is given the new form item and a set containing every
				// listed documentation amount, so the form is tagged for each of those levels.
				AccountTopForm = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.ClassRef, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvAssesmTopUnit.TMvAssesmTopModel.ClassRef), "top", "Gennemgang af årsregnskab", 1500, "{DFCC9AAE-049A-4BB1-B9CD-96B143FC77CB}", true, false, MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.vsAll), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
				// The new form goes into AccountTop at position 4.
				AccountTop.InsertModel(4, AccountTopForm, true);
				// ListMd is switched to a non-menu form before it is duplicated, so the copy made
				// on the next lines carries the form type rather than the menu type.
				ListMd.ItemType = MvNavigationTreeUnit.TItemType.itForm;
				ListMd.IsMenu = false;
				// The first model added to the new form is a streamed copy of the list node
				// itself; its children are copied one by one after it.
				NewModel = MvModelUnit.TModelManager.DuplicateByStreaming(AuditStorage.ModelManager, ListMd, "");
				AccountTopForm.AddModel(NewModel, true);
				// Every child is duplicated and appended in order. For example, a list node with 3
				// children gives the new form 4 models: the list copy followed by the 3 child
				// copies.
				for (I = 0; I <= ListMd.ModelCount() - 1; I++)
				{
					A = ListMd.GetModel(I);
					NewModel = MvModelUnit.TModelManager.DuplicateByStreaming(AuditStorage.ModelManager, A, "");
					AccountTopForm.AddModel(NewModel, true);
				}
				// Each call pairs a child GUID with the list node's GUID found above. The list
				// node itself is passed last, paired with AccountTop's GUID, so all of its
				// children are handled before it.
				RemoveForm("{BDF32ABE-249C-4F91-9408-7025FE970B72}", "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}");
				RemoveForm("{7C872534-1153-4ADC-A239-CC8F04C8D1DD}", "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}");
				RemoveForm("{3C3C6CFC-6AB7-405C-9CB1-A4D4613FC103}", "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}");
				RemoveForm("{FF23174C-3F32-4281-A72A-E76EC705FF5A}", "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}");
				RemoveForm("{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}", "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}");
				RemoveForm("{3F3396B9-AB68-44CA-B9F2-62BE6FD7B1F0}", "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}");
				RemoveForm("{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}", "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}");
				RemoveForm("{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", "{9C791C62-77C3-458D-B0D4-23097D70C8AC}");
			}
			// AccountTop is looked up again so the second block works on the tree as the first
			// block left it.
			AccountTop = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9C791C62-77C3-458D-B0D4-23097D70C8AC}", AuditStorage);
			if (AccountTop != null)
			{
				CheckListForm = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{361BE9C5-67E1-426A-BF68-34CD3F6B022E}", AuditStorage);
				// The same construction as the first form, placed at position 3 and given its own
				// GUID, which the third block later passes to RemoveForm as the parent.
				GeneralActionsTopMd = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.ClassRef, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvGeneralActionsTopUnit.TMvGeneralActionsTopModel.ClassRef), "top", "Generelle handlinger", 0, "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}", true, false, MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.vsAll), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
				AccountTop.InsertModel(3, GeneralActionsTopMd, true);
				// As with ListMd, the checklist node becomes a non-menu form before it is
				// duplicated.
				CheckListForm.ItemType = MvNavigationTreeUnit.TItemType.itForm;
				CheckListForm.IsMenu = false;
				NewModel = MvModelUnit.TModelManager.DuplicateByStreaming(AuditStorage.ModelManager, CheckListForm, "");
				GeneralActionsTopMd.AddModel(NewModel, true);
				// Copies each child of the checklist node into the new form, after the copy of the
				// checklist node itself.
				for (I = 0; I <= CheckListForm.ModelCount() - 1; I++)
				{
					A = CheckListForm.GetModel(I);
					NewModel = MvModelUnit.TModelManager.DuplicateByStreaming(AuditStorage.ModelManager, A, "");
					GeneralActionsTopMd.AddModel(NewModel, true);
				}
				// Every child GUID is paired with the checklist node's GUID. The checklist node
				// goes last, paired with AccountTop's GUID. The final six child GUIDs are the same
				// ones the third block moves on.
				RemoveForm("{BDBCCD50-7954-4878-A88F-69C27EDBAD40}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{2584CBFB-0729-415C-895F-66D5A01D16AB}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{5CD1BE06-040C-4383-8DAD-689450CB8ABB}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{A8BEE98D-3BFF-4F21-853E-502086E591C3}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{C89FD493-DCD3-4AD4-AA45-E3B49B42ED6A}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{27E11E41-4685-43A2-9F18-421870EE882B}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{2AEF1150-8E0B-43DE-BA53-7E99141242DD}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{597CFCA2-3C8C-469B-BE24-29CC16952328}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{FCC36502-C53E-4803-9DBE-66D441892874}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{EAF239D4-173E-45AC-8F05-166FBA40150E}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{156E615D-8DF3-4C68-A6F0-437A6A2D7490}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{5EAD21C7-93C0-483A-990A-9F41AFC70FCB}", "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}");
				RemoveForm("{361BE9C5-67E1-426A-BF68-34CD3F6B022E}", "{9C791C62-77C3-458D-B0D4-23097D70C8AC}");
			}
			// This part runs only when AccountTop was found and GeneralActionsTopMd was created
			// by the second block.
			if (AccountTop != null && GeneralActionsTopMd != null)
			{
				// A third form is created at position 6 and filled only with the selected models
				// from the form built in the second block.
				var GenInfTopResForm = CountrySpecificBaseUnit.TBaseCountrySpecific.SetAmountOfDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.ClassRef, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvOtherInformationTopUnit.TMvOtherInformationTopModel.ClassRef), "top", "Andre Revisoropgaver/ Erklæringer", 0, "{C98AC448-5B6B-4EB2-9E6B-EE80B175DB99}", true, false, MvNavigationTreeUnit.TItemType.itForm, true, MvNavigationTreeUnit.TVisible.vsAll), MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc);
				AccountTop.InsertModel(6, GenInfTopResForm, true);
				for (I = 0; I <= GeneralActionsTopMd.ModelCount() - 1; I++)
				{
					A = GeneralActionsTopMd.GetModel(I);
					// This filter picks out the six Ids that the second block passed to RemoveForm
					// last. It only matches if the duplicates kept the Ids of their source models.
					if ((A.Id.CompareTo("{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}") == 0) || (A.Id.CompareTo("{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}") == 0) || (A.Id.CompareTo("{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}") == 0) || (A.Id.CompareTo("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}") == 0) || (A.Id.CompareTo("{156E615D-8DF3-4C68-A6F0-437A6A2D7490}") == 0) || (A.Id.CompareTo("{5EAD21C7-93C0-483A-990A-9F41AFC70FCB}") == 0))
					{
						NewModel = MvModelUnit.TModelManager.DuplicateByStreaming(AuditStorage.ModelManager, A, "");
						GenInfTopResForm.AddModel(NewModel, true);
					}
				}
				// The six moved models are then passed to RemoveForm against the
				// GeneralActionsTopMd GUID, so they stay only in the new form.
				RemoveForm("{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}");
				RemoveForm("{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}");
				RemoveForm("{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}");
				RemoveForm("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}");
				RemoveForm("{156E615D-8DF3-4C68-A6F0-437A6A2D7490}", "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}");
				RemoveForm("{5EAD21C7-93C0-483A-990A-9F41AFC70FCB}", "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}");
			}
			// The address points at the first year's model; when that node is absent, the
			// checklist seeding below is skipped.
			MvModelUnit.TMd orgTop = AuditStorage.ModelManager.GetModelWithAddress("/root/years[1]/founding-of-corporation");
			if (orgTop != null)
			{
				// These two fields are added only when missing, so a file that already has them
				// keeps its values.
				if (orgTop.FindModel("use-multiple-checklist", false) == null)
				{
					orgTop.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", true, true), true);
				}
				if (orgTop.FindModel("multiplechecklistfilename", false) == null)
				{
					orgTop.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
				}
				// The cast assumes the stored model is a TStrMd. An empty file name is replaced by
				// the node's own name.
				if (((MvModelUnit.TStrMd)(orgTop.FindModel("multiplechecklistfilename", false))).Value.CompareTo("") == 0)
				{
					((MvModelUnit.TStrMd)(orgTop.FindModel("multiplechecklistfilename", false))).Value = "founding-of-corporation";
				}
				// The list container is then fetched back by its full address, and its items are
				// added under that resolved node.
				orgTop.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
				var orgList = AuditStorage.ModelManager.GetModelWithAddress("/root/years[1]/founding-of-corporation/multichecklist-list");
				// Two empty items are added first and then filled by index. Index 0 is the first
				// one added, and only that item starts selected.
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				var ov = orgList.GetModel(0);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Selskabsstiftelse, kontantindskud"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "founding-of-corporation"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
				ov = orgList.GetModel(1);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Selskabsstiftelse, apportindskud"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "founding-of-corporation-ap"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
			}
			// Same pattern for the capital-changes node: the file name defaults to the node name
			// and six items are added, with only the first selected.
			MvModelUnit.TMd changesCapitalTop = AuditStorage.ModelManager.GetModelWithAddress("/root/years[1]/changes-capital");
			if (changesCapitalTop != null)
			{
				if (changesCapitalTop.FindModel("use-multiple-checklist", false) == null)
				{
					changesCapitalTop.AddModel(new MvModelUnit.TBoolMd("use-multiple-checklist", true, true), true);
				}
				if (changesCapitalTop.FindModel("multiplechecklistfilename", false) == null)
				{
					changesCapitalTop.AddModel(new MvModelUnit.TStrMd("multiplechecklistfilename", ""), true);
				}
				if (((MvModelUnit.TStrMd)(changesCapitalTop.FindModel("multiplechecklistfilename", false))).Value.CompareTo("") == 0)
				{
					((MvModelUnit.TStrMd)(changesCapitalTop.FindModel("multiplechecklistfilename", false))).Value = "changes-capital";
				}
				// The container is fetched back by its full address before the six empty items are
				// appended.
				changesCapitalTop.AddModel(new MvModelUnit.TMd("multichecklist-list"), true);
				var orgList = AuditStorage.ModelManager.GetModelWithAddress("/root/years[1]/changes-capital/multichecklist-list");
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				orgList.AddModel(new MvModelUnit.TMd("checklist-item"), true);
				// Items are filled by index 0 to 5 in the order they were appended. Each gets a
				// caption, a checklist name and a selected flag.
				var ov = orgList.GetModel(0);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Kapitalforhøjelse ved kontant indskud"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", true, true), true);
				ov = orgList.GetModel(1);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Kapitalforhøjelse ved gældskonvertering"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-2"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
				ov = orgList.GetModel(2);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Kapitalforhøjelse ved fondsemission"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-3"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
				ov = orgList.GetModel(3);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Kapitalforhøjelse ved apportindskud"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-4"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
				ov = orgList.GetModel(4);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Kapitalnedsættelse til dækning af underskud"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-5"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
				ov = orgList.GetModel(5);
				ov.AddModel(new MvModelUnit.TStrMd("item-caption", "Kapitalnedsættelse til udbetaling til kapitalejerne eller til henlæggelse til en reserve"), true);
				ov.AddModel(new MvModelUnit.TStrMd("xcl-name", "changes-capital-6"), true);
				ov.AddModel(new MvModelUnit.TBoolMd("item-selected", false, true), true);
			}
		}

		/// <summary>
		/// Each check is a separate if rather than an else-if, so a file runs every later step. For
		/// example, a file at 2018.3 fails the checks up to 2018.3 and then runs
		/// Cnv2018_3_TO_2019_1, Cnv2019_1_TO_2019_3 and Cnv2019_3_TO_2019_4, in that order.
		/// </summary>
		protected internal override void FileNeedsConversion(VersionUnit.TBuildVersion FileVersion, VersionUnit.TBuildVersion AppVersion)
		{
			AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			// The history entry is written before any model is changed.
			InsertConversionHistory(AuditStorage, FileVersion, AppVersion);
			// Files older than the first threshold use the general word-processor conversion, and
			// files exactly at it use the Danish one. At most one of the two runs.
			if (FileVersion.LessThan("2014.1"))
			{
				ConvertWpModelsFromWin32IntoNET();
			}
			if (FileVersion.Equal("2014.1"))
			{
				Dan2014_1_ConvertWpModelsFromWin32IntoNET(AppStorageUnit);
			}
			// Only versions strictly between the two bounds run this step. It also sets
			// FromConvert, which is a static member, so its value is shared rather than tied to
			// this instance.
			if (FileVersion.LessThan("2012.1") && FileVersion.GreaterThan("2011.2"))
			{
				From2011_3_TO_2012_1(FileVersion);
				AuditBasicUnit.Units.AuditBasicUnit.FromConvert = true;
			}
			if (FileVersion.LessThan("2013.1"))
			{
				From2012_1_TO_2013_1(FileVersion);
			}
			if (FileVersion.LessThan("2013.2"))
			{
				Cnv2013_1_TO_2013_2();
			}
			if (FileVersion.LessThan("2013.3"))
			{
				Cnv2013_2_TO_2013_3();
			}
			if (FileVersion.LessThan("2014.1"))
			{
				Cnv2013_3_TO_2014_1();
			}
			if (FileVersion.LessThan("2014.3"))
			{
				Cnv2014_1_TO_2014_3();
			}
			if (FileVersion.LessThan("2015.1"))
			{
				Cnv2014_4_TO_2015_1();
			}
			if (FileVersion.LessThan("2015.3"))
			{
				Cnv2015_1_TO_2015_3();
			}
			if (FileVersion.LessThan("2016.1"))
			{
				Cnv2015_4_TO_2016_1();
			}
			if (FileVersion.LessThan("2016.2"))
			{
				Cnv2016_1_TO_2016_2();
			}
			if (FileVersion.LessThan("2017.1"))
			{
				Cnv2016_2_TO_2017_1();
			}
			if (FileVersion.LessThan("2017.3"))
			{
				Cnv2017_1_TO_2017_3();
			}
			if (FileVersion.LessThan("2017.6"))
			{
				Cnv2017_5_TO_2017_6();
			}
			if (FileVersion.LessThan("2017.8"))
			{
				Cnv2017_6_TO_2017_8();
			}
			if (FileVersion.LessThan("2018.2"))
			{
				Cnv2018_1_TO_2018_2();
			}
			if (FileVersion.LessThan("2018.3"))
			{
				Cnv2018_2_TO_2018_3();
			}
			if (FileVersion.LessThan("2019.1"))
			{
				Cnv2018_3_TO_2019_1();
			}
			if (FileVersion.LessThan("2019.3"))
			{
				Cnv2019_1_TO_2019_3();
			}
			if (FileVersion.LessThan("2019.4"))
			{
				Cnv2019_3_TO_2019_4();
			}
		}

		/// <summary>
		/// Nothing happens unless a report GUID is set, its template exists, a document is
		/// connected to that template and the template is compiled. Each check is nested inside the
		/// previous one.
		/// </summary>
		protected internal override void YearConvertConnectedWp(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			AuditStorageUnit.TAuditStorageUnit AuditStorage = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit);
			DocumentGeneratorModelUnit.TDocumentGeneratorModel Template;
			WordProcessorModelUnit.TWordProcessorModel ConnectedWp;
			AuditWpTemplateAttributeUnit.TAuditWpTemplateAttribute TemplateAttribute;
			int WpId;
			AuditWpAttributeUnit.TAuditWpAttribute WpAttribute, NewWpAttribute;
			WordProcessorModelUnit.TWordProcessorModel NewWp;
			string ReportGuid = AuditStorage.CountrySpecific.GetCurrentAuditReportGuid();
			if (ReportGuid.CompareTo("") != 0)
			{
				Template = AuditWpRoutinesUnit.TWpRoutines.GetTemplateFromTemplateDocIdGuid(AuditStorage, ReportGuid);
				if (Template != null)
				{
					TemplateAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpTemplateAttribute(Template);
					ConnectedWp = AuditWpRoutinesUnit.TWpRoutines.FindWpConnectedToTemplate(AuditStorage, Template);
					if (ConnectedWp != null)
					{
						WpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(ConnectedWp);
						if (Template.DocumentCompiled)
						{
							// A negative id means there is no free document slot. In that case no
							// copy is made, but DoNotCompile is still cleared below.
							WpId = AuditWpRoutinesUnit.TWpRoutines.FirstEmptyWpId(AuditStorage);
							if (WpId >= 0)
							{
								NewWp = AuditStorage.WpModelManager.InsertModel(WpId);
								// The new document takes its content from the connected one
								// through Assign, then gets its own attribute values set below.
								NewWp.Assign(ConnectedWp);
								if (NewWp != null)
								{
									NewWpAttribute = AuditWpRoutinesUnit.TWpRoutines.GetWpAttribute(NewWp);
									// A fresh unique GUID keeps the copy distinct from its source.
									// Template id and language values are copied from the source
									// attribute.
									NewWpAttribute.UniqueGuid = AuditBasicUnit.TAuditBasic.CreateGUID(false);
									NewWpAttribute.Category = "Protokollater";
									NewWpAttribute.TemplateDocIdGuid = WpAttribute.TemplateDocIdGuid;
									NewWpAttribute.LangText = WpAttribute.LangText;
									NewWpAttribute.Lang = WpAttribute.Lang;
									NewWpAttribute.IsConnectedToFinancialYear = true;
									// The copy is tied to the financial year with index 0.
									NewWpAttribute.FinancialYearIndex = 0;
									NewWp.DeleteAttribute("{0A30AA8D-7B3A-49BF-977D-266BA1245199}");
									// The title is the template caption, a space, then the text
									// GetWholeFinancialYear returns for argument 2. The same title
									// is used for the access item below.
									NewWp.Title = string.Concat(TemplateAttribute.TemplateDocCaption, " ", CompDataUnit.TCompData.GetWholeFinancialYear(AuditStorage, 2));
									// An access item is registered only when the file is shared,
									// keyed by the new title and GUID.
									if (AuditStorage.AccessManager.FileShared())
									{
										AuditStorage.AddAccessItem(NewWp.Title, NewWpAttribute.UniqueGuid, null);
									}
								}
							}
							// This runs whenever the template was compiled, even if no free slot
							// was found above.
							Template.DoNotCompile = false;
						}
					}
				}
			}
		}

		/// <summary>
		/// Returns the version parsed from "2011.3", which is the lower bound that the first
		/// FileNeedsConversion range check excludes from below.
		/// </summary>
		public override VersionUnit.TBuildVersion GetOldestConvertedVersion()
		{
			VersionUnit.TBuildVersion OldestVersion = default;
			OldestVersion.ParseVersion("2011.3");
			return OldestVersion;
		}

		/// <summary>
		/// Looks up the form model for the GUID and appends one boolean field per name, each
		/// created with value false. A null array or a missing form adds nothing.
		/// </summary>
		private static void AddBoolFields(TAuditConversionDan Self, string GUID, params string [] BoolFielse)
		{
			int I;
			MvNavigationTreeUnit.TItemMd NodeMd;
			MvModelUnit.TMd PageMd;
			Self.FindTreeNodeAndFormMd(GUID, out NodeMd, out PageMd);
			if (PageMd != null)
			{
				// With a null array the bound is 0 - 1 = -1, so the loop body never runs.
				for (I = 0; I <= (BoolFielse != null ? BoolFielse.Length : 0) - 1; I++)
				{
					PageMd.AddModel(new MvModelUnit.TBoolMd(BoolFielse[I], false, true), false);
				}
			}
		}

		/// <summary>
		/// The body is identical to AddBoolFields: one false boolean per name on the form found for
		/// the GUID.
		/// </summary>
		private static void AddBoolFieldsToForm(TAuditConversionDan Self, string GUID, params string [] BoolFielse)
		{
			int I;
			MvNavigationTreeUnit.TItemMd NodeMd;
			MvModelUnit.TMd PageMd;
			Self.FindTreeNodeAndFormMd(GUID, out NodeMd, out PageMd);
			if (PageMd != null)
			{
				for (I = 0; I <= (BoolFielse != null ? BoolFielse.Length : 0) - 1; I++)
				{
					PageMd.AddModel(new MvModelUnit.TBoolMd(BoolFielse[I], false, true), false);
				}
			}
		}

		private static void InsertPost([System.Runtime.InteropServices.InAttribute] ref TConversionFrame Frame,int I,MvModelUnit.TMd PostListMd,MvAuditStepModelsUnit.TPostMd PostMd)
		{
			PostListMd.InsertModel(I, PostMd, true);
			PostMd.UpdateAccountClaimList(Frame.AuditStorageUnit, 1);
			if (PostMd.FindModel("audit-step-list", false) == null)
			{
				PostMd.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
			}
		}

		/// <summary>
		/// Same as InsertPost, except the post is appended to the end of the list.
		/// </summary>
		private static void AddPost([System.Runtime.InteropServices.InAttribute] ref TConversionFrame Frame,MvModelUnit.TMd PostListMd,MvAuditStepModelsUnit.TPostMd PostMd)
		{
			PostListMd.AddModel(PostMd, true);
			PostMd.UpdateAccountClaimList(Frame.AuditStorageUnit, 1);
			if (PostMd.FindModel("audit-step-list", false) == null)
			{
				PostMd.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
			}
		}

		/// <summary>
		/// Adds a step under the named post, creating the post's audit-step list when it is
		/// missing, and attaches one or two when-references to it.
		/// </summary>
		private static void AddAuditStep([System.Runtime.InteropServices.InAttribute] ref TConversionFrame Frame,[System.Runtime.InteropServices.InAttribute] string Post,MvAuditStepModelsUnit.TStepMd StepMd,string WRef)
		{
			MvModelUnit.TMd StepListMd;
			MvAuditStepModelsUnit.TPostMd PostMd;
			string WhenRefs;
			WhenRefs = WRef;
			// The lookup and the fallback below both pass 1 as the last argument, as InsertPost
			// and AddPost do.
			StepListMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepListModelUnderPost(Frame.AuditStorageUnit, Post, 1);
			if (StepListMd == null)
			{
				PostMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostModel(Frame.AuditStorageUnit, Post, 1);
				if (PostMd != null)
				{
					StepListMd = PostMd.AddModel(new MvModelUnit.TIndLstMd("audit-step-list"), true);
				}
			}
			StepListMd.AddModel(StepMd, true);
			// "w1w2" is split into two entries: one "w1" reference and one "w2" reference. Any
			// other value is attached as a single reference exactly as given, so "w1" yields one
			// entry.
			if (WhenRefs.CompareTo("w1w2") != 0)
			{
				StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, WhenRefs, "", "", "", default(ReTypes.TWhenStatusSet), "", false));
			}
			else
			{
				StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, "w1", "", "", "", default(ReTypes.TWhenStatusSet), "", false));
				StepMd.AddWhen(new MvAuditStepModelsUnit.TWhen(StepMd, "w2", "", "", "", default(ReTypes.TWhenStatusSet), "", false));
			}
		}
	}
}
