/*
 * Rewrites stored inclusion flags across a fixed list of audit forms. Each section finds a form
 * item in the audit navigation tree through AuditManager and fetches that form's model. It reads
 * an old pm/letter entry pair by address, removes both entries, and adds boolean entries under the
 * same or a respelled address. Each new value is true exactly when the old entry's ValueAsString()
 * was null or empty. The two local flags B_Old and B_Changed are shared by every section, so a
 * value left by one section can reach the next. ConvertRegnskapspastander runs before any section,
 * the conclusion summary model is seeded last, and Cnv2011_6_TO_2012_1RoutineDescription and
 * ConvertKeyRatio(true) run at the very end.
 */
using Borland.Delphi;
using Borland.Delphi.System;
using Borland.Vcl;
using Borland.Delphi.Classes;
using Borland.Delphi.SysUtils;

namespace AuditConversionNorUnit {
    public partial class TAuditConversionNor : AuditConversionUnit.TAuditConversion {
        /// <summary>
        /// Every section guards each step the same way. A null tree item, a null form model or a
        /// missing old pm entry skips the rest of that section instead of ending the method. An
        /// engagement that lacks some forms is therefore converted for the forms it has. The method
        /// returns nothing and reports no count of converted entries.
        /// </summary>
        internal void Cnv2012_1_TO_2012_3() {
            // Every section reassigns this to the item it looked up and tests it against null
            // before fetching a model, so no section acts on a previous section's item.
            MvNavigationTreeUnit.TMvFormItemMd mvFormItemMd;
            MvNavigationTreeUnit.TItemMd stageItem;
            // Scratch reference reused for every GetModelWithAddress call in the method. Its value
            // only means something between one lookup and the next, and each RemoveModel call is
            // given the entry just found.
            MvModelUnit.TMd model;
            MvCompanyDescriptionUnit.TMvCompanyDescriptionModel companyDescriptionModel;
            MvPlanningUnit.TMvPlanningModel planningModel;
            AuditStorageUnit.TAuditStorageUnit auditStorage = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit);
            MvSummaryReviewUnit.TMvSummaryReviewModel summaryReviewModel;
            MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel errorNotationSummaryModel;
            MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel keyRatioSummaryModel;
            // Only the second key ratio section, the one reached through the company description
            // getter, uses this variable. Its handling matches companyDescriptionModel.
            MvCompanyDescriptionUnit.TMvCompanyDescriptionModel companyDescriptionModel1;
            MvRoutineDescriptionUnit.TMvRoutineDescriptionModel routineDescriptionModel;
            // B_Old receives the result for the old pm entry and B_Changed the result for the old
            // letter entry. Both start false and change only when an old entry is actually read.
            // So if the first section finds its pm entry but no letter entry, its new letter flag
            // is written as false.
            bool B_Changed = false;
            bool B_Old = false;

            // Called ahead of every flag section, so any changes it makes to the stored forms are
            // already in place when the lookups below run.
            ConvertRegnskapspastander();
            //Engagementsbrev
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvPlanningUnit.TMvRelationLetterModel.rb.bxz, MvPlanningUnit.TMvRelationLetterModel.rb.bxz.HardCodedFormId());
            if (mvFormItemMd != null) {
                // The entries below are read from and written to the returned planning model, not
                // to the tree item. The tree item is only passed in so the getter can resolve
                // which model to return.
                planningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, mvFormItemMd);
                if (planningModel != null) {
                    // The old pm entry triggers the section. Only when it exists is the letter
                    // entry looked up and are the new flags added. If it is absent, an existing
                    // old letter entry is left exactly as it is.
                    model = planningModel.GetModelWithAddress("add-to-pm");
                    if (model != null) {
                        // Worked example: a value of "" or null sets B_Old to true, while any text
                        // at all, for instance "x", sets it to false. The test looks only at
                        // whether text is present, so even a value such as "false" produces false
                        // here.
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        // The old value now survives only in B_Old. The read above must stay
                        // before this removal, or the value would be lost before it is copied.
                        planningModel.RemoveModel(model);
                        // Looked up only inside the pm branch, after the pm entry has already been
                        // removed.
                        model = planningModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            // When the letter entry is missing, B_Changed is not touched. In this
                            // first section that leaves the initial false; in later sections it
                            // leaves whatever the last reassignment produced.
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            planningModel.RemoveModel(model);
                        }

                        // Both replacements are added after both removals, even when the letter
                        // entry was missing. The replacement is never added while the old entry
                        // under that address is still in the model.
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm", B_Old, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Aktiviteter og observasjoner
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl, MvPlanningUnit.TMvEventsAndObservationsPlanningModel.mj.btl.HardCodedFormId());
            if (mvFormItemMd != null) {
                planningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, mvFormItemMd);
                if (planningModel != null) {
                    model = planningModel.GetModelWithAddress("add-to-pm");
                    if (model != null) {
                        // B_Changed can arrive here still holding the engagement letter's result.
                        // For example, an empty letter value there gives true, and if this form
                        // has add-to-pm but no add-to-letter-description, its new letter flag is
                        // also written as true.
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        planningModel.RemoveModel(model);
                        model = planningModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            planningModel.RemoveModel(model);
                        }

                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm", B_Old, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                        // These two entries are not derived from any old entry. They are added
                        // with a fixed false, and only when the old add-to-pm entry was found, so
                        // a form without that entry does not get them.
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm2", false, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description2", false, true), true);
                    }
                }
            }
            //Instruks til annet personell
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvPlanningUnit.TMvInstructionsPlanningModel.rf.byd, MvPlanningUnit.TMvInstructionsPlanningModel.rf.byd.HardCodedFormId());
            if (mvFormItemMd != null) {
                planningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, mvFormItemMd);
                if (planningModel != null) {
                    model = planningModel.GetModelWithAddress("add-to-pm");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        planningModel.RemoveModel(model);
                        model = planningModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            planningModel.RemoveModel(model);
                        }

                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm", B_Old, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }

            //Planleggingsmøte - X - Revisjonsteamet
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvPlanningUnit.TMvPreparationMeetingModel.oy.bvw, MvPlanningUnit.TMvPreparationMeetingModel.oy.bvw.HardCodedFormId());
            if (mvFormItemMd != null) {
                planningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, mvFormItemMd);
                if (planningModel != null) {
                    model = planningModel.GetModelWithAddress("add-to-pm");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        planningModel.RemoveModel(model);
                        model = planningModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            planningModel.RemoveModel(model);
                        }
                        // The first pair's replacements are added before the second pair is
                        // examined. The second lookups use the 2-suffixed addresses and so never
                        // read these new entries.
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm", B_Old, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                    // Runs whether or not the first pair's add-to-pm entry was found, because this
                    // lookup sits outside the first pair's branch.
                    model = planningModel.GetModelWithAddress("add-to-pm2");
                    if (model != null) {
                        // Trace: if add-to-pm2 holds "" and add-to-letter-description2 is missing,
                        // the new pm2 flag is true. The new letter2 flag then takes whatever
                        // B_Changed held after the first pair, or after an earlier section.
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        planningModel.RemoveModel(model);
                        model = planningModel.GetModelWithAddress("add-to-letter-description2");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            planningModel.RemoveModel(model);
                        }
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm2", B_Old, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description2", B_Changed, true), true);
                    }
                }
            }
            //Aktiviteter og observasjoner periodens resultatregnskap
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.ml.btn, MvPlanningUnit.TMvEventsAndObservationsPlanning2Model.ml.btn.HardCodedFormId());
            if (mvFormItemMd != null) {
                planningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, mvFormItemMd);
                if (planningModel != null) {
                    model = planningModel.GetModelWithAddress("add-to-pm");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        planningModel.RemoveModel(model);
                        model = planningModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            planningModel.RemoveModel(model);
                        }
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm", B_Old, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Bransjeforhold og selskapsbeskrivelse
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.kt.brv, MvCompanyDescriptionUnit.TSummaryCompanyDescriptionModel.kt.brv.HardCodedFormId());
            if (mvFormItemMd != null) {
                // The getter receives the company description key rather than the summary key used
                // in the tree lookup. That one getter call serves every company description form
                // that follows.
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Virksomhetens historikk
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "historical-development");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        // Trace: if the old add-to-pm-description holds some text and the old
                        // letter entry holds "", B_Old is false and B_Changed is true, so the two
                        // new boolean entries are false and true.
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Finansiell situasjon - X - Finansiell situasjon
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "financial-situation");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Lang- og Kortsiktig planlegging
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "long-term-planning");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);

                    }
                }
            }
            //Virksomhetens og næringens forretningsmessige situasjon - X - Virksomhetens og næringens forretningsmessige situasjon
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "business-situation");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);

                    }
                }
            }
            //Organisasjon - X - Organisasjon
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "organization");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Personal - X - Personal
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "personnel");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Kunder og salg - X - Kunder og salg
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "customers-and-sales");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Innkjøp og leverandører
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "contractor-and-purchasing");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Produksjon og serviceinntekter
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "production-services");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Interne rutiner for styring av regnskapet - X - Interne rutiner for styring av regnskapet
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "financial-control");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Annet
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TPlainCompanyDescriptionModel.io.bpr, "other");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Eiere og ledelse - X - Eiere og ledelse
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TBusinessDescriptionModel.kw.bry, MvCompanyDescriptionUnit.TBusinessDescriptionModel.kw.bry.HardCodedFormId());
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {


                    // Read after the getter succeeds. The model is not cleared first, so entries
                    // under other addresses stay untouched.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }

                    // The management pair uses -management addresses for both the old and the new
                    // entries. If its letter entry is missing, it inherits B_Changed from the
                    // description pair just above.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-management");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-management");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-management", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-management", B_Changed, true), true);
                    }
                }
            }
            //Eierstruktur
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TOwnerManagementDescriptionModel.kx.brz, "owner-and-management");
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-general-condition");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-general-condition");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-general-condition", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-general-condition", B_Changed, true), true);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Vesentlighetsvurdering
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu, MvCompanyDescriptionUnit.TMvMaterialityNumberModel.ls.bsu.HardCodedFormId());
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-Conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-conclusion");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        // The replacement goes under the lowercase spelling, so the address read
                        // above and the address written here differ only in the case of one
                        // letter.
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", B_Changed, true), true);
                    }
                    // Checked independently of the conclusion pair above. Its letter flag can
                    // inherit B_Changed from that pair when add-to-letter-other is absent.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-Other");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-other");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-other", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-other", B_Changed, true), true);
                    }
                }
            }
            //It-Miljø
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru, MvCompanyDescriptionUnit.TItEnvironmentCompanyDescriptionModel.ks.bru.HardCodedFormId());
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-Conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-conclusion");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", B_Changed, true), true);
                    }
                }
            }
            //Informasjonssystem
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx, MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId());
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-Conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-conclusion");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", B_Changed, true), true);
                    }
                }
            }
            //Uregelmessigheter og feil
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt, MvCompanyDescriptionUnit.TInregularityAndErrorsCompanyDescriptionModel.kr.brt.HardCodedFormId());
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-Conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                        model = companyDescriptionModel.GetModelWithAddress("add-to-letter-conclusion");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel.RemoveModel(model);
                        }
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", B_Changed, true), true);
                    }
                }
            }
            //Key Ratio
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc, MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc.HardCodedFormId());
            if (mvFormItemMd != null) {
                keyRatioSummaryModel = MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.GetKeyRatioSummaryModel(MvKeyRatioSummaryReviewUnit.TMvKeyRatioSummaryReviewModel.pe.bwc, mvFormItemMd);
                if (keyRatioSummaryModel != null) {
                    // The pm address is conclusion-based and the letter address description-based.
                    // The replacements keep both names unchanged.
                    model = keyRatioSummaryModel.GetModelWithAddress("add-to-pm-conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        keyRatioSummaryModel.RemoveModel(model);
                        model = keyRatioSummaryModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            keyRatioSummaryModel.RemoveModel(model);
                        }
                        keyRatioSummaryModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        keyRatioSummaryModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            // A second key ratio form, fetched through the company description getter into
            // companyDescriptionModel1, using the same address pair as the summary form above.
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa, MvCompanyDescriptionUnit.TMvKeyRatioModel.ky.bsa.HardCodedFormId());
            if (mvFormItemMd != null) {
                companyDescriptionModel1 = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel1 != null) {
                    model = companyDescriptionModel1.GetModelWithAddress("add-to-pm-conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel1.RemoveModel(model);
                        model = companyDescriptionModel1.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            companyDescriptionModel1.RemoveModel(model);
                        }
                        companyDescriptionModel1.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        companyDescriptionModel1.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Rutinebeskrivelse
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.rk.byi, MvRoutineDescriptionUnit.TMvRoutineDescriptionHeadModel.rk.byi.HardCodedFormId());
            if (mvFormItemMd != null) {
                routineDescriptionModel = MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.GetRoutineDescriptionModel(MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf.bqh, mvFormItemMd);
                if (routineDescriptionModel != null) {
                    model = routineDescriptionModel.GetModelWithAddress("add-to-pm-conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        routineDescriptionModel.RemoveModel(model);
                        model = routineDescriptionModel.GetModelWithAddress("add-to-letter-Conclusion");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            routineDescriptionModel.RemoveModel(model);
                        }
                        routineDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        routineDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", B_Changed, true), true);
                    }
                }
            }
            //Planleggingsmemo - X - Sammendrag med vesentlighetsvurderinger
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvPlanningUnit.TMvSummaryPlanningModel.mo.btp, MvPlanningUnit.TMvSummaryPlanningModel.mo.btp.HardCodedFormId());
            if (mvFormItemMd != null) {
                planningModel = MvPlanningUnit.TMvPlanningModel.GetPlanningModel(MvPlanningUnit.TMvPlanningModel.me.btg, mvFormItemMd);
                if (planningModel != null) {
                    model = planningModel.GetModelWithAddress("add-to-pm");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        planningModel.RemoveModel(model);
                        model = planningModel.GetModelWithAddress("add-to-letter-description");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            planningModel.RemoveModel(model);
                        }
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm", B_Old, true), true);
                        planningModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description", B_Changed, true), true);
                    }
                }
            }
            //Feilnotasjon
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp, MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp.HardCodedFormId());
            if (mvFormItemMd != null) {
                errorNotationSummaryModel = MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.GetErrorNotationSummaryModel(MvErrorNotationSummaryDocumentUnit.TMvErrorNotationSummaryModel.ln.bsp, AppStorageUnit);
                if (errorNotationSummaryModel != null) {
                    model = errorNotationSummaryModel.GetModelWithAddress("add-to-pm-conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        errorNotationSummaryModel.RemoveModel(model);
                        model = errorNotationSummaryModel.GetModelWithAddress("add-to-letter-conclusion");
                        if (model != null) {
                            if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                            errorNotationSummaryModel.RemoveModel(model);
                        }
                        errorNotationSummaryModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                        errorNotationSummaryModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", B_Changed, true), true);
                    }
                }
            }
            //Regnskapsprinsipper
            mvFormItemMd = ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.FindTreeItemMd(MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw, MvCompanyDescriptionUnit.TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw.HardCodedFormId());
            if (mvFormItemMd != null) {
                companyDescriptionModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, mvFormItemMd);
                if (companyDescriptionModel != null) {
                    // B_Old and B_Changed are reset to false before the principles pairs. Unlike
                    // the sections above, an old memo flag may be missing here, and the new flag
                    // must still be created.
                    B_Old = false;
                    B_Changed = false;
                    // Old-to-new mapping in this section: punctual to description1, problems to
                    // description2, principles to description3, otherprinciples to description4,
                    // fiscal to description6, charge to description7 and audit to description8.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-punctual");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    // Looked up whether or not add-to-pm-punctual existed, so an old letter entry
                    // on its own still sets B_Changed.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-punctual");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    // The replacement's value is B_Old as it stands here, whether or not an old
                    // punctual entry was found. With no old entry in the first pair, that value is
                    // the false set just above.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description1");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description1", B_Old, true), true);
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description1");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description1", B_Changed, true), true);

                    // B_Old and B_Changed are not reset between pairs. If add-to-pm-problems is
                    // missing, description2 inherits the punctual result: an empty punctual value
                    // (true) with no problems entry gives add-to-pm-description2 = true.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-problems");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-problems");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    // The numbered entry is looked up and replaced on every run. Its final value
                    // therefore depends only on the old entries present during this call and on
                    // what earlier pairs left in the flags.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description2");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description2", B_Old, true), true);
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description2");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description2", B_Changed, true), true);

                    // Principles pair feeding description3, with the same independent pm and
                    // letter lookups and the same carry-over of flags from the pair above.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-principles");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-principles");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description3");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description3", B_Old, true), true);
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description3");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description3", B_Changed, true), true);

                    // otherprinciples pair feeding description4. A text value gives false and an
                    // empty value gives true, exactly as in the pairs above.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-otherprinciples");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-otherprinciples");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description4");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description4", B_Old, true), true);
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description4");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description4", B_Changed, true), true);

                    // fiscal pair feeding description6. If neither fiscal entry exists, both
                    // numbered entries take the values left by the otherprinciples pair.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-fiscal");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-fiscal");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description6");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description6", B_Old, true), true);
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description6");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description6", B_Changed, true), true);

                    // charge pair feeding description7, converted in the same order: read the pm,
                    // read the letter, then replace the pm and letter description entries.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-charge");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-charge");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description7");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description7", B_Old, true), true);
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description7");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description7", B_Changed, true), true);


                    // audit pair feeding description8, the last numbered mapping in this section.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-audit");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-audit");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-description8");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-description8", B_Old, true), true);
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-description8");
                    companyDescriptionModel.RemoveModel(model);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-description8", B_Changed, true), true);

                    // The conclusion pair is rewritten under its own addresses rather than mapped
                    // to a numbered entry. The new pair is added even when neither old entry
                    // existed, carrying the audit pair's values in that case.
                    model = companyDescriptionModel.GetModelWithAddress("add-to-pm-conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Old = true; else B_Old = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    model = companyDescriptionModel.GetModelWithAddress("add-to-letter-conclusion");
                    if (model != null) {
                        if (string.IsNullOrEmpty(model.ValueAsString())) B_Changed = true; else B_Changed = false;
                        companyDescriptionModel.RemoveModel(model);
                    }
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-conclusion", B_Old, true), true);
                    companyDescriptionModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-conclusion", B_Changed, true), true);

                    // problems-memo is created as an empty string entry only when absent, so an
                    // existing memo text is preserved.
                    model = companyDescriptionModel.GetModelWithAddress("problems-memo");
                    if (model == null) companyDescriptionModel.AddModel(new MvModelUnit.TStrMd("problems-memo", ""), true);
                }
            }
            //Konklusjoner
            stageItem = MvNavigationTreeUnit.TItemMd.FindProgramOrStageItemFromText(((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).AuditManager.GetTreeModel(true),
                NavigationViewTypesUnit.TNavigationViewTypesConverter.ConvertToStr(NavigationViewTypesUnit.TActiveStage.asConclusion));
            // The conclusion stage item is first found by the stage's text name in the full tree
            // model. The lookup here then replaces stageItem with the item beneath it that has the
            // fixed GUID.
            stageItem = MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", stageItem);
            // The second search starts from the item the first search returned and looks for the
            // same GUID. The explicit cast lets a null result through but throws if the item found
            // is not a TMvFormItemMd.
            mvFormItemMd = (MvNavigationTreeUnit.TMvFormItemMd)MvNavigationTreeUnit.TItemMd.FindItemMdFromGuid("{8459637E-BFC1-44C1-9B9B-563BDFDA7B59}", stageItem);
            if (mvFormItemMd != null) {
                // The summary getter is given its own summary key together with the form item
                // found by GUID.
                summaryReviewModel = MvSummaryReviewUnit.TMvSummaryReviewModel.GetSummaryModel(MvSummaryReviewUnit.TMvSummaryReviewModel.ll.bsn, mvFormItemMd);
                if (summaryReviewModel != null) {
                    // summation-memo serves as the marker for the whole block below. If it is
                    // present, nothing is added, so running the conversion again adds no further
                    // entries here.
                    model = summaryReviewModel.GetModelWithAddress("summation-memo");
                    if (model == null) {
                        // The block adds string memos with empty text plus two boolean flags set
                        // to false. The entries are added only as a complete group, in the order
                        // listed.
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("summation-memo", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TBoolMd("add-to-pm-summary", false, true), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TBoolMd("add-to-letter-summary", false, true), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("summation-last-year", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("affirmation-memo", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("conclusionofrisk-memo", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("minutes-memo", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("minutes-last-year", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("update-memo", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("update-last-year", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("summary-memo", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("conclusion-memo", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("conclusion-last-year", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("conclusion-caption", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("meeting-notes", ""), true);
                        summaryReviewModel.AddModel(new MvModelUnit.TStrMd("changes-memo", ""), true);
                    }
                }
            }
            // Runs only after every section above has written its entries and the summary block
            // has been seeded; ConvertKeyRatio(true) follows it as the final step.
            Cnv2011_6_TO_2012_1RoutineDescription();
            ConvertKeyRatio(true);
        }
    }
}
