/*
 * Moves the stored models in application storage forward one conversion step by adding fields,
 * grid columns and name lists to data that already exists. The single method runs a fixed
 * sequence. It adds a string field to the first-year fundamental data model and passes many
 * GUID-keyed name lists to InsertDocTypes. It then widens three grids and renames one navigation
 * item. Every grid is widened the same way: add a new column, count the cells of an existing
 * column, and append that many empty cells to the new one. Every lookup is null-checked, and a
 * missing model skips only its own step while all later steps still run.
 */
namespace AuditConversionDanUnit
{
	public partial class TAuditConversionDan : AuditConversionUnit.TAuditConversion
	{
		/// <summary>
		/// Takes no arguments and returns nothing; all work goes through AppStorageUnit. That must
		/// be a TAuditStorageUnit, because the direct cast below throws InvalidCastException for
		/// any other type.
		/// </summary>
		internal void Cnv2018_1_TO_2018_2()
		{
			// Locals are reused across the steps. VMd first holds the fundamental model and later
			// the follow-up checklist model, VColMd first the column being measured and then the
			// column being filled, and VGridMd each grid in turn.
			AuditStorageUnit.TAuditStorageUnit VAppStorage;
			MvNavigationTreeUnit.TMvFormItemMd VItem;
			MvModelUnit.TGridMd VGridMd;
			MvModelUnit.TColMd VColMd;
			MvNavigationTreeUnit.TItemMd VItemMd;
			AuditReportDanDocumentUnit.TMvAuditReportDanModel VAuditReport;
			MvModelUnit.TMd VMd;
			int VIdx;
			// II is only ever 0 and serves as the lower bound of the fill loops; III carries a
			// cell count from the measured column to the loop that fills the new column.
			int II;
			int III;
			// The cast is done once and the result is shared by every lookup below, including the
			// final rename.
			VAppStorage = (AuditStorageUnit.TAuditStorageUnit) AppStorageUnit;
			// The fundamental model is looked up under the first-year path; if it is null only the
			// new field is skipped, and the rest of the conversion still runs.
			VMd = MvFundamentalDataUnit.TMvFundamentalDataModel.GetFundamentalModel(MvFundamentalDataUnit.TMvFundamentalDataModel.ga.bng, VAppStorage, "/root/years[1]/");
			if (VMd != null)
			{
				VMd.AddModel(new MvModelUnit.TStrMd("importform-of-acc-data", ""), true);
			}
			// Each call passes this converter, a braced GUID string of the same form
			// FindItemMdFromGuid takes at the end, and an array of names. List lengths run from
			// one name up to the ten passed further down.
			InsertDocTypes(this, "{A4C6D2E6-E26F-443B-A22B-F9BB801AF840}", new string[] {"add-note-to-modified", "add-description-to-modified"});
			InsertDocTypes(this, "{ACF9A4BD-3D3B-424A-858E-AE157D57DC9E}", new string[] {"add-to-modified-countermeasure", "add-to-modified-note"});
			InsertDocTypes(this, "{69AF2BA9-F6DD-408F-85A4-E263D430262B}", new string[] {"add-to-modified"});
			InsertDocTypes(this, "{331D0140-0110-432F-9140-B44B06D00EAC}", new string[] {"add-to-modified", "add-to-modified2"});
			InsertDocTypes(this, "{40BD757D-4BAF-418D-AC65-8F3FBCFE8D67}", new string[] {"add-to-modified"});
			InsertDocTypes(this, "{9E2AA459-3E4F-4C1D-8C95-EEFC97D1009B}", new string[] {"add-to-modified", "add-to-modified2"});
			InsertDocTypes(this, "{08924B40-C25F-4175-A0D5-FBD70D6F56C3}", new string[] {"add-to-modified"});
			InsertDocTypes(this, "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{E2B6750B-6AE6-4E18-A3B2-09C08BD51874}", new string[] {"add-to-modified-description", "add-to-modified-business", "add-to-modified-management"});
			InsertDocTypes(this, "{B7D49726-9E32-4E57-8D99-6C31BE291DD8}", new string[] {"add-to-modified-countermeasure", "add-to-modified-note"});
			InsertDocTypes(this, "{D0DEFB63-C192-4046-9D14-A0E8EFCD52B2}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{B8248FBE-3DD4-40D9-8277-5BF87DD1BF54}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{B2EE1A9A-EA1E-4A3C-BBBF-9D6156FFB686}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{F1620EAA-41F0-4104-B7B2-E17E9BB7D579}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{BA123B90-C99A-48D7-A54B-886337D37BEB}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{5E07BE01-426E-4C2C-8C72-B5F29E7FA7D2}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{C3E71462-3E42-4D7C-9956-BA6CF2FDB5A3}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{2DE28E44-330E-4DEC-AA03-2F7F83C2DFC2}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{5A235D53-152F-4734-AE3B-BB2D75B1EB4B}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{866C4A59-4100-4D28-9C48-AE2FC03CBE5F}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{EBD8CE22-E8D0-43CB-B6EB-B378F28EDF78}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{64A78D24-0532-4A49-B482-06493364EC94}", new string[] {"add-to-modified-description"});
			// This is the longest list in the method, ten names in a single call, all sharing the
			// add-to-modified prefix.
			InsertDocTypes(this, "{4B69C0E4-8799-4A16-9C77-BC56FDD51DE0}", new string[] {"add-to-modified-accounting-and-valuation-principles", "add-to-modified-special-legal-requirements", "add-to-modified-accounting-issues", "add-to-modified-related-parties", "add-to-modified-accounting-estimates", "add-to-modified-unusual-transactions", "add-to-modified-tax-issues", "add-to-modified-charge-issues", "add-to-modified-audit-related-challenges", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{87A46439-2DE1-4F76-A7DD-438A9B53A601}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{A2A51557-A2F4-4EE3-A8BE-C07131576598}", new string[] {"add-to-modified-description"});
			InsertDocTypes(this, "{934C029C-EF26-4523-877C-C7BA5C6F0678}", new string[] {"add-to-modified-other", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{29AB966B-F27A-4FE0-8FDD-62912AE772A1}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{D6A63F78-17D6-4E17-8442-11E36AFD1960}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}", new string[] {"add-to-modified-conclusion", "add-to-modified-concl"});
			InsertDocTypes(this, "{B6D95957-1371-4A6E-8EF5-833ADCE33FC9}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{ACE7BD0C-A098-43BF-AAD9-453706349263}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{BBFC27C6-7C3E-4AD0-A122-E31A8F46E19B}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{72A5C5C8-4D98-461C-8309-68E74E373FC5}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{AC42C829-4379-4A02-A60D-6A3FDFDBD806}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{137232C8-A4FF-431A-81B1-7A25F56015E2}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{C6AA6E19-E639-490D-B8A4-B64568FAFE9C}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{97588A67-7A27-4482-BC74-EEBDE72066C9}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{B06352EC-82C4-46BB-B079-2904C5A9C494}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}", new string[] {"add-to-modified-description"});
			// From here a long run of ids each receives the same two names, summary before
			// conclusion.
			InsertDocTypes(this, "{7B138523-AC8F-4D14-8D8E-66BDB85F1420}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{7B978510-D736-4618-B477-4683CE11D7F8}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{E3F42AE7-7B6D-4596-851C-11A9A286ECE2}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{7621ADB5-BF5B-4D04-B552-6875BDAB2963}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{BE92263A-10C6-416A-8676-5C038722DE05}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{81C635D5-93C2-49D3-B9B2-13624126DC6D}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{B56890A9-BCC8-483C-94BB-F36A30DA7FCC}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{1379A66B-5679-48E6-8EA2-44A40F02F054}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{52B49025-3469-4EE1-808B-C9C6869CFE9B}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{3A391B32-982F-4431-81CD-11D2BB959526}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{23E4C8BE-B929-443B-ABA8-67CE61262195}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{D7316AAC-8590-4A89-927F-31AB2E01392F}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{17300101-DCAC-4094-B619-DA7192971DA9}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{2EC6E1A7-8F62-4017-BA74-46BB263E7846}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{713B2EC1-B8AC-4853-96D1-622246AD9BEF}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{90A7F203-B039-414A-8D89-20025FC1E1EE}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{D7B744BD-8956-4C61-807A-1A25A85741B0}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{B70E3740-3105-4580-BF3C-441CAF45C25A}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{0D9EE16B-A3FE-4072-8453-540C159A53A4}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{E9471CA8-449B-4606-8857-FF789FC9EDD8}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{A08C2166-B210-489F-A9EE-375DDAADCEE9}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{3FA04529-79E6-4A83-A232-92C37A207927}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{6C1B2EA8-B37C-4036-A1B5-5B779432094F}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{E544DE21-B0A6-445E-97F4-ECD79E72E746}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{5BBAAE95-9847-42C9-B181-C9A3325EAA79}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{178391A6-DEB9-4420-B9BC-373A5672BFBB}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{10B5C1EE-C08F-4578-AE92-C84AFB519A45}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{027EDBDC-04E1-400F-8489-8773462D9C30}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{32D77F1E-D1E6-4B5C-A874-FE80A8CB4AB3}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{C5946C7A-964F-4CF5-A72A-9A46AA39EDF2}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{8171B65C-69DE-4FF8-98C5-75822184A7DA}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{3ACFF48D-9B69-458F-BFBF-3672CD5347D8}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{56D87497-2F6D-409A-AE2A-958E9E6BA157}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{9DEC4790-69CE-4456-8D24-E2092606183C}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{EC5A2F06-3EF5-4798-8834-4BDAA5D45F24}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{5B791F19-A637-4140-BA78-9E6F24896DE1}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{2FE523F5-5398-4D58-A73C-DD0B2201D995}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{574947CB-2887-416D-87BE-0BD99408368D}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{D422C875-5AFE-4ED2-AA93-CCC7CFA71B23}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{683CD79C-22AB-46E7-B59B-961694120941}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{88B9C49F-F57D-43D4-B09F-0801838515F5}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{C6295EF2-03CC-46AB-AB44-7814F4F50322}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{1000E3A4-73F9-4495-A08C-17C121FDD1B7}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{2702562F-A386-4110-ADAE-3912E221D0B0}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{54812F32-FAFC-4C57-AD36-B632DB9E4DEE}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{23C2C504-64C5-4C98-A09F-2A2469BDD244}", new string[] {"add-to-modified-summary", "add-to-modified-conclusion"});
			InsertDocTypes(this, "{1E3A239F-BB46-4BF3-9F39-CDE6A641B654}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{66AB0C7A-1BFA-4F5F-B883-5E86CCB28E53}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{DBD41EE1-AAF6-4123-BC41-88AEF6C465EE}", new string[] {"add-to-modified-description"});
			// This id gets a pm, letter and modified name in one list, the same three-part shape
			// the note calls further down use with note names.
			InsertDocTypes(this, "{445C7733-B13B-49FC-B6DA-447E7C66E8C3}", new string[] {"add-to-pm-conclusion", "add-to-letter-conclusion", "add-to-modified-conclusion"});
			// These three ids are passed again near the end with the three note names.
			// InsertDocTypes therefore runs twice for each of them, first with the conclusion name
			// and later with the note names; moving either block reverses that order.
			InsertDocTypes(this, "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{8B4F301B-8736-4BB4-A505-897B71739BE5}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{FE1D0256-C9BC-4D03-B4AB-6D5CAA678919}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", new string[] {"add-to-modified-summary"});
			// Finds the follow-up checklist's navigation item by its hard-coded form id; if it is
			// absent, the splitter fields and the column change are both skipped.
			VItem = VAppStorage.AuditManager.FindTreeItemMd(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm.HardCodedFormId());
			if (VItem != null)
			{
				// The checklist model is built from the found item, so it can only be fetched once
				// the item lookup has succeeded.
				VMd = MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.GetFollowUpCheckListModel(MvFollowUpCheckListUnit.TMvFollowUpCheckListModel.lk.bsm, VItem);
				if (VMd != null)
				{
					// The three splitter positions, each starting at 250, go on the checklist
					// model itself rather than on the grid, so they are added even when the grid
					// lookup below returns null.
					VMd.AddModel(new MvModelUnit.TIntMd("splitter1-pos", 250), true);
					VMd.AddModel(new MvModelUnit.TIntMd("splitter2-pos", 250), true);
					VMd.AddModel(new MvModelUnit.TIntMd("splitter3-pos", 250), true);
					// This is a direct cast: a null lookup passes through to the null check, but a
					// model of another type at this address would throw InvalidCastException
					// instead of being skipped.
					VGridMd = (MvModelUnit.TGridMd) VMd.GetModelWithAddress("followup-endless-managment");
					if (VGridMd != null)
					{
						// The new column is added before it is looked up below, so the later
						// GetModelWithAddress for col-edit can find it.
						VGridMd.AddModel(new MvModelUnit.TColMd("col-edit", new MvModelUnit.TStrMd("", "")), true);
						// The caption column sets the count; if it is missing, col-edit stays
						// added but receives no appended cells.
						VColMd = (MvModelUnit.TColMd) VGridMd.GetModelWithAddress("caption");
						if (VColMd != null)
						{
							// III is read from caption before VColMd is overwritten with col-edit;
							// reading it afterwards would count the wrong column.
							III = VColMd.ModelCount();
							VColMd = (MvModelUnit.TColMd) VGridMd.GetModelWithAddress("col-edit");
							if (VColMd != null)
							{
								// VIdx counts down from III-1 to II (0) inclusive, so the loop
								// body runs exactly III times. For example, a caption column with
								// 4 cells gives VIdx 3, 2, 1, 0 and appends 4 empty cells, while
								// an empty caption column appends none.
								for (II = 0, VIdx = III - 1; VIdx >= II; VIdx+=-1)
								{
									VColMd.AddModel(new MvModelUnit.TStrMd("", ""), true);
								}
							}
						}
					}
				}
			}
			InsertDocTypes(this, "{93CF30F4-960D-4C21-B60E-F4877AA9F4D6}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{D9C40206-619A-459A-97BF-635E64591352}", new string[] {"add-to-modified-conclusion"});
			InsertDocTypes(this, "{6B9F2B13-078A-4BB2-B65A-D0CD7DA2F70B}", new string[] {"add-to-modified-conclusion"});
			// Applies the same widening to the assignment entry form: its item is found by
			// hard-coded form id, and its model is built from that item.
			VItem = VAppStorage.AuditManager.FindTreeItemMd(MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog, MvAssignmentEntryUnit.TMvAssignmentEntryModel.ha.bog.HardCodedFormId());
			if (VItem != null)
			{
				VMd = MvAssignmentEntryUnit.TMvAssignmentEntryModel.GetAssignmentEntryModel(VItem);
				if (VMd != null)
				{
					// The staff grid is cast directly like the one above, so only a null result is
					// skipped quietly.
					VGridMd = (MvModelUnit.TGridMd) VMd.GetModelWithAddress("assignmentstaff-model-endless");
					if (VGridMd != null)
					{
						// mneno-edit is added first so that it exists when it is looked up as the
						// fill target below.
						VGridMd.AddModel(new MvModelUnit.TColMd("mneno-edit", new MvModelUnit.TStrMd("", "")), true);
						VColMd = (MvModelUnit.TColMd) VGridMd.GetModelWithAddress("first-name-edit");
						if (VColMd != null)
						{
							// The count comes from first-name-edit, so the new column gets one
							// empty cell per cell that column holds at this point.
							III = VColMd.ModelCount();
							VColMd = (MvModelUnit.TColMd) VGridMd.GetModelWithAddress("mneno-edit");
							if (VColMd != null)
							{
								// Same countdown as above: it runs III times and does nothing when
								// first-name-edit is empty.
								for (II = 0, VIdx = III - 1; VIdx >= II; VIdx+=-1)
								{
									VColMd.AddModel(new MvModelUnit.TStrMd("", ""), true);
								}
							}
						}
					}
				}
			}
			// The report model is fetched for the years string from MakeYearsStr(1) together with
			// the report's hard-coded form id; a null result skips only the signer-list change.
			VAuditReport = AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetAuditReportModel(AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv, VAppStorage, CompDataUnit.TCompData.MakeYearsStr(1), AuditReportDanDocumentUnit.TMvAuditReportDanModel.mu.btv.HardCodedFormId());
			if (VAuditReport != null)
			{
				// The signer list is the third grid to be widened, using the same add, measure and
				// fill order as the two before it.
				VGridMd = (MvModelUnit.TGridMd) VAuditReport.GetModelWithAddress("signer-list");
				if (VGridMd != null)
				{
					// mneno is added before the lookups below, because the fill loop targets it by
					// address.
					VGridMd.AddModel(new MvModelUnit.TColMd("mneno", new MvModelUnit.TStrMd("", "")), true);
					VColMd = (MvModelUnit.TColMd) VGridMd.GetModelWithAddress("first-name");
					if (VColMd != null)
					{
						// III is taken from first-name before VColMd is switched to mneno; for
						// example, 2 signers give VIdx 1 and 0 and append two cells.
						III = VColMd.ModelCount();
						VColMd = (MvModelUnit.TColMd) VGridMd.GetModelWithAddress("mneno");
						if (VColMd != null)
						{
							// Runs III times, once per cell counted in first-name; with zero cells
							// the body never runs.
							for (II = 0, VIdx = III - 1; VIdx >= II; VIdx+=-1)
							{
								VColMd.AddModel(new MvModelUnit.TStrMd("", ""), true);
							}
						}
					}
				}
			}
			// Each id in this block receives the same three note names, passed in pm, letter,
			// modified order.
			InsertDocTypes(this, "{B676FE9A-B6BA-405B-AE30-208532140E1E}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{A26B0DE0-8A4C-4311-9C36-260A2276C2B1}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{361BE9C5-67E1-426A-BF68-34CD3F6B022E}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{2584CBFB-0729-415C-895F-66D5A01D16AB}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{5CD1BE06-040C-4383-8DAD-689450CB8ABB}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{A8BEE98D-3BFF-4F21-853E-502086E591C3}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{C89FD493-DCD3-4AD4-AA45-E3B49B42ED6A}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{4D3D1AEB-FFE6-4B0B-BDDE-0783E4ED8504}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{27E11E41-4685-43A2-9F18-421870EE882B}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{2AEF1150-8E0B-43DE-BA53-7E99141242DD}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{597CFCA2-3C8C-469B-BE24-29CC16952328}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{439CFDA2-BE9B-4734-BBC3-C550FAC88A70}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{FCC36502-C53E-4803-9DBE-66D441892874}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{EAF239D4-173E-45AC-8F05-166FBA40150E}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{DB7DD3CB-CDE9-48ED-BDBD-C81F3B163E62}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{DBA34E81-7A03-48D9-A7ED-A6DABC2E16F8}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{E831954C-F6D7-4EA1-B1B8-AB11DD8E5569}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			// This id is also the one whose navigation item is renamed at the end of the method,
			// after its note names have been passed here.
			InsertDocTypes(this, "{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{156E615D-8DF3-4C68-A6F0-437A6A2D7490}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{5EAD21C7-93C0-483A-990A-9F41AFC70FCB}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{8F5878DC-382F-45CA-8AB8-82F2EA9B8DAE}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{BDF32ABE-249C-4F91-9408-7025FE970B72}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{7C872534-1153-4ADC-A239-CC8F04C8D1DD}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{3C3C6CFC-6AB7-405C-9CB1-A4D4613FC103}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{FF23174C-3F32-4281-A72A-E76EC705FF5A}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{8F0ABDA4-E686-4E65-AA0D-DC06C61052D7}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{3F3396B9-AB68-44CA-B9F2-62BE6FD7B1F0}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{1AFF1A04-82C9-40A7-835D-5DB8E7E65569}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{B026C677-30F3-4C20-BF12-20F65BB69932}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			// Second call for this id; the first, with only the conclusion name, was made earlier
			// in the method.
			InsertDocTypes(this, "{A1A2CC75-44C2-47DE-8668-25AE1AA1E3D9}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{8B4F301B-8736-4BB4-A505-897B71739BE5}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			InsertDocTypes(this, "{FE1D0256-C9BC-4D03-B4AB-6D5CAA678919}", new string[] {"add-to-pm-note", "add-to-letter-note", "add-to-modified-note"});
			// Resolves a navigation item from storage by GUID; if none is found the rename is
			// skipped and everything converted above stays in place.
			VItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{764FCC4E-4C50-4783-A2EB-A9A63D9072A4}", VAppStorage);
			if (VItemMd != null)
			{
				// Replaces the item's caption with this literal text; only the Caption property is
				// changed, and nothing else on the item is touched.
				VItemMd.Caption = "Skatte- og momstjek";
			}
		}
	}
}
