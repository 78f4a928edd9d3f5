/*
 * Upgrades an audit file's navigation tree and form data in place when the file was saved by an
 * older program version. Each ConvertTree method tests FileVersion against one version threshold
 * and works on the storage reached through AppStorageUnit cast to TAuditStorageUnit. For older
 * files it finds forms by hard-coded form id or by GUID, adds missing fields with default values,
 * inserts new form items, hides items and removes attachments that carry an external document.
 * Most lookups are null-checked and a miss skips that step. Order matters: some later lookups find
 * items or fields that earlier steps insert.
 */
using Borland.Delphi;
namespace AuditConversionNorUnit
{
	using AuditConversionUnit;
	using VersionUnit;
	using AuditStorageUnit;
	using MvNavigationTreeUnit;
	using MvModelUnit;
	using MvCompanyDescriptionUnit;
	using MvSummaryReviewUnit;
	using MvPlanningUnit;
	using MvClosingAuditCheckListUnit;
	using MvFollowUpCheckListUnit;
	using MvStartPlanningHeadUnit;
	using MvAssignmentEntryUnit;
	using MvAuditStepModelsUnit;
	using MvUtilsUnit;
	using NavigationViewTypesUnit;
	using CountrySpecificBaseUnit;
	using AttachedFileExtenderUnit;
	using ExternalDocumentUnit;
	using BasicFunctionsUnit;
	using TActiveStages = MvAuditStepModelsUnit.TActiveStages;
	public partial class TAuditConversionNor : TAuditConversion
	{
		/// <summary>
		/// Brings a file saved before 2010.2 up to that layout. It adds new fields to existing
		/// forms and inserts new forms into the tree. It then clears and hides six items under the
		/// assignment node and, outside the CU section, adds thirteen audit steps.
		/// </summary>
		internal void ConvertTree2010_1(TBuildVersion FileVersion)
		{
			// Globals_ bundles the audit storage for AddAssertionIfNotExistsCus. It is passed by
			// ref, so each call sees any change an earlier call made to it.
			TAuditStorageGlobals Globals_ = new TAuditStorageGlobals() { AuditStorage = ((TAuditStorageUnit) (AppStorageUnit)) };
			if (FileVersion.LessThan("2010.2"))
			{
				TMvFormItemMd vLocalNode = null;
				int I = 0;
				TMd AListModel = null;
				TItemMd vTreeModel = null;
				TItemMd vItemNode = null;
				TAttachedFilesExtender AttachedFiles;
				// Each block below follows the same pattern. It locates a form node by its
				// hard-coded form id, fetches that form's list model, and appends a field with an
				// empty or false default. If either lookup returns null, the block does nothing
				// for that file.
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvMaterialityNumberModel.ls.bsu, TMvMaterialityNumberModel.ls.bsu.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvCompanyDescriptionModel.GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie.bpj, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TStrMd("other", ""), true);
					}
				}
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryReviewOneModel.mf.bth, TMvSummaryReviewOneModel.mf.bth.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvSummaryReviewModel.GetSummaryModel(TMvSummaryReviewModel.ll.bsn, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TStrMd("changes-memo", ""), true);
					}
				}
				// The next four blocks each look up the same planning form again and append one
				// field apiece: a table-format flag, an endless controls grid and three text
				// fields.
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryPlanningModel.mo.btp, TMvSummaryPlanningModel.mo.btp.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvPlanningModel.GetPlanningModel(TMvPlanningModel.me.btg, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TBoolMd("use-table-format", false, true), true);
					}
				}
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryPlanningModel.mo.btp, TMvSummaryPlanningModel.mo.btp.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvPlanningModel.GetPlanningModel(TMvPlanningModel.me.btg, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(CreateControlsModelEndless("controls-model-endless"), true);
					}
				}
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryPlanningModel.mo.btp, TMvSummaryPlanningModel.mo.btp.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvPlanningModel.GetPlanningModel(TMvPlanningModel.me.btg, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TStrMd("evaluation", ""), true);
					}
				}
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryPlanningModel.mo.btp, TMvSummaryPlanningModel.mo.btp.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvPlanningModel.GetPlanningModel(TMvPlanningModel.me.btg, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TStrMd("selection", ""), true);
					}
				}
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryPlanningModel.mo.btp, TMvSummaryPlanningModel.mo.btp.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvPlanningModel.GetPlanningModel(TMvPlanningModel.me.btg, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TStrMd("risk", ""), true);
					}
				}
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvClosingAuditHeadModel.rs.byq, TMvClosingAuditHeadModel.rs.byq.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvClosingAuditCheckListModel.GetClosingAuditCheckListModel(TMvClosingAuditCheckListModel.ru.bys, vLocalNode);
					if (AListModel != null)
					{
						// These two conclusion flags are stored as TBoolMd here. ConvertTree2010_2
						// adds fields with the same names to the start planning head as TStrMd
						// holding "false".
						AListModel.AddModel(new TBoolMd("add-to-letter-conclusion", false, true), true);
						AListModel.AddModel(new TBoolMd("add-to-pm-conclusion", false, true), true);
					}
				}
				// Finds the conclusion stage by its text name, then finds the parent item and the
				// follow-up form item inside that stage by GUID.
				vTreeModel = TItemMd.FindProgramOrStageItemFromText(((TAuditStorageUnit) (AppStorageUnit)).AuditManager.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asConclusion));
				vItemNode = TItemMd.FindItemMdFromGuid("{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", vTreeModel);
				TMd vAttMd = TItemMd.FindItemMdFromGuid("{445C7733-B13B-49FC-B6DA-447E7C66E8C3}", vTreeModel);
				// The follow-up form is inserted at index 3 only when no item with its GUID
				// exists, so files that already have it are not given a second copy. The lookup
				// just below relies on this form being present.
				if (vAttMd == null)
				{
					vItemNode.InsertModel(3, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(TMvFollowUpCheckListModel.lk.bsm), "Oppfølging", 0, 1343, "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}", false, false, TItemType.itForm, true), true), true);
				}
				// This lookup only succeeds when the follow-up form exists, which the insertion
				// above ensures for files that lacked it.
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvFollowUpCheckListModel.lk.bsm, TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvFollowUpCheckListModel.GetFollowUpCheckListModel(TMvFollowUpCheckListModel.lk.bsm, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TBoolMd("numbered-letter", false, true), true);
					}
				}
				vLocalNode = ((TAuditStorageUnit) (AppStorageUnit)).AuditManager.FindTreeItemMd(TMvSummaryReviewOneModel.mf.bth, TMvSummaryReviewOneModel.mf.bth.HardCodedFormId());
				if (vLocalNode != null)
				{
					AListModel = TMvSummaryReviewModel.GetSummaryModel(TMvSummaryReviewModel.ll.bsn, vLocalNode);
					if (AListModel != null)
					{
						AListModel.AddModel(new TStrMd("meeting-notes", ""), true);
					}
				}
				// Two new forms are inserted under a plan-stage item at indexes 3 and then 4, so
				// the second lands directly after the first.
				vTreeModel = TItemMd.FindProgramOrStageItemFromText(((TAuditStorageUnit) (AppStorageUnit)).AuditManager.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asPlane));
				vItemNode = TItemMd.FindItemMdFromGuid("{41E3E90E-E9A5-4A26-9D5F-E0CC6F41EA4F}", vTreeModel);
				vItemNode.InsertModel(3, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(TMvEventsAndObservationsPlanningModel.mj.btl), "Momenter fra tidligere års revisjon", 0, 1169, "{331D0140-0110-432F-9140-B44B06D00EAC}", false, false, TItemType.itForm, true), true), true);
				vItemNode.InsertModel(4, CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(TMvInstructionsPlanningModel.rf.byd), "Instruksjoner til/fra andre revisorer", 0, 1318, "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}", false, false, TItemType.itForm, true), true), true);
				vTreeModel = TItemMd.FindProgramOrStageItemFromText(((TAuditStorageUnit) (AppStorageUnit)).AuditManager.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asPlane));
				// The assignment item is the search root for the six GUID lookups that follow.
				// Each block gets the item's attachment list and deletes every entry whose
				// GetExternalDocument is non-null, then hides the item with
				// SetVisibleManually(false).
				TItemMd vAssignmentModel = TItemMd.FindItemMdFromGuid("{DDE224D1-5B43-4D9C-AAE9-9F90CD856DBF}", vTreeModel);
				TItemMd vEventAndObservationsModel = TItemMd.FindItemMdFromGuid("{EFE0AB8C-1B9D-498F-8B50-0584BC05942C}", vAssignmentModel);
				AttachedFiles = MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(vEventAndObservationsModel);
				if (AttachedFiles != null && AttachedFiles.Count > 0)
				{
					for (I = AttachedFiles.Count - 1; I >= 0; I -= 1)
					{
						TExternalDocument externalDocument = (AttachedFiles[I]).GetExternalDocument();
						if (externalDocument != null)
						{
							AttachedFiles.Delete(I);
						}
					}
				}
				// The item is hidden whether or not any attachment was removed, including when the
				// attachment list is null or empty.
				vEventAndObservationsModel.SetVisibleManually(false);
				vEventAndObservationsModel = TItemMd.FindItemMdFromGuid("{331D0140-0110-432F-9140-B44B06D00EAC}", vAssignmentModel);
				AttachedFiles = MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(vEventAndObservationsModel);
				if (AttachedFiles != null && AttachedFiles.Count > 0)
				{
					for (I = AttachedFiles.Count - 1; I >= 0; I -= 1)
					{
						TExternalDocument externalDocument = (AttachedFiles[I]).GetExternalDocument();
						if (externalDocument != null)
						{
							AttachedFiles.Delete(I);
						}
					}
				}
				vEventAndObservationsModel.SetVisibleManually(false);
				vEventAndObservationsModel = TItemMd.FindItemMdFromGuid("{DEDF4724-56EA-4001-A591-A2C7480A0C1B}", vAssignmentModel);
				AttachedFiles = MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(vEventAndObservationsModel);
				if (AttachedFiles != null && AttachedFiles.Count > 0)
				{
					for (I = AttachedFiles.Count - 1; I >= 0; I -= 1)
					{
						TExternalDocument externalDocument = (AttachedFiles[I]).GetExternalDocument();
						if (externalDocument != null)
						{
							AttachedFiles.Delete(I);
						}
					}
				}
				vEventAndObservationsModel.SetVisibleManually(false);
				vEventAndObservationsModel = TItemMd.FindItemMdFromGuid("{90094DD6-9662-4001-9204-72CE19DDF97D}", vAssignmentModel);
				AttachedFiles = MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(vEventAndObservationsModel);
				if (AttachedFiles != null && AttachedFiles.Count > 0)
				{
					for (I = AttachedFiles.Count - 1; I >= 0; I -= 1)
					{
						TExternalDocument externalDocument = (AttachedFiles[I]).GetExternalDocument();
						if (externalDocument != null)
						{
							AttachedFiles.Delete(I);
						}
					}
				}
				vEventAndObservationsModel.SetVisibleManually(false);
				vEventAndObservationsModel = TItemMd.FindItemMdFromGuid("{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}", vAssignmentModel);
				AttachedFiles = MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(vEventAndObservationsModel);
				if (AttachedFiles != null && AttachedFiles.Count > 0)
				{
					for (I = AttachedFiles.Count - 1; I >= 0; I -= 1)
					{
						TExternalDocument externalDocument = (AttachedFiles[I]).GetExternalDocument();
						if (externalDocument != null)
						{
							AttachedFiles.Delete(I);
						}
					}
				}
				vEventAndObservationsModel.SetVisibleManually(false);
				vEventAndObservationsModel = TItemMd.FindItemMdFromGuid("{18A3716E-38E7-4B91-8024-D34B41293386}", vAssignmentModel);
				AttachedFiles = MvUtilsUnit.TMvUtil.GetAttachedFilesExtender(vEventAndObservationsModel);
				if (AttachedFiles != null && AttachedFiles.Count > 0)
				{
					for (I = AttachedFiles.Count - 1; I >= 0; I -= 1)
					{
						TExternalDocument externalDocument = (AttachedFiles[I]).GetExternalDocument();
						if (externalDocument != null)
						{
							AttachedFiles.Delete(I);
						}
					}
				}
				vEventAndObservationsModel.SetVisibleManually(false);
				// The steps are added only when GetCUSection returns false. Five steps go under
				// "30A", four under "40A" and four under "50", all with the stage stpGeneral and
				// the same trailing code "w1".
				if (!TBasicFunction.GetCUSection())
				{
					// Each TStepMd carries a fixed GUID, so the same step keeps the same identity
					// in every converted file.
					TStepMd vAuditStepModel = new TStepMd("{B2EEE963-EA0B-4DF7-BA67-5FB3932EE8BC}", "", "Kontroll av pakksedler mot ordre", "Kontroller at selskapet foretar kontroll av pakkseddel mot ordre fra kunde.", TActiveStages.stpGeneral, "d4", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "30A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{E693A3B9-10DD-4326-A013-C5156CBAA16C}", "", "Kontroll av pakksedler mot faktura", "Kontroller at selskapet foretar kontroll av pakkseddel mot faktura til kunde mht pris og antall.", TActiveStages.stpGeneral, "d3,d4,d6", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "30A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{9428AFFE-E99F-41CA-9DB0-79B3DFD43BCE}", "", "Oppfølging av ikke leverte ordre", "Kontroller at selskapet foretar gjennomgang og oppfølging av ordre ikke levert/åpne ordre.", TActiveStages.stpGeneral, "d4", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "30A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{4299AC4E-186F-4470-85EB-1E790E441FE2}", "", "Kontroll av manglende betaling og henvendelse fra kunder", "Kontroller at selskapet følger opp manglende betaling og henvendelse fra kunder.", TActiveStages.stpGeneral, "d3,d4,d6", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "30A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{46DECCFA-EC3F-495C-B2E6-AB4FCDBD7D0F}", "", "Kontroll av pris mot retningslinjer", "Kontroller at selskapet følger opp og kontrollerer priser gitt kundene fra ordre/faktura til selskapets retningslinjer, kundeavtaler, rabattordninger og lignende.", TActiveStages.stpGeneral, "d3,d6", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "30A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{609E5670-2E4A-4A93-9937-F8F818951E77}", "", "Kontroll av pakksedler mot mottatte varer", "Kontroller at selskapet foretar kontroll av pakkseddel mot mottatte og innregistrerte varer", TActiveStages.stpGeneral, "d3,d4,d6", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "40A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{C91DA487-B9FA-4A16-AF0C-6E1D0750E232}", "", "Kontroll av pakksedler mot inngående faktura", "Kontroller at selskapet foretar kontroll av pakkseddel mot inngående faktura fra leverandør.", TActiveStages.stpGeneral, "d3,d4,d6", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "40A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{4B73C591-6505-45A2-95C4-3E8418437570}", "", "Kontroll av attestasjonsrutine for inngående fakturaer", "Kontroller at selskapet foretar attestasjon av inngående faktura fra leverandører både varekjøpsfakturaer og andre driftskostnader. Attestasjonen skal gjelde for pris, antall og at kostnaden vedrører selskapet.", TActiveStages.stpGeneral, "d3,d6,d9,d10", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "40A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{2CBFBE2B-D08E-4631-B765-35C9E3A2F8CD}", "", "Kontroll av tollfakturaer mot grunnlag", "Kontroller at selskapet foretar kontroll av mottatte tollfakturaer mot grunnlag for alle tollnotaene.", TActiveStages.stpGeneral, "d3,d4,d6,d9,d10", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "40A", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{D5F95171-B3D0-472B-8711-B1DBDCCA9E12}", "", "Kontroll av at innlagte lønnsdata kontrolleres av kunden", "Kontroller at selskapet foretar kontroll av innlagte lønnsdata både faste og variable.", TActiveStages.stpGeneral, "d3,d6", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "50", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{D714DF72-2EEA-4E60-8801-6154004EA8D5}", "", "Kontroll av attestasjon av timelister", "Kontroller at selskapet foretar attestasjon av timelister og at attestasjonen er på korrekt nivå.", TActiveStages.stpGeneral, "d3", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "50", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{CEA659B9-6167-4A30-AAB7-D04D21672689}", "", "Kontroll av at bankliste blir kontrollert/attestert før utbetaling", "Kontroller at selskapet foretar kontroll og eventuelt attestasjon av bankliste før utbetaling av lønn.", TActiveStages.stpGeneral, "d3,d6", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "50", vAuditStepModel, "w1");
					vAuditStepModel = new TStepMd("{963FD008-AF6F-4A53-824F-82B9CCCD0D5C}", "", "Kontroll av at lønnssystemet avstemmes mot HB", "Kontroller at selskapet foretar avstemming av lønnssystemet mot HB.", TActiveStages.stpGeneral, "d3,d4,d6,d9,d10", "t2", "m", false, false, false);
					AddAssertionIfNotExistsCus(ref Globals_, "50", vAuditStepModel, "w1");
				}
			}
		}
		/// <summary>
		/// Brings a file saved before 2010.3 up to that layout. It builds a new start planning
		/// head, moves the start planning content under it, and adds fields to several forms. It
		/// then carries the planning budget columns, notes and staff-based values into the
		/// assignment entry.
		/// </summary>
		internal void ConvertTree2010_2(TBuildVersion FileVersion)
		{
			int I = 0;
			TAuditStorageUnit Globals_ = (TAuditStorageUnit) (AppStorageUnit);
			TMvFormItemMd vLocalNode = null;
			int vCount = 0;
			// This runs only for files saved before 2010.3, so a file saved at 2010.2 is converted
			// too.
			if (FileVersion.LessThan("2010.3"))
			{
				// vModel and vStartPlanningItem are found with the same GUID in the plan stage.
				// Only vStartPlanningItem is used below.
				TItemMd vTreeModel = TItemMd.FindProgramOrStageItemFromText(Globals_.GetTreeModel(true), TNavigationViewTypesConverter.ConvertToStr(TActiveStage.asPlane));
				TItemMd vModel = TItemMd.FindItemMdFromGuid("{41E3E90E-E9A5-4A26-9D5F-E0CC6F41EA4F}", vTreeModel);
				TItemMd vStartPlanningItem = TItemMd.FindItemMdFromGuid("{41E3E90E-E9A5-4A26-9D5F-E0CC6F41EA4F}", vTreeModel);
				// The head is created as a program item (itProgram), unlike the form items
				// inserted elsewhere. It is placed at index 0 of the plan stage so it comes before
				// every existing entry.
				TItemMd vStartPlanningHead = CountrySpecificBaseUnit.TBaseCountrySpecific.SetSmallDocumentation(CountrySpecificBaseUnit.TBaseCountrySpecific.fm.bms, new TMvFormItemMd(TMd.ClassName(TMvStartPlanningHeadModel.qp.bxn), "Innledende handling", 0, 1500, "{D063F93A-20EF-4BBD-BE74-4982F179BDB0}", true, false, TItemType.itProgram, true), true);
				vTreeModel.InsertModel(0, vStartPlanningHead, true);
				for (I = 0, vCount = vStartPlanningItem.ModelCount() - 1; I <= vCount; ++I)
				{
					TMd vToModel = vStartPlanningItem.GetModel(I);
					vStartPlanningHead.AddModel(vToModel, true);
				}
				// The original start planning item is hidden rather than removed.
				vStartPlanningItem.SetVisibleManually(false);
				vLocalNode = ((TAuditStorageUnit) AppStorageUnit).AuditManager.FindTreeItemMd(TMvEventsAndObservationsPlanningModel.mj.btl, TMvEventsAndObservationsPlanningModel.mj.btl.HardCodedFormId());
				if (vLocalNode != null)
				{
					TMd vListModel = TMvPlanningModel.GetPlanningModel(TMvPlanningModel.me.btg, vLocalNode);
					if (vListModel != null)
					{
						vListModel.AddModel(new TBoolMd("editnotes", ""), true);
						vListModel.AddModel(new TStrMd("own-text"), true);
					}
				}
				// This lookup finds the head form inserted above, so it must run after that
				// insertion.
				vLocalNode = ((TAuditStorageUnit) AppStorageUnit).AuditManager.FindTreeItemMd(TMvStartPlanningHeadModel.qp.bxn, TMvStartPlanningHeadModel.qp.bxn.HardCodedFormId());
				if (vLocalNode != null)
				{
					TMd vListModel = TMvStartPlanningHeadModel.GetStartPlanningModel(TMvStartPlanningHeadModel.qp.bxn, vLocalNode);
					if (vListModel != null)
					{
						vListModel.AddModel(new TStrMd("descriptiontext-memo", ""), true);
						vListModel.AddModel(new TStrMd("add-to-pm-conclusion", "false"), true);
						vListModel.AddModel(new TStrMd("add-to-letter-conclusion", "false"), true);
					}
				}
				// The same routine is applied to the balance sheet row manager and to the income
				// statement row manager, each only when it is present.
				if (Globals_.BalanceSheetVisualRowManager != null)
				{
					LangreTilBalanseRader(Globals_.BalanceSheetVisualRowManager);
				}
				if (Globals_.IncomeStatementVisualRowManager != null)
				{
					LangreTilBalanseRader(Globals_.IncomeStatementVisualRowManager);
				}
				// The budget grid and annotations fields added here are read further down, through
				// GetBudgetGrid and the AssignmentEntry annotations address. This block must
				// therefore come first.
				vLocalNode = ((TAuditStorageUnit) AppStorageUnit).AuditManager.FindTreeItemMd(TMvAssignmentEntryModel.ha.bog, TMvAssignmentEntryModel.ha.bog.HardCodedFormId());
				if (vLocalNode != null)
				{
					TMd vListModel = TMvAssignmentEntryModel.GetAssignmentEntryModel(vLocalNode);
					if (vListModel != null)
					{
						vListModel.AddModel(CreateBudgetModel("budget-grid"), true);
						vListModel.AddModel(new TStrMd("annotations", ""), true);
					}
				}
				// Everything below runs only when the planning budget grid exists. That grid is
				// fetched twice, once for the test and once for use.
				if (TMvBudgetPlanningModel.GetBudgetGrid(TMvBudgetPlanningModel.pc.bwa, Globals_) != null)
				{
					TGridMd vPlanningListModel = TMvBudgetPlanningModel.GetBudgetGrid(TMvBudgetPlanningModel.pc.bwa, Globals_);
					TGridMd vAssignmentListModel = TMvAssignmentEntryModel.GetBudgetGrid(Globals_);
					// Column 0 is skipped. Each later column that is a TGuidColMd gets a new row
					// at index 0 and is then inserted into the assignment grid at the same index.
					// If column 2 of 0..3 is a GUID column, it goes in at index 2. ModelCount is
					// evaluated again on every pass.
					for (I = 1; I <= vPlanningListModel.ModelCount() - 1; I += 1)
					{
						if (vPlanningListModel.GetModel(I) is TGuidColMd)
						{
							TColMd vColModel = (TColMd) vPlanningListModel.GetModel(I);
							vColModel.InsertRow(0);
							vAssignmentListModel.InsertColumn(I, vColModel);
						}
					}
					// The annotations text is copied from the planning form to the assignment
					// entry only when both models resolve. Both are cast to TStrMd.
					TMd vPlanningNotes = Globals_.ModelManager.GetModelWithAddress("/root/years[1]/planning/" + TMvBudgetPlanningModel.pc.bwa.HardCodedFormId() + "/" + "annotations");
					TMd vAssignmentNotes = Globals_.ModelManager.GetModelWithAddress("/root/years[1]/fundamentaldata/AssignmentEntry/annotations");
					if (vAssignmentNotes != null && vPlanningNotes != null)
					{
						((TStrMd) vAssignmentNotes).Value = ((TStrMd) vPlanningNotes).Value;
					}
					TGridMd vAshGrid = MvUtilsUnit.TMvUtil.GetGridModel(Globals_, "/root/years[1]/fundamentaldata/AssignmentEntry/assignmentstaff-model-endless");
					// The GUID comes from row 1 of the staff grid and is used to find the matching
					// row in the assignment budget grid.
					string vBudgetAshGuid = MvUtilsUnit.TMvUtil.GetGridCellStrValue(vAshGrid, "guid", 1);
					TMd vModelRow2 = null;
					// The ?. and "== true" test makes a null assignment grid, or a GUID with no
					// matching row, skip the loop.
					if ((vAssignmentListModel?.FindModel(vBudgetAshGuid, ref vModelRow2, false)) == true)
					{
						for (I = 0; I <= vModelRow2.ModelCount() - 1; I += 1)
						{
							// Every cell in the matched row is cast to TFloatMd. For each non-zero
							// cell, its index plus one is passed on. For cells [0, 12.5, 0] only
							// index 2 is passed.
							if (((TFloatMd) vModelRow2.GetModel(I)).Value != 0)
							{
								LagreASHTilDekningsbidrag(I + 1, Globals_);
							}
						}
					}
				}
			}
		}
		/// <summary>
		/// Files older than 2011.1 pass the version test, but the branch takes no action. The tree
		/// is left as it is for every version.
		/// </summary>
		internal void ConvertTree2010_3(TBuildVersion FileVersion)
		{
			TAuditStorageUnit Globals_ = (TAuditStorageUnit) (AppStorageUnit);
			if (FileVersion.LessThan("2011.1"))
			{
			}
		}
		internal void AddPantOgGarantiRows()
		{
		}
	}
}
