/*
 * Upgrades a stored audit document to newer versions by editing its model tree in place: it adds
 * fields, renames a caption, swaps forms, rebuilds trees, rewrites metadata and deletes obsolete
 * posts. Each conversion method except OldFileConversion casts the shared AppStorageUnit to
 * TAuditStorageUnit and works on that storage. OldFileConversion runs the 2011 steps in ascending
 * order, and each step checks FileVersion itself. The 2012 steps take no version check here.
 */
using System;
using Borland.Delphi;

namespace AuditConversionNorUnit {
	#region Classes
	/// <summary>
	/// TAuditConversionNor
	/// </summary>
	public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion {

		/// <summary>
		/// Moves a document from 2012.1 to 2012.2. It extends the "head" routine description,
		/// renames one caption, and replaces two forms under one navigation item with checklist
		/// forms at fixed positions. Only after every edit above has run does it set the global
		/// AuditBasicUnit.FromConvert flag.
		/// </summary>
		internal void Cnv2012_1_TO_2012_2() {
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit); 
			MvRoutineDescriptionUnit.TMvRoutineDescriptionModel routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "head");
			// If no "head" routine description exists, the four new fields are not added, but the
			// rest of the conversion still runs.
			if (routineDescriptionMd != null) {
				routineDescriptionMd.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
				routineDescriptionMd.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
				// Nye saker ved årsavslutning.
				routineDescriptionMd.AddModel(new MvModelUnit.TBoolMd("add-to-pm-concl", false, true), true);
				routineDescriptionMd.AddModel(new MvModelUnit.TBoolMd("add-to-letter-concl", false, true), true);
			} 

			MvNavigationTreeUnit.TItemMd itemMd;
           	MvModelUnit.TMd mdm;

		    MvNavigationTreeUnit.TItemMd forvaltningsBlockItemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}", storageUnit);
		    // The caption is replaced on whatever model sits at index 1 of the block item; it is
		    // taken by position, not looked up by id.
		    mdm = forvaltningsBlockItemMd.GetModel(1);
		    mdm.Caption = "Oppdragsvurdering";

			itemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", storageUnit);
			// The old form is removed from the parent before its replacement goes in, so index 1
			// then holds the new checklist form.
			RemoveForm("{BB1ADF6A-966D-4D4D-B69D-6BCEFD7F73B4}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
			itemMd.InsertModel(1, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), "directors-compliance-with-the-formalities", "Forvaltning og overholdelse av lover og forskrifter", 0, "{65F3F1EF-9993-45A9-A14A-71516A83D9D2}", false, false, 0, true, 0), true);

			//	7.26 Pantstillelse og sikkerhetsstillelse
			itemMd = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}", 
			                                                         storageUnit);
			RemoveForm("{FCC36502-C53E-4803-9DBE-66D441892874}", "{9EE18505-25D9-4A46-97FF-C3BEDAFB84DA}");
			// Position 11 applies to the child list as it stands after the removals and the insert
			// at index 1 above. Reordering these steps can shift where this form lands.
			itemMd.InsertModel(11, new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName
			                                                                                (GenericCheckListDocumentUnit.TGenericCheckListModel.kk.brm), 
			                                                                                "panthers-securities-and-contingent-liabilities", 
			                                                                                "Pantstillelse og sikkerhetsstillelse", 0,
			                                                                                "{1AC9A944-EE41-42A5-A42E-F52F0248ACD4}", 
			                                                                                false,
			                                                                                false,
			                                                                                0,
			                                                                                true, 0), true);

			AuditBasicUnit.Units.AuditBasicUnit.FromConvert = true;
		}

		/// <summary>
		/// Rebuilds the fundamental, planning, examining, conclusion and reporting trees in that
		/// order, then adds new model items. After that it fixes metadata and the law value and
		/// updates the routine description. The post connection list is converted last, after all
		/// tree changes.
		/// </summary>
		internal void From2011_6_TO_2012_1(VersionUnit.TBuildVersion FileVersion) {              
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit); 

			
			//Ta vekk gamle tre + lag nye
			Cnv2011_6_TO_2012_1FundamentalDataTree();
			Cnv2011_6_TO_2012_1PlanningDataTree();
			Cnv2011_6_TO_2012_1ExameningDataTree();
			Cnv2011_6_TO_2012_1ConclusionDataTree();
			Cnv2011_6_TO_2012_1ReportingDataTree();

			Cnv2011_6_TO_2012_1NewModelItems();

			
			// The chart of accounts metadata is overwritten with "NS4102", whatever value the file
			// held before.
			storageUnit.SetMetadataValue(BaseAppStorageUnit.TReMetaData.mdChartOfAccounts, "NS4102");

			MvModelUnit.TStrMd lawValMd = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditStepTemplateLawMd(storageUnit);
			// SameText ignores case, so "rs" or "Rs" are also rewritten to "ÅRL-RS". A missing law
			// model, or any other value, is left as is.
			if ((lawValMd != null) && Borland.Vcl.Units.SysUtils.SameText(lawValMd.Value, "RS"))
				lawValMd.Value = "ÅRL-RS";

			{
			   Cnv2011_6_TO_2012_1RoutineDescription();
			}


			BasicFunctionsUnit.TBasicFunction.ConvertPostConnectionList();
		}
		
		/// <summary>
		/// Each step compares FileVersion with its own threshold, so a file gets only the steps
		/// newer than its version. For example, with 2011.3 the 2011.2 and 2011.3 checks fail,
		/// while the 2011.4 and 2011.5 checks pass, so obsolete posts are deleted.
		/// </summary>
		internal void OldFileConversion(VersionUnit.TBuildVersion FileVersion) {
			ConvertTree2011_1(FileVersion);
			ConvertTree2011_2(FileVersion);
			ConvertTree2011_3(FileVersion);
			ConvertTree2011_4(FileVersion);
		}

		internal void ConvertTree2011_1(VersionUnit.TBuildVersion FileVersion) {
			MvRoutineDescriptionUnit.TMvRoutineDescriptionModel routineDescriptionMd;
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit); 

			// Only files older than 2011.2 get the fill-in model in the seven routine description
			// areas. Any area that has no routine description is skipped.
			if (FileVersion.LessThan("2011.2")) {
			   routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "PURCHASE");
			   if (routineDescriptionMd != null)
			   		routineDescriptionMd.AddModel(bkk("applications-fillin"), true);
			   routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "SALE");
			   if (routineDescriptionMd != null)
			   		routineDescriptionMd.AddModel(bkk("applications-fillin"), true);
 			   routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "SALARY");
			   if (routineDescriptionMd != null)
			   		routineDescriptionMd.AddModel(bkk("applications-fillin"), true);
			   routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "STOCK");
			   if (routineDescriptionMd != null)
			   		routineDescriptionMd.AddModel(bkk("applications-fillin"), true);
			   routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "PAYMENT");
			   if (routineDescriptionMd != null)
			   		routineDescriptionMd.AddModel(bkk("applications-fillin"), true);
			   routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "OTHER");
			   if (routineDescriptionMd != null)
			   		routineDescriptionMd.AddModel(bkk("applications-fillin"), true);
			   routineDescriptionMd = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, storageUnit, "/root/years[1]/", "ACCOUNTING");
			   if (routineDescriptionMd != null)
			   		routineDescriptionMd.AddModel(bkk("applications-fillin"), true);
            }
		}

		internal void ConvertTree2011_2(VersionUnit.TBuildVersion FileVersion) {
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit); 

			// Files older than 2011.3 get the rows added by AddPantOgGarantiRows.
			if (FileVersion.LessThan("2011.3")) {
				this.AddPantOgGarantiRows();
			}
		}

		internal void ConvertTree2011_3(VersionUnit.TBuildVersion FileVersion) {
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit); 
			if (FileVersion.LessThan("2011.4")) {
			}
		}

		internal void ConvertTree2011_4(VersionUnit.TBuildVersion FileVersion) {
			AuditStorageUnit.TAuditStorageUnit storageUnit = (AuditStorageUnit.TAuditStorageUnit)(AppStorageUnit); 
			if (FileVersion.LessThan("2011.5")) {
				MvAuditStepModelsUnit.TPostMd postMd;
				MvModelUnit.TMd mdm;
				int i;
				string[] obsoletePostIds = new string[] {
					"20", "22A", "22B", "22C", "23A", "23B", "24A", "24B", "25A", "25B", "27A", "27B", "28",
					"30A", "30B", "40A", "40B", "50", "60A", "70", "80", "81", "82A", "82B", "90"
				};

				// Post list 1 is fetched. If it is null, the whole deletion is skipped.
				mdm = MvAuditStepModelsUnit.TAuditStepHandler.FindAuditPostList(storageUnit, 1);
				if (mdm != null) {
					i = mdm.ModelCount() - 1;

					// Only positions 44 and above are examined. A list with 44 or fewer models
					// gives i below 44 and is left untouched.
					if (i >= 44) {
						// Walks backward from the last model, so a deletion at i only shifts
						// models already visited. With 50 models, i runs from 49 down to 44, six
						// models are checked, and the loop stops when i reaches 43.
						do {
							postMd = (MvAuditStepModelsUnit.TPostMd)(mdm.GetModel(i));

							// Array.IndexOf compares Ids exactly, with case, against the obsolete
							// list. Ids not in the list are kept.
							if (Array.IndexOf(obsoletePostIds, postMd.Id) >= 0)
								mdm.DeleteModel(i, true);
							i = i - 1;
						} while (!(i == 43));
					}
				}
			}
		}
	}
	#endregion
}
