namespace MvAuditStepModelsUnit
{
    using Borland.Delphi;
    using System;
    using System.ComponentModel;
    using System.Runtime.InteropServices;

    [TUnitName("MvAuditStepModelsUnit")]
    public partial class TPostMd : MvModelUnit.TMd
    {
        /// <summary>
        /// Reference to the post type the post belongs to; UpdateAccountClaimList uses it to look
        /// up the post type model, and it is written as "pt-ref" only when it is not empty.
        /// </summary>
        internal string FPostTypeRef;
        internal TMateriality FMateriality;
        /// <summary>
        /// Stored inherent risk. GetInherentRisk returns it only while FLockInherentRisk is true
        /// and no workpaper rule forces irHigh.
        /// </summary>
        internal TInherentRisk FInherentRisk;
        /// <summary>
        /// When false, the inherent risk follows the account claims instead of FInherentRisk;
        /// SetInherentRisk turns it on, and ChildNotification can turn it off again.
        /// </summary>
        internal bool FLockInherentRisk;
        internal TControlRisk FControlRisk;
        /// <summary>
        /// When false, GetControlRisk ignores FControlRisk and returns the account claim list's
        /// GetMaxControlRisk value.
        /// </summary>
        internal bool FLockControlRisk;
        internal string FEvaluationText;
        internal TAccountClaimList FAccountClaimList;
        internal TInternalControl FInternalControl;
        internal TSubstantiveTesting FSubstantiveTesting;
        /// <summary>
        /// The active selection queries; in template mode this is a temporary object and the real
        /// set is held in FSavedSelectionQueries.
        /// </summary>
        internal GarvoLia.TAptaSelectionQueries FSelectionQueries;
        /// <summary>
        /// Non-null only between ActivateTemplateModeOnSelectionQueries and
        /// ActivateNormalModeOnSelectionQueries; ToXmlElement throws while it is set.
        /// </summary>
        internal GarvoLia.TAptaSelectionQueries FSavedSelectionQueries;

        /// <summary>
        /// Returns the owned list itself, so callers that add or remove claims change this post
        /// directly; the post frees it in Destroy.
        /// </summary>
        [Browsable(false)]
        public TAccountClaimList AccountClaimList
        {
            get => FAccountClaimList;
        }

        [Browsable(false)]
        public GarvoLia.TAptaSelectionQueries SelectionQueries
        {
            get => FSelectionQueries;
        }

        /// <summary>
        /// Every string equality test in the class goes through this helper, and callers treat a
        /// result of 0 as equal.
        /// </summary>
        private static int CompareStr(string S1, string S2) => Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(S1, S2);

        /// <summary>
        /// The value returned here is passed as the Self argument to the static helpers of this
        /// class when an instance calls them.
        /// </summary>
        private TPostMd.hl ClassRef() => (object)Borland.Delphi.Units.System.__nef0726f7190bd53527b35cfc(this) as TPostMd.hl;

        /// <summary>
        /// Assigns only on a real change, so repeated assignments of the same value neither send
        /// observer messages nor set Changed.
        /// </summary>
        internal void SetLockControlRisk([System.Runtime.InteropServices.In] bool Value)
        {
            if (FLockControlRisk != Value)
            {
                FLockControlRisk = Value;
                // Observers are told before Changed is set, with the model's address and an empty
                // event text.
                NotifyObservers(new MvModelUnit.TObserverMessage(MvModelUnit.TObserverEvent.oeChanged, GetAddress(), ""));
                this.Changed = true;
            }
        }

        internal void SetLockInherentRisk([System.Runtime.InteropServices.In] bool Value)
        {
            if (FLockInherentRisk != Value)
            {
                FLockInherentRisk = Value;
                NotifyObservers(new MvModelUnit.TObserverMessage(MvModelUnit.TObserverEvent.oeChanged, GetAddress(), ""));
                this.Changed = true;
            }
        }

        /// <summary>
        /// Compares against the effective risk from GetControlRisk, not the stored field. So
        /// choosing the value the claims already give, while unlocked, changes nothing and leaves
        /// the lock off.
        /// </summary>
        internal void SetControlRisk([System.Runtime.InteropServices.In] TControlRisk Value)
        {
            if (GetControlRisk() != Value)
            {
                // The storage unit is needed to check the documentation option that says whether
                // risks are set on account claims.
                BaseAppStorageUnit.TBaseAppStorageUnit StorageUnit = MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this);
                bool ShowWarningDialog = MvDocumentationGuideUnit.TMvDocumentationGuideModel.IsDocumentationOptionsOn(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, StorageUnit, MvDocumentationGuideUnit.TDocumentationOption.doRisksAreSetOnAccountClaims);
                // The short-circuit order means the dialog appears only when the risk is unlocked,
                // the claims give a non-blank control risk, and the documentation option is on.
                // Any earlier true condition applies the change silently, and answering No drops
                // it. CanBreakInherentRiskLink holds the same rule for inherent risk.
                if (FLockControlRisk || AccountClaimList.GetMaxControlRisk() == TControlRisk.crBlank || !ShowWarningDialog || Borland.Vcl.Units.Dialogs.MessageDlg("V\xE4rdet ber\xE4knas med h\xE4nsyn till r\xE4kenskapsp\xE5st\xE5enden. Vill du bryta kopplingen?", Borland.Vcl.TMsgDlgType.mtInformation, Borland.Vcl.Units.Dialogs.mbYesNo, 0) == Borland.Vcl.Units.Controls.mrYes)
                {
                    // Storing a value always locks it, so from now on GetControlRisk returns
                    // FControlRisk until the lock is cleared.
                    FControlRisk = Value;
                    FLockControlRisk = true;
                    this.Changed = true;
                }
            }
        }

        internal void SetSubstantiveTesting([System.Runtime.InteropServices.In] TSubstantiveTesting Value)
        {
            if (FSubstantiveTesting != Value)
            {
                FSubstantiveTesting = Value;
                this.Changed = true;
            }
        }

        internal void SetEvaluationText([System.Runtime.InteropServices.In] string Value)
        {
            // Text fields are compared with CompareStr rather than by reference, so an equal
            // string does not mark the model changed.
            if (CompareStr(FEvaluationText, Value) != 0)
            {
                FEvaluationText = Value;
                this.Changed = true;
            }
        }

        /// <summary>
        /// Same pattern as SetControlRisk: effective value first, then the link-breaking check,
        /// then store and lock.
        /// </summary>
        internal void SetInherentRisk([System.Runtime.InteropServices.In] TInherentRisk Value)
        {
            // If GetInherentRisk is forced to irHigh by the workpaper rule, setting irHigh is a
            // no-op, and any other value is stored and locked. The getter will still return irHigh
            // while that rule holds.
            if (GetInherentRisk() != Value)
                if (CanBreakInherentRiskLink(this))
                {
                    FInherentRisk = Value;
                    FLockInherentRisk = true;
                    this.Changed = true;
                }
        }

        internal void SetMateriality([System.Runtime.InteropServices.In] TMateriality Value)
        {
            if (FMateriality != Value)
            {
                FMateriality = Value;
                this.Changed = true;
            }
        }

        internal void SetPostTypeRef([System.Runtime.InteropServices.In] string Value)
        {
            if (CompareStr(FPostTypeRef, Value) != 0)
            {
                FPostTypeRef = Value;
                this.Changed = true;
            }
        }

        /// <summary>
        /// Combines the effective risks from the InherentRisk and ControlRisk properties, not the
        /// stored fields, so unlocked values come from the account claims.
        /// </summary>
        internal TCombinedRisk GetCombinedRisk() => CountCombinedRisk(ClassRef(), InherentRisk, ControlRisk);

        internal void SetInternalControl([System.Runtime.InteropServices.In] TInternalControl Value)
        {
            if (FInternalControl != Value)
            {
                FInternalControl = Value;
                this.Changed = true;
            }
        }

        /// <summary>
        /// The checks run in priority order: the workpaper rule, then the lock, then the account
        /// claims. Without a storage unit the first check is skipped.
        /// </summary>
        internal TInherentRisk GetInherentRisk()
        {
            BaseAppStorageUnit.TBaseAppStorageUnit StorageUnit = MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(this);
            // When the company description's grouped form list marks this post's Id as having a
            // specific inherent risk, irHigh is returned whatever the lock or stored value.
            if ((StorageUnit != null) && RiskFrameUnit.TRisk_Frame.HasWorkpaperInherentSpecRisk(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetGroupSortedFormList(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, StorageUnit), this.Id))
                return TInherentRisk.irHigh;
            else if (FLockInherentRisk) return FInherentRisk;
            else return AccountClaimList.GetMaxInherentRisk();
        }

        /// <summary>
        /// Locked returns the stored value; unlocked returns whatever the claims give, which is
        /// crBlank-free only if the claims hold a control risk.
        /// </summary>
        internal TControlRisk GetControlRisk()
        {
            if (FLockControlRisk) return FControlRisk;
            else return AccountClaimList.GetMaxControlRisk();
        }

        /// <summary>
        /// Only senders that are TAccountClaim are handled; messages from anything else are ignored
        /// completely.
        /// </summary>
        internal void ChildNotification(object Sender, [System.Runtime.InteropServices.In] string WhatHappend)
        {
            if (Sender is TAccountClaim)
            {
                // The event text must match exactly; only these two texts can trigger the
                // restore-link dialog.
                if (CompareStr(WhatHappend, "InherentRisk changed") == 0)
                    {
                        // Asks only when the risk is locked. Answering Yes clears the lock, so the
                        // getter again follows the changed claim; No keeps the locked value.
                        if (FLockInherentRisk && Borland.Vcl.Units.Dialogs.MessageDlg(System.String.Concat("Kopplingen mot raden ", this.Id, " \xE4r bruten. Vill du \xE5terst\xE4lla kopplingen?"), Borland.Vcl.TMsgDlgType.mtInformation, Borland.Vcl.Units.Dialogs.mbYesNo, 0) == Borland.Vcl.Units.Controls.mrYes) FLockInherentRisk = false;
                    }
                else if (CompareStr(WhatHappend, "ControlRisk changed") == 0)
                    {
                        if (FLockControlRisk && Borland.Vcl.Units.Dialogs.MessageDlg(System.String.Concat("Kopplingen mot raden ", this.Id, " \xE4r bruten. Vill du \xE5terst\xE4lla kopplingen?"), Borland.Vcl.TMsgDlgType.mtInformation, Borland.Vcl.Units.Dialogs.mbYesNo, 0) == Borland.Vcl.Units.Controls.mrYes) FLockControlRisk = false;
                    }
                // Runs for every TAccountClaim message, whether or not it matched one of the two
                // texts, and forwards the original text to observers.
                NotifyObservers(new MvModelUnit.TObserverMessage(MvModelUnit.TObserverEvent.oeChanged, GetAddress(), WhatHappend));
                this.Changed = true;
            }
        }

        /// <summary>
        /// Builds a new post with an empty claim list, both risks unlocked and standard
        /// (stObligatory) substantive testing.
        /// </summary>
        public TPostMd([System.Runtime.InteropServices.In]
        string Id, [System.Runtime.InteropServices.In]
        string Caption, [System.Runtime.InteropServices.In]
        string PostTypeRef): base(Id, Caption)
        {
            FPostTypeRef = PostTypeRef;
            FSubstantiveTesting = TSubstantiveTesting.stObligatory;
            FAccountClaimList = new TAccountClaimList();
            FLockInherentRisk = false;
            FLockControlRisk = false;
            // A new set of queries is created at once, so FSelectionQueries is never null after
            // either constructor.
            FSelectionQueries = new GarvoLia.TAptaSelectionQueries(true);
            FSavedSelectionQueries = null;
        }

        /// <summary>
        /// Loads a post from its XML element; every child element is optional and falls back to a
        /// blank or default value when absent.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TPostMd(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue((MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa)0)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Unused): base(ModelElement, FileVersion, 0)
        {
            Borland.Vcl.IXMLNode tmpNode = ModelElement.GetChildNodes().FindNode("pt-ref");
            if (tmpNode != null) FPostTypeRef = tmpNode.GetText();
            else FPostTypeRef = "";
            tmpNode = ModelElement.GetChildNodes().FindNode("substantive-testing");
            // Missing "substantive-testing" gives stExtended here, unlike the other constructor,
            // which starts with stObligatory.
            if (tmpNode != null) FSubstantiveTesting = StrToSubstantiveTesting(ClassRef(), tmpNode.GetText(), true);
            else FSubstantiveTesting = TSubstantiveTesting.stExtended;
            tmpNode = ModelElement.GetChildNodes().FindNode("materiality");
            if (tmpNode != null) FMateriality = StrToMateriality(ClassRef(), tmpNode.GetText(), true);
            else FMateriality = TMateriality.mtBlank;
            tmpNode = ModelElement.GetChildNodes().FindNode("inherent-risk");
            if (tmpNode != null) FInherentRisk = StrToInherentRisk(ClassRef(), tmpNode.GetText(), true);
            else FInherentRisk = TInherentRisk.irBlank;
            tmpNode = ModelElement.GetChildNodes().FindNode("ir-lock");
            // Lock flags are read separately from the risk values, so a file can hold a stored
            // risk that is not in effect.
            if (tmpNode != null) FLockInherentRisk = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.StrToBoolean(tmpNode.GetText());
            else FLockInherentRisk = false;
            tmpNode = ModelElement.GetChildNodes().FindNode("control-risk");
            if (tmpNode != null) FControlRisk = StrToControlRisk(ClassRef(), tmpNode.GetText(), true);
            else FControlRisk = TControlRisk.crBlank;
            tmpNode = ModelElement.GetChildNodes().FindNode("cr-lock");
            if (tmpNode != null) FLockControlRisk = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.StrToBoolean(tmpNode.GetText());
            else FLockControlRisk = false;
            // The evaluation text is read through FilterCrLf before it is stored.
            FEvaluationText = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c, BasicXmlUnit.TXml.GetTextElement(ModelElement, "evaluation-text"));
            FAccountClaimList = new TAccountClaimList();
            tmpNode = ModelElement.GetChildNodes().FindNode("account-claim-list");
            if (tmpNode != null)
            {
                // Walks the children of "account-claim-list" from First through NextSibling until
                // null; an empty list element leaves the claim list empty.
                tmpNode = tmpNode.GetChildNodes().First();
                if (tmpNode != null)
                    do
                    {
                        string PostTypeItemRef = BasicXmlUnit.TXml.GetTextElement(tmpNode, "pt-ref");
                        // Only "ac" elements are loaded, and only when CheckACtoPostInRange
                        // accepts the claim's post type ref for this post's Id; other children are
                        // skipped without error.
                        if (CompareStr(tmpNode.GetLocalName(), "ac") == 0)
                            if (CountryAppSpecificBaseUnit.TBaseCountryAppUtils.CheckACtoPostInRange(CountryAppSpecificBaseUnit.TBaseCountryAppUtils.ff.bml, this.Id, PostTypeItemRef))
                                FAccountClaimList.Add(new TAccountClaim(this, tmpNode, FileVersion, 0));
                        tmpNode = tmpNode.NextSibling();
                    }
                    while (!(tmpNode == null));
            }
            // Queries are loaded from "selection-queries" into a fresh object; the saved slot
            // starts null, so a loaded post is in normal mode.
            FSelectionQueries = new GarvoLia.TAptaSelectionQueries(true);
            FSelectionQueries.LoadFromXml(ModelElement, "selection-queries");
            FSavedSelectionQueries = null;
        }

        /// <summary>
        /// The Disposed_ flag makes a second call do nothing. The owned query sets and the claim
        /// list are freed before the base part is destroyed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_) {
                FSelectionQueries.Free();
                FSavedSelectionQueries.Free();
                FAccountClaimList.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Writes the post as XML for the constructor above to read back. Stored field values are
        /// written, not the effective risks, together with the lock flags.
        /// </summary>
        public override Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
        {
            Borland.Vcl.IXMLNode result = base.ToXmlElement(ParentElement, Param);
            // Template export is requested through a TReWriteXmlParam whose IsAuditStepTemplate is
            // true; any other Param, including null, gives a full write.
            bool isAuditStepTemplate = (Param is TReWriteXmlParam) && (Param as TReWriteXmlParam).IsAuditStepTemplate;
            // An empty post type ref writes no element, and the reader turns a missing "pt-ref"
            // back into an empty string.
            if (CompareStr(FPostTypeRef, "") != 0)
                 MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "pt-ref", FPostTypeRef);
            // Template exports leave out all risk, materiality, testing and evaluation data, and
            // the reader then uses its defaults for them.
            if (!isAuditStepTemplate)
            {
                MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "substantive-testing", SubstantiveTestingToStr(ClassRef(), FSubstantiveTesting, true));
                MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "materiality", MaterialityToStr(ClassRef(), FMateriality, true));
                MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "inherent-risk", InherentRiskToStr(ClassRef(), FInherentRisk, true));
                MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "ir-lock", MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.BooleanToStr(FLockInherentRisk));
                MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "control-risk", ControlRiskToStr(ClassRef(), FControlRisk, true));
                MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "cr-lock", MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.BooleanToStr(FLockControlRisk));
                MvModelUnit.TMd.AppendTextNode(ClassRef(), result, "evaluation-text", FEvaluationText);
            }
            // The list element is added only when there is at least one claim. Each claim is
            // written only if CheckACtoPostInRange still accepts it, the same filter the reader
            // applies.
            if (FAccountClaimList.Count > 0) {
                Borland.Vcl.IXMLNode ListNode = result.AddChild("account-claim-list", -1);
                int LastIndex = FAccountClaimList.Count - 1;
                for (int i = 0; i <= LastIndex; i++)
                {
                    if (CountryAppSpecificBaseUnit.TBaseCountryAppUtils.CheckACtoPostInRange(CountryAppSpecificBaseUnit.TBaseCountryAppUtils.ff.bml, this.Id, FAccountClaimList[i].FPostTypeItemRef))
                        FAccountClaimList[i].ToXmlElement(ListNode, Param);
                }
            }
            // This check runs after the other elements have been appended to result, so the
            // exception leaves a partly filled node under ParentElement.
            if (FSavedSelectionQueries != null)
                throw new System.Exception("Internal error: It should be impossible to save a file in selection queries template mode.");
            // Empty query sets and template exports write no "selection-queries" element; the
            // reader then loads into an empty set.
            if ((FSelectionQueries != null) && (FSelectionQueries.Count > 0) && !isAuditStepTemplate)
                FSelectionQueries.SaveToXml(result, "selection-queries");
            return result;
        }

        /// <summary>
        /// Adds one unlocked claim with blank risks and empty text for each model of the post type
        /// found from FPostTypeRef and the year. Existing claims are kept, so each call appends
        /// another full set.
        /// </summary>
        public void UpdateAccountClaimList(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [DefaultParameterValue(1)]  int ThisModelsYear)
        {
            TPostTypeMd tempPostTypeMd = TAuditStepHandler.FindPostTypeModelFromRef(AppStorageUnit, FPostTypeRef, ThisModelsYear);
            int LastIndex = tempPostTypeMd.ModelCount() - 1;
            for (int i = 0; i <= LastIndex; i++)
                AccountClaimList.Add(new TAccountClaim(this, tempPostTypeMd.GetModel(i).Id, false, TInherentRisk.irBlank, TControlRisk.crBlank, ""));
        }

        /// <summary>
        /// Returns the first step in "audit-step-list" whose Guid equals the argument exactly, or
        /// null when there is no match or no step list. Each child is cast to TStepMd.
        /// </summary>
        public TStepMd FindStepFromGuid(string Guid)
        {
            TStepMd result = null;
            MvModelUnit.TMd stepListMd = default(MvModelUnit.TMd);
            if (this.FindModel("audit-step-list", ref stepListMd, false))
            {
                int LastIndex = stepListMd.ModelCount() - 1;
                for (int i = 0; i <= LastIndex; i++)
                {
                    if (CompareStr(((TStepMd)stepListMd.GetModel(i)).Guid, Guid) == 0)
                    {
                        result = ((TStepMd)stepListMd.GetModel(i));
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns null when the post has no "audit-step-list" child. The selection query methods
        /// below use the result without checking, so they need that child to exist.
        /// </summary>
        public MvModelUnit.TMd FindStepListMd()
        {
            MvModelUnit.TMd result = default(MvModelUnit.TMd);
            this.FindModel("audit-step-list", ref result, false);
            return result;
        }

        /// <summary>
        /// Clears this post's queries first, then asks every step in the step list to clear its
        /// own.
        /// </summary>
        public void ClearSelectionQueries()
        {
            FSelectionQueries.Clear();
            MvModelUnit.TMd stepListTemp = FindStepListMd();
            int LastIndex = stepListTemp.ModelCount() - 1;
            for (int i = 0; i <= LastIndex; i++)
                ((TStepMd)stepListTemp.GetModel(i)).ClearSelectionQueries();
        }

        /// <summary>
        /// Short-circuits: a non-empty set on the post returns true without visiting steps;
        /// otherwise the steps are checked in order until the first one that has queries.
        /// </summary>
        public bool SelectionQueriesExists()
        {
            bool result = FSelectionQueries.Count > 0;
            if (!result) {
                MvModelUnit.TMd stepListTemp = FindStepListMd();
                int LastIndex = stepListTemp.ModelCount() - 1;
                for (int i = 0; i <= LastIndex; i++)
                {
                    result = ((TStepMd)stepListTemp.GetModel(i)).SelectionQueriesExists();
                    if (result) {
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Must be paired with ActivateNormalModeOnSelectionQueries. A second call before that
        /// would overwrite the saved set with the template one and lose the reference to the real
        /// queries.
        /// </summary>
        public void ActivateTemplateModeOnSelectionQueries()
        {
            FSavedSelectionQueries = FSelectionQueries;
            // The template set is built with false where normal sets use true, and it replaces the
            // active set until normal mode is restored.
            FSelectionQueries = new GarvoLia.TAptaSelectionQueries(false);
            MvModelUnit.TMd stepListTemp = FindStepListMd();
            int LastIndex = stepListTemp.ModelCount() - 1;
            for (int i = 0; i <= LastIndex; i++)
                ((TStepMd)stepListTemp.GetModel(i)).ActivateTemplateModeOnSelectionQueries();
        }

        /// <summary>
        /// Precondition: template mode is active. Otherwise FSavedSelectionQueries is null and
        /// FSelectionQueries ends up null after the current set is freed.
        /// </summary>
        public void ActivateNormalModeOnSelectionQueries()
        {
            // The template-mode set is freed here because nothing else refers to it once the saved
            // set is put back.
            FSelectionQueries.Free();
            FSelectionQueries = FSavedSelectionQueries;
            FSavedSelectionQueries = null;
            MvModelUnit.TMd stepListTemp = FindStepListMd();
            int LastIndex = stepListTemp.ModelCount() - 1;
            for (int i = 0; i <= LastIndex; i++)
                ((TStepMd)stepListTemp.GetModel(i)).ActivateNormalModeOnSelectionQueries();
        }

        /// <summary>
        /// Removes every entry equal to SelectionQuery, not just the first, from the post and then
        /// from each step.
        /// </summary>
        public void RemoveSelectionQuery(GarvoLia.TAptaSelectionQuery SelectionQuery)
        {
            int i;
            // Walks backwards so that Delete shifts only entries already visited; with three equal
            // entries at 0 to 2, the loop deletes index 2, then 1, then 0.
            for (i = FSelectionQueries.Count - 1;i >= 0;--i)
                if (Object.Equals(FSelectionQueries[i], SelectionQuery)) FSelectionQueries.Delete(i);
            MvModelUnit.TMd stepListTemp = FindStepListMd();
            int LastIndex = stepListTemp.ModelCount() - 1;
            for (i = 0; i <= LastIndex; i++)
                ((TStepMd)stepListTemp.GetModel(i)).RemoveSelectionQuery(SelectionQuery);
        }

        /// <summary>
        /// Sets both risks and both lock flags at once, with no change check, dialog or observer
        /// message, and always marks the model changed.
        /// </summary>
        public void SetRiskIrAndCr(TInherentRisk Ir, bool LockIr, TControlRisk Cr, bool LockCr)
        {
            FInherentRisk = Ir;
            FLockInherentRisk = LockIr;
            FControlRisk = Cr;
            FLockControlRisk = LockCr;
            this.Changed = true;
        }

        /// <summary>
        /// True as soon as any essential claim's post type item ref appears in the step's
        /// PostTypeRefs; false for an empty claim list.
        /// </summary>
        public bool StepHasPostTypeThatIsEssential(TStepMd StepMd)
        {
            bool result = false;
            int LastIndex = FAccountClaimList.Count - 1;
            for (int i = 0; i <= LastIndex; i++)
            {
                if (FAccountClaimList[i].FEssentialAccountClaim && TAuditStepHandler.ExistInList(TAuditStepHandler.hk.boq, FAccountClaimList[i].PostTypeItemRef, StepMd.PostTypeRefs))
                {
                    result = true;
                    break;
                }
            }
            return result;
        }

        /// <summary>
        /// Decides whether a step stays visible for this post's substantive testing level. Steps
        /// missing needed data are always dropped.
        /// </summary>
        public bool KeepAuditStepFilter(TStepMd StepMd)
        {
            bool result;
            // A step with its data is kept if it is forced to workpaper, or has a note or status,
            // or is an asTemplate step whose review type is not manual and fits the level.
            // Extended fits obligatory and extended reviews, obligatory fits only obligatory, and
            // annual report check fits only analytic. Example: level stObligatory, template step
            // with rtExtended and no note gives false. stOwnProgram fits no review type.
            if (!StepMd.HasAllDataThatAreNeeded() ||
                ((StepMd.Active != TActiveStages.asForcedToWorkpaper) && !StepMd.NoteOrStatusExist() &&
                    ((StepMd.Active != TActiveStages.asTemplate) || (StepMd.ReviewType == TReviewType.rtManually) ||
                        (((FSubstantiveTesting != TSubstantiveTesting.stExtended) || ((StepMd.ReviewType != TReviewType.rtObligatory) && (StepMd.ReviewType != TReviewType.rtExtended) && (StepMd.ReviewType != TReviewType.rtManually))) &&
                            ((FSubstantiveTesting != TSubstantiveTesting.stObligatory) || (StepMd.ReviewType != TReviewType.rtObligatory)) &&
                                ((FSubstantiveTesting != TSubstantiveTesting.stCheckAgainstAnnualReport) || (StepMd.ReviewType != TReviewType.rtAnalytic))))))
                result = false;
            else result = true;
            return result;
        }

        [Browsable(false)]
        public string PostTypeRef 
        {
            get => FPostTypeRef;
            [param: In]
            set => SetPostTypeRef(value);
        }

        [Browsable(false)]
        public TInternalControl InternalControl 
        {
            get => FInternalControl;
            [param: In]
            set => SetInternalControl(value);
        }

        [Browsable(false)]
        public TSubstantiveTesting SubstantiveTesting 
        {
            get => FSubstantiveTesting;
            [param: In]
            set => SetSubstantiveTesting(value);
        }

        [Browsable(false)]
        public TMateriality Materiality 
        {
            get => FMateriality;
            [param: In]
            set => SetMateriality(value);
        }

        /// <summary>
        /// Reads the effective risk, so the getter can return a claim-derived or forced value that
        /// differs from the last value set.
        /// </summary>
        [Browsable(false)]
        public TInherentRisk InherentRisk 
        {
            get => GetInherentRisk();
            [param: In]
            set => SetInherentRisk(value);
        }

        [Browsable(false)]
        public bool LockInherentRisk 
        {
            get => FLockInherentRisk;
            [param: In]
            set => SetLockInherentRisk(value);
        }

        /// <summary>
        /// Like InherentRisk, the getter follows the account claims while unlocked, and the setter
        /// may show a dialog.
        /// </summary>
        [Browsable(false)]
        public TControlRisk ControlRisk 
        {
            get => GetControlRisk();
            [param: In]
            set => SetControlRisk(value);
        }

        [Browsable(false)]
        public bool LockControlRisk 
        {
            get => FLockControlRisk;
            [param: In]
            set => SetLockControlRisk(value);
        }

        /// <summary>
        /// Read-only; it is recomputed from the effective risks on every read and never stored or
        /// written to XML.
        /// </summary>
        [Browsable(false)]
        public TCombinedRisk CombinedRisk
        {
            get => GetCombinedRisk();
        }

        [Browsable(false)]
        public string EvaluationText 
        {
            get => FEvaluationText;
            [param: In]
            set => SetEvaluationText(value);
        }

        /// <summary>
        /// Builds a bracketed, comma-separated list of the display texts of the claims that pass
        /// the status filter. Each claim's post type item is looked up with year 1.
        /// </summary>
        public string GetClaimListText(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TAccountClaimStatus ClaimStatus)
        {
            string result = "";
            int LastIndex = FAccountClaimList.Count - 1;
            TAccountClaim claimTemp;
            TShortStrMd postTypeItem;
            for (int i = 0; i <= LastIndex; i++)
            {
                claimTemp = FAccountClaimList[i];
                // acsAll takes every claim; acsEssential and acsNotEssential take claims by their
                // FEssentialAccountClaim flag.
                if (ClaimStatus == TAccountClaimStatus.acsAll || (claimTemp.FEssentialAccountClaim && ClaimStatus == TAccountClaimStatus.acsEssential
                    || !claimTemp.FEssentialAccountClaim && ClaimStatus == TAccountClaimStatus.acsNotEssential))
                {
                    postTypeItem = TAuditStepHandler.FindPostTypeItemModel(AppStorageUnit, this, claimTemp.FPostTypeItemRef, 1);
                    // A comma goes in only once result is non-empty, so the first item has none
                    // before it.
                    if (CompareStr(result, "") != 0) result += ",";
                    // The short value is preferred and the full value is the fallback. Example:
                    // items with short "A" and with short "" and value "B" give "[A,B]".
                    if (CompareStr(postTypeItem.ShortValue, "") != 0) result += postTypeItem.ShortValue;
                    else result += postTypeItem.Value;
                }
            }
            // The brackets are always added, so no matching claims give "[]".
            result = System.String.Concat("[", result, "]");
            return result;
        }

        /// <summary>
        /// Returns true if any post in the year's audit post list has at least one account claim;
        /// false when there is no list or every list is empty.
        /// </summary>
        [TMethod(4)]
        public static bool ExistsPostAndAccountClaimRisks(TPostMd.hl Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [Optional, DefaultParameterValue(1)]  int Year)
        {
            bool result = false;
            MvModelUnit.TMd myAuditPostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit, Year);
            if (myAuditPostList != null)
            {
                int LastIndex = myAuditPostList.ModelCount() - 1;
                for (int i = 0; i <= LastIndex; i++)
                {
                    if (((TPostMd)myAuditPostList.GetModel(i)).AccountClaimList.Count > 0)
                    {
                        result = true;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Calls UpdateAccountClaimList on every post of the year's list, appending claims from
        /// each post type; it does nothing when the list is not found.
        /// </summary>
        [TMethod(4)]
        public static void RecreatePostAndAccountClaimRisks(TPostMd.hl Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, [Optional, DefaultParameterValue(1)]  int Year)
        {
            MvModelUnit.TMd myAuditPostList = TAuditStepHandler.FindAuditPostList(AppStorageUnit, Year);
            if (myAuditPostList == null) return;
            int LastIndex = myAuditPostList.ModelCount() - 1;
            for (int i = 0; i <= LastIndex; i++)
                ((TPostMd)myAuditPostList.GetModel(i)).UpdateAccountClaimList(AppStorageUnit, Year);
        }

        /// <summary>
        /// Maps the two risks onto a 3-by-3 grid with five levels. For example, irLow with crHigh
        /// and irHigh with crLow both give cmrMedium, and irMedium with crHigh gives cmrHigher.
        /// </summary>
        [TMethod(4)]
        public static TCombinedRisk CountCombinedRisk(TPostMd.hl Self, [In]  TInherentRisk InherentRisk, [In]  TControlRisk ControlRisk)
        {
            // A blank inherent or control risk matches no case, so the result stays cmrBlank.
            TCombinedRisk result = TCombinedRisk.cmrBlank;
            switch (InherentRisk)
            {
                case TInherentRisk.irLow:
                    switch (ControlRisk)
                    {
                        case TControlRisk.crLow:
                            result = TCombinedRisk.cmrLowest;
                            break;
                        case TControlRisk.crMedium:
                            result = TCombinedRisk.cmrLower;
                            break;
                        case TControlRisk.crHigh:
                            result = TCombinedRisk.cmrMedium;
                            break;
                    }
                    break;
                case TInherentRisk.irMedium:
                    switch (ControlRisk)
                    {
                        case TControlRisk.crLow:
                            result = TCombinedRisk.cmrLower;
                            break;
                        case TControlRisk.crMedium:
                            result = TCombinedRisk.cmrMedium;
                            break;
                        case TControlRisk.crHigh:
                            result = TCombinedRisk.cmrHigher;
                            break;
                    }
                    break;
                case TInherentRisk.irHigh:
                {
                    switch (ControlRisk)
                    {
                        case TControlRisk.crLow:
                            result = TCombinedRisk.cmrMedium;
                            break;
                        case TControlRisk.crMedium:
                            result = TCombinedRisk.cmrHigher;
                            break;
                        case TControlRisk.crHigh:
                            result = TCombinedRisk.cmrHighest;
                            break;
                    }
                    break;
                }
            }

            return result;
        }

        /// <summary>
        /// Language independent texts are the stable English forms; otherwise a fixed display text
        /// is returned. Values outside the four cases give the default null string.
        /// </summary>
        [TMethod(4)]
        public static string InternalControlToStr(TPostMd.hl Self, TInternalControl InternalControl, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            string result = default(String);
            if (LanguageIndependentText)
                switch (InternalControl)
                {
                    case TInternalControl.icNoSystemReview:
                        result = "No";
                        break;
                    case TInternalControl.icManualControls:
                        result = "Manual";
                        break;
                    case TInternalControl.icItDependentControls:
                        result = "IT";
                        break;
                    case TInternalControl.icManualAndItControls:
                        result = "Manual and IT";
                        break;
                }
            else
                switch (InternalControl)
                {
                    case TInternalControl.icNoSystemReview:
                        result = "Ingen systemgranskning";
                        break;
                    case TInternalControl.icManualControls:
                        result = "Manuella kontroller";
                        break;
                    case TInternalControl.icItDependentControls:
                        result = "IT-beroende kontroller";
                        break;
                    case TInternalControl.icManualAndItControls:
                        result = "Manuella + IT";
                        break;
                }

            return result;
        }

        /// <summary>
        /// Unrecognised text maps to icNoSystemReview, which is also the initial value.
        /// </summary>
        [TMethod(4)]
        public static TInternalControl StrToInternalControl(TPostMd.hl Self, [In]  string S, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            TInternalControl result = TInternalControl.icNoSystemReview;
            if (LanguageIndependentText)
            {
                if (CompareStr(S, "No") == 0) result = TInternalControl.icNoSystemReview;
                else if (CompareStr(S, "Manual") == 0) result = TInternalControl.icManualControls;
                else if (CompareStr(S, "IT") == 0) result = TInternalControl.icItDependentControls;
                else if (CompareStr(S, "Manual and IT") == 0) result = TInternalControl.icManualAndItControls;
            }
            else
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Ingen systemgranskning")) result = TInternalControl.icNoSystemReview;
                else if (CompareStr(S, "Manuella kontroller") == 0) result = TInternalControl.icManualControls;
                else if (CompareStr(S, "IT-beroende kontroller") == 0) result = TInternalControl.icItDependentControls;
                else if (CompareStr(S, "Manuella + IT") == 0) result = TInternalControl.icManualAndItControls;
            return result;
        }

        /// <summary>
        /// With LanguageIndependentText true the four English names are the XML form that
        /// StrToSubstantiveTesting reads back.
        /// </summary>
        [TMethod(4)]
        public static string SubstantiveTestingToStr(TPostMd.hl Self, TSubstantiveTesting SubstantiveTesting, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            string result = default(String);
            if (LanguageIndependentText)
                switch (SubstantiveTesting)
                {
                    case TSubstantiveTesting.stCheckAgainstAnnualReport:
                        result = "Check against annual report";
                        break;
                    case TSubstantiveTesting.stObligatory:
                        result = "Obligatory";
                        break;
                    case TSubstantiveTesting.stExtended:
                        result = "Extended";
                        break;
                    case TSubstantiveTesting.stOwnProgram:
                        result = "Own program";
                        break;
                }
            else
                switch (SubstantiveTesting)
                {
                    case TSubstantiveTesting.stCheckAgainstAnnualReport:
                        result = "Kontroll mot \xE5rsredovisning";
                        break;
                    case TSubstantiveTesting.stObligatory:
                        result = "Standard granskning";
                        break;
                    case TSubstantiveTesting.stExtended:
                        result = "F\xF6rdjupad granskning";
                        break;
                }

            return result;
        }

        /// <summary>
        /// Used by the XML constructor with LanguageIndependentText true.
        /// </summary>
        [TMethod(4)]
        public static TSubstantiveTesting StrToSubstantiveTesting(TPostMd.hl Self, [In]  string S, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            // Unknown or empty text gives stExtended, the same value the XML constructor uses when
            // the element is missing.
            TSubstantiveTesting result = TSubstantiveTesting.stExtended;
            if (LanguageIndependentText)
            {
                // Language independent names are matched with AnsiSameText, so "obligatory" and
                // "Obligatory" both give stObligatory.
                if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Check against annual report")) result = TSubstantiveTesting.stCheckAgainstAnnualReport;
                else if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Obligatory")) result = TSubstantiveTesting.stObligatory;
                else if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Extended")) result = TSubstantiveTesting.stExtended;
                else if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Own program")) result = TSubstantiveTesting.stOwnProgram;
            }
            else
                if (CompareStr(S, "Kontroll mot \xE5rsredovisning") == 0) result = TSubstantiveTesting.stCheckAgainstAnnualReport;
                else if (CompareStr(S, "Standard granskning") == 0) result = TSubstantiveTesting.stObligatory;
                else if (CompareStr(S, "F\xF6rdjupad granskning") == 0) result = TSubstantiveTesting.stExtended;
            return result;
        }

        /// <summary>
        /// Looks up the per-value entry in MaterialityOptions by the enum's ordinal. When that
        /// entry says the customer overrides use, its flag is returned; otherwise the
        /// country-specific setting decides, which needs AppStorageUnit to be a TAuditStorageUnit.
        /// </summary>
        [TMethod(4)]
        public static bool IsMaterialityInUse(TPostMd.hl Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TMateriality Materiality)
        {
            if (MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.MaterialityOptions[(int)Materiality].CustomerOverridesUse)
                return MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.MaterialityOptions[(int)Materiality].UseMateriality;
            else
            return ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).CountrySpecific.UseMateriality(Materiality);
        }

        /// <summary>
        /// Display text comes first from the configured MaterialityOptions text, and the built-in
        /// text is used only when that is empty.
        /// </summary>
        [TMethod(4)]
        public static string MaterialityToStr(TPostMd.hl Self, TMateriality Materiality, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            string result = default(String);
            if (LanguageIndependentText)
                switch (Materiality)
                {
                    case TMateriality.mtBlank:
                        result = "";
                        break;
                    case TMateriality.mtLow:
                        result = "Low";
                        break;
                    case TMateriality.mtMedium:
                        result = "Medium";
                        break;
                    case TMateriality.mtHigh:
                        result = "High";
                        break;
                }
            else
            {
                result = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.MaterialityOptions[(int)Materiality].Text;
                if (CompareStr(result, "") == 0)
                    switch (Materiality)
                    {
                        case TMateriality.mtBlank:
                            result = "";
                            break;
                        case TMateriality.mtLow:
                            result = "L\xE5g";
                            break;
                        case TMateriality.mtMedium:
                            result = "Medel";
                            break;
                        case TMateriality.mtHigh:
                            result = "H\xF6g";
                            break;
                    }
            }

            return result;
        }

        /// <summary>
        /// Language independent parsing is exact and case-sensitive; "low" and empty strings both
        /// give mtBlank.
        /// </summary>
        [TMethod(4)]
        public static TMateriality StrToMateriality(TPostMd.hl Self, [In]  string S, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            TMateriality result = TMateriality.mtBlank;
            if (LanguageIndependentText)
            {
                if (CompareStr(S, "Low") == 0) result = TMateriality.mtLow;
                else if (CompareStr(S, "Medium") == 0) result = TMateriality.mtMedium;
                else if (CompareStr(S, "High") == 0) result = TMateriality.mtHigh;
            }
            else
                if (CompareStr(S, "") != 0)
                {
                    // Configured texts are tried case-insensitively from mtBlank to mtHigh, and
                    // the first match wins, so configured text takes precedence over the built-in
                    // words below.
                    for (TMateriality i = TMateriality.mtBlank; i <= TMateriality.mtHigh; i++)
                    {
                        string MaterialityTemp = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.MaterialityOptions[(int)i].Text;
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(MaterialityTemp, S))
                            return i;
                    }
                    // Built-in display words are matched exactly and only after no configured text
                    // matched; anything else leaves mtBlank.
                    if (CompareStr(S, "L\xE5g") == 0) result = TMateriality.mtLow;
                    else if (CompareStr(S, "Medel") == 0) result = TMateriality.mtMedium;
                    else if (CompareStr(S, "H\xF6g") == 0) result = TMateriality.mtHigh;
                }
            return result;
        }

        /// <summary>
        /// Same rule as IsMaterialityInUse, reading InherentRiskOptions and the country-specific
        /// inherent risk setting.
        /// </summary>
        [TMethod(4)]
        public static bool IsInherentRiskInUse(TPostMd.hl Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, TInherentRisk Risk)
        {
            if (MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.InherentRiskOptions[(int)Risk].CustomerOverridesUse)
                return MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.InherentRiskOptions[(int)Risk].UseRisk;
            else
            return ((AuditStorageUnit.TAuditStorageUnit)AppStorageUnit).CountrySpecific.UseInherentRisk(Risk);
        }

        /// <summary>
        /// Display text comes from InherentRiskOptions when configured, falling back to the
        /// built-in words; the language independent form is English and blank for irBlank.
        /// </summary>
        [TMethod(4)]
        public static string InherentRiskToStr(TPostMd.hl Self, TInherentRisk Risk, [System.Runtime.InteropServices.Optional, DefaultParameterValue(false)] bool LanguageIndependentText)
        {
            string result = default(String);
            if (LanguageIndependentText)
                switch (Risk)
                {
                    case TInherentRisk.irBlank:
                        result = "";
                        break;
                    case TInherentRisk.irLow:
                        result = "Low";
                        break;
                    case TInherentRisk.irMedium:
                        result = "Medium";
                        break;
                    case TInherentRisk.irHigh:
                        result = "High";
                        break;
                }
            else
            {
                result = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.InherentRiskOptions[(int)Risk].Text;
                if (CompareStr(result, "") == 0)
                {
                    switch (Risk)
                    {
                        case TInherentRisk.irBlank:
                            result = "";
                            break;
                        case TInherentRisk.irLow:
                            result = "L\xE5g";
                            break;
                        case TInherentRisk.irMedium:
                            result = "Medel";
                            break;
                        case TInherentRisk.irHigh:
                            result = "H\xF6g";
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Mirrors StrToMateriality: exact English names, or configured texts case-insensitively,
        /// then built-in words, with irBlank for empty or unknown input.
        /// </summary>
        [TMethod(4)]
        public static TInherentRisk StrToInherentRisk(TPostMd.hl Self, [In]  string S, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            TInherentRisk result = TInherentRisk.irBlank;
            if (LanguageIndependentText)
            {
                if (CompareStr(S, "Low") == 0) result = TInherentRisk.irLow;
                else if (CompareStr(S, "Medium") == 0) result = TInherentRisk.irMedium;
                else if (CompareStr(S, "High") == 0) result = TInherentRisk.irHigh;
            }
            else
                if (CompareStr(S, "") != 0)
                {
                    for (TInherentRisk j = TInherentRisk.irBlank; j <= TInherentRisk.irHigh; j++)
                    {
                        string RiskTemp = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.InherentRiskOptions[(int)j].Text;
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(RiskTemp, S))
                            return j;
                    }
                    if (CompareStr(S, "L\xE5g") == 0) result = TInherentRisk.irLow;
                    else if (CompareStr(S, "Medel") == 0) result = TInherentRisk.irMedium;
                    else if (CompareStr(S, "H\xF6g") == 0) result = TInherentRisk.irHigh;
                }
            return result;
        }

        /// <summary>
        /// Control risk has no configurable text table, so the display form is always the built-in
        /// word.
        /// </summary>
        [TMethod(4)]
        public static string ControlRiskToStr(TPostMd.hl Self, TControlRisk Risk, [System.Runtime.InteropServices.Optional, DefaultParameterValue(false)] bool LanguageIndependentText)
        {
            string result = default(String);
            if (LanguageIndependentText)
                switch (Risk)
                {
                    case TControlRisk.crBlank:
                        result = "";
                        break;
                    case TControlRisk.crLow:
                        result = "Low";
                        break;
                    case TControlRisk.crMedium:
                        result = "Medium";
                        break;
                    case TControlRisk.crHigh:
                        result = "High";
                        break;
                }
            else
                switch (Risk)
                {
                    case TControlRisk.crBlank:
                        result = "";
                        break;
                    case TControlRisk.crLow:
                        result = "L\xE5g";
                        break;
                    case TControlRisk.crMedium:
                        result = "Medel";
                        break;
                    case TControlRisk.crHigh:
                        result = "H\xF6g";
                        break;
                }

            return result;
        }

        /// <summary>
        /// Unknown or empty input gives crBlank, which the XML constructor also uses when
        /// "control-risk" is missing.
        /// </summary>
        [TMethod(4)]
        public static TControlRisk StrToControlRisk(TPostMd.hl Self, [In]  string S, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            TControlRisk result = TControlRisk.crBlank;
            if (LanguageIndependentText)
            {
                if (CompareStr(S, "Low") == 0) result = TControlRisk.crLow;
                else if (CompareStr(S, "Medium") == 0) result = TControlRisk.crMedium;
                else if (CompareStr(S, "High") == 0) result = TControlRisk.crHigh;
            }
            else
                if (CompareStr(S, "L\xE5g") == 0) result = TControlRisk.crLow;
                else if (CompareStr(S, "Medel") == 0) result = TControlRisk.crMedium;
                else if (CompareStr(S, "H\xF6g") == 0) result = TControlRisk.crHigh;
            return result;
        }

        /// <summary>
        /// The display form uses CombinedRiskTexts when the entry for the value is non-empty,
        /// otherwise the built-in word.
        /// </summary>
        [TMethod(4)]
        public static string CombinedRiskToStr(TPostMd.hl Self, TCombinedRisk Risk, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            string result = default(String);
            if (LanguageIndependentText)
                switch (Risk)
                {
                    case TCombinedRisk.cmrBlank:
                        result = "";
                        break;
                    case TCombinedRisk.cmrLowest:
                        result = "Lowest";
                        break;
                    case TCombinedRisk.cmrLower:
                        result = "Lower";
                        break;
                    case TCombinedRisk.cmrMedium:
                        result = "Medium";
                        break;
                    case TCombinedRisk.cmrHigher:
                        result = "Higher";
                        break;
                    case TCombinedRisk.cmrHighest:
                        result = "Highest";
                        break;
                }
            else
            {
                // The table is indexed by the enum's ordinal, so it must hold an entry for each
                // value from cmrBlank to cmrHighest.
                result = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.CombinedRiskTexts[(int)Risk];
                if (CompareStr(result, "") == 0)
                {
                    switch (Risk)
                    {
                        case TCombinedRisk.cmrBlank:
                            result = "";
                            break;
                        case TCombinedRisk.cmrLowest:
                            result = "Minst";
                            break;
                        case TCombinedRisk.cmrLower:
                            result = "Mindre";
                            break;
                        case TCombinedRisk.cmrMedium:
                            result = "Medium";
                            break;
                        case TCombinedRisk.cmrHigher:
                            result = "H\xF6gre";
                            break;
                        case TCombinedRisk.cmrHighest:
                            result = "H\xF6gst";
                            break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Parsing is the reverse of CombinedRiskToStr; unlike the other parsers, the built-in
        /// display words are matched case-insensitively.
        /// </summary>
        [TMethod(4)]
        public static TCombinedRisk StrToCombinedRisk(TPostMd.hl Self, [In]  string S, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            TCombinedRisk result = TCombinedRisk.cmrBlank;
            if (LanguageIndependentText)
            {
                if (CompareStr(S, "Lowest") == 0) result = TCombinedRisk.cmrLowest;
                else if (CompareStr(S, "Lower") == 0) result = TCombinedRisk.cmrLower;
                else if (CompareStr(S, "Medium") == 0) result = TCombinedRisk.cmrMedium;
                else if (CompareStr(S, "Higher") == 0) result = TCombinedRisk.cmrHigher;
                else if (CompareStr(S, "Highest") == 0) result = TCombinedRisk.cmrHighest;
            }
            else
                if (CompareStr(S, "") != 0)
                {
                    // Configured texts win over the built-in words, and the loop returns the first
                    // value whose text matches.
                    for (TCombinedRisk j = TCombinedRisk.cmrBlank; j <= TCombinedRisk.cmrHighest; j++)
                    {
                        string CombinedRiskTemp = MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.CombinedRiskTexts[(int)j];
                        if (Borland.Vcl.Units.SysUtils.AnsiSameText(CombinedRiskTemp, S))
                            return j;
                    }
                    if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Minst")) result = TCombinedRisk.cmrLowest;
                    else if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Mindre")) result = TCombinedRisk.cmrLower;
                    else if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "Medium")) result = TCombinedRisk.cmrMedium;
                    else if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "H\xF6gre")) result = TCombinedRisk.cmrHigher;
                    else if (Borland.Vcl.Units.SysUtils.AnsiSameText(S, "H\xF6gst")) result = TCombinedRisk.cmrHighest;
                }
            return result;
        }

        /// <summary>
        /// The same display texts are returned whatever LanguageIndependentText is.
        /// </summary>
        [TMethod(4)]
        public static string SelectionMainToStr(TPostMd.hl Self, TSelectionMain Selection, [DefaultParameterValue(false)]  bool LanguageIndependentText)
        {
            string result = default(String);
            switch (Selection)
            {
                case TSelectionMain.sAll:
                    result = "Alla \xE5tg\xE4rder";
                    break;
                case TSelectionMain.sNew:
                    result = "Nya \xE5tg\xE4rder";
                    break;
                case TSelectionMain.sChanged:
                    result = "\xC4ndrade \xE5tg\xE4rder";
                    break;
                case TSelectionMain.sRemoved:
                    result = "Borttagna \xE5tg\xE4rder";
                    break;
                case TSelectionMain.sNCR:
                    result = "Nya, \xE4ndrade och borttagna \xE5tg\xE4rder";
                    break;
            }

            return result;
        }

        [TMethod(4)]
        public static string SelectionClientToStr(TPostMd.hl Self, TSelectionClient Selection, [DefaultParameterValue(false)]  bool LanguageIndependentText) => "";

        /// <summary>
        /// Returns true, without a dialog, when the inherent risk is already locked, the claims
        /// give irBlank, or the documentation option for risks on account claims is off. Otherwise
        /// the user's Yes or No decides.
        /// </summary>
        private static bool CanBreakInherentRiskLink([In] TPostMd Self)
        {
            BaseAppStorageUnit.TBaseAppStorageUnit StorageUnit = MvUtilsUnit.TMvUtil.GetAppStorageUnitFromModel(Self);
            bool ShowWarning = MvDocumentationGuideUnit.TMvDocumentationGuideModel.IsDocumentationOptionsOn(MvDocumentationGuideUnit.TMvDocumentationGuideModel.hu.bpa, StorageUnit, MvDocumentationGuideUnit.TDocumentationOption.doRisksAreSetOnAccountClaims);
            // Because the dialog sits on the right of the later or, it is shown only when this
            // value is false.
            bool result = Self.FLockInherentRisk || Self.AccountClaimList.GetMaxInherentRisk() == TInherentRisk.irBlank || !ShowWarning;
            return result || Borland.Vcl.Units.Dialogs.MessageDlg("V\xE4rdet ber\xE4knas med h\xE4nsyn till r\xE4kenskapsp\xE5st\xE5enden. Vill du bryta kopplingen?", Borland.Vcl.TMsgDlgType.mtInformation, Borland.Vcl.Units.Dialogs.mbYesNo, 0) == Borland.Vcl.Units.Controls.mrYes;
        }

        /// <summary>
        /// Forces the static initialisation of the
        /// MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit type before any member of TPostMd
        /// runs. That type holds the option and text tables the helpers above index into.
        /// </summary>
        static TPostMd() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);

    }

}
