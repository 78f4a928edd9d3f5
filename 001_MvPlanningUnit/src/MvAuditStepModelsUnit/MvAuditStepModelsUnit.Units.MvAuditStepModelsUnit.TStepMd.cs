/*
 * Models one audit step: its identity, header and body text, activation and review settings,
 * post-type links, a list of TWhen entries and a set of selection queries, and converts it to and
 * from XML. When built from XML, a step either carries its own header and text and is registered
 * in the shared TGuiReadList.List, or names another step through a guid-ref and copies header and
 * text from that registered step, so a referenced step must be read before any step that refers to
 * it. The setters raise Changed only on a real difference, and switching activation or update to
 * its off value wipes per-entry work values. Selection queries can be swapped into a temporary
 * template mode, which must be left again before saving.
 */
using System;
using System.Reflection;
using System.Runtime.InteropServices;
using System.Runtime.CompilerServices;
using System.ComponentModel;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using ReTypes;
using GarvoLia;
using MvModelUnit;
using AuditAppRes.Properties;

namespace MvAuditStepModelsUnit
{
    [TUnitName("MvAuditStepModelsUnit")]
    public partial class TStepMd : TMd
    {
        internal string FGuid;
        internal string FGuidRef;
        internal string FHeader;
        internal string FText;
        internal TActiveStages FActive;
        internal TUpdateStages FUpdate;
        internal string FPostTypeRefs;
        /// <summary>
        /// Holds the TWhen entries reached through the indexer and GetWhen; both constructors
        /// create it and Destroy frees it.
        /// </summary>
        internal TObjectList FWhenList;
        internal string FVersionNumber;
        internal TReviewType FReviewType;
        internal string FPostConnections;
        internal TAptaSelectionQueries FSelectionQueries;
        /// <summary>
        /// Non-null only between ActivateTemplateModeOnSelectionQueries and
        /// ActivateNormalModeOnSelectionQueries; ToXmlElement throws while it is set.
        /// </summary>
        internal TAptaSelectionQueries FSavedSelectionQueries;

        /// <summary>
        /// All string setters follow this pattern: ordinal comparison, so a change in letter case
        /// counts as a change, and null versus empty string also counts as different; Changed is
        /// raised only when the value really differs.
        /// </summary>
        internal void SetPostConnections([In] string Value)
        {
            if (string.CompareOrdinal(FPostConnections, Value) != 0)
            {
                FPostConnections = Value;
                Changed = true;
            }
        }

        internal void SetReviewType([In] TReviewType Value)
        {
            if (FReviewType != Value)
            {
                FReviewType = Value;
                Changed = true;
            }
        }

        /// <summary>
        /// Resets note, status, sign, date and reference on every TWhen but keeps the entries and
        /// their WhenRef, so the list's structure survives; an empty list is left untouched.
        /// </summary>
        internal void ClearWorkValues()
        {
            int I;
            TWhen WhenObj;
            int _auto_5;

            _auto_5 = FWhenList.Count - 1;
            I = (0);
            if (_auto_5 < I)
            {
            }
            else
            {
                _auto_5 = (_auto_5) + (1);
                for (; I != _auto_5; ++I)
                {
                    WhenObj = this[I];
                    WhenObj.Note = (String.Empty);
                    WhenObj.Status = default(TWhenStatusSet);
                    WhenObj.StatusSign = (String.Empty);
                    // Zero is the empty TDateTime value used to mean that no status date is set.
                    WhenObj.StatusDate = (TDateTime)((0));
                    WhenObj.Referens = (String.Empty);
                }
            }
        }

        /// <summary>
        /// The index goes straight to the underlying list with no range check here; the as-cast
        /// yields null for an entry that is not a TWhen.
        /// </summary>
        internal TWhen GetWhen(int I)
        {
            TWhen result;
            result = ((TList)(FWhenList))[I] as TWhen;
            return result;
        }

        /// <summary>
        /// Only the move to asOff clears the work values; other transitions keep them. Clearing
        /// happens before Changed is raised.
        /// </summary>
        internal void SetActive([In] TActiveStages Value)
        {
            if (FActive != Value)
            {
                FActive = Value;
                if (FActive == TActiveStages.asOff) ClearWorkValues();
                Changed = true;
            }
        }

        /// <summary>
        /// Same pattern as SetActive, with asOf as the value that clears the work values.
        /// </summary>
        internal void SetUpdate([In] TUpdateStages Value)
        {
            if (FUpdate != Value)
            {
                FUpdate = Value;
                if (FUpdate == TUpdateStages.asOf) ClearWorkValues();
                Changed = true;
            }
        }

        internal void SetGuid([In] string Value)
        {
            if (string.CompareOrdinal(FGuid, Value) != 0)
            {
                FGuid = Value;
                Changed = true;
            }
        }

        internal void SetGuidRef([In] string Value)
        {
            if (string.CompareOrdinal(FGuidRef, Value) != 0)
            {
                FGuidRef = Value;
                Changed = true;
            }
        }

        internal void SetHeader([In] string Value)
        {
            if (string.CompareOrdinal(FHeader, Value) != 0)
            {
                FHeader = Value;
                Changed = true;
            }
        }

        internal void SetPostTypeRefs([In] string Value)
        {
            if (string.CompareOrdinal(FPostTypeRefs, Value) != 0)
            {
                FPostTypeRefs = Value;
                Changed = true;
            }
        }

        internal void SetText([In] string Value)
        {
            if (string.CompareOrdinal(FText, Value) != 0)
            {
                FText = Value;
                Changed = true;
            }
        }

        /// <summary>
        /// Builds a step in code rather than from XML. RevType goes through StrToReviewType, so an
        /// empty or unknown code gives rtExtended. Post connections start empty, the
        /// selection-query set starts new, and this step is not added to the guid registry.
        /// </summary>
        public TStepMd([In] string Guid, [In] string GuidRef, [In] string Header, [In] string Text, TActiveStages Active, string PostTypeRefs, string AuditTypeRef, string RevType, bool ShowWhenServeyExamine, bool ShowOnFR, bool ShowOnRR)
            : base("step")
        {
            FGuid = Guid;
            FGuidRef = GuidRef;
            FHeader = Header;
            FText = Text;
            FActive = Active;
            FPostTypeRefs = PostTypeRefs;
            FWhenList = new TObjectList();
            FReviewType = StrToReviewType((object)(this) as fp, RevType);
            FPostConnections = (String.Empty);
            FSelectionQueries = new TAptaSelectionQueries(true);
            FSavedSelectionQueries = (null);
        }

        /// <summary>
        /// Reads a step from its XML element. The registry lookup for a guid-ref throws when the
        /// target is missing, so loading order matters.
        /// </summary>
        [TIdentifier("CreateXml")]
        public TStepMd(IXMLNode ModelElement, string FileVersion, [In, Optional] TMd.__n61fe8b8c67aa6043a72eb7fa OwnsElement) : base(ModelElement, FileVersion, default(TMd.__n61fe8b8c67aa6043a72eb7fa))
        {
            IXMLNode I;
            TWhen WhenObj;
            TStepMd StepMd;
            FGuid = BasicXmlUnit.TXml.GetTextElement(ModelElement, ("guid"));
            I = ModelElement.GetChildNodes().FindNode(("guid-ref"));
            if (I != ((null)))
            {
                // A referencing step keeps its own guid but takes header and text from the target,
                // and it is not registered itself, so a chain of guid-refs cannot resolve through
                // it.
                FGuidRef = I.GetText();
                StepMd = FindRefInGuidReadWriteList((object)(this) as fp, FGuidRef);
                if (StepMd != ((null)))
                {
                    FHeader = StepMd.Header;
                    FText = StepMd.Text;
                }
                else throw new System.Exception(AuditAppRes.Properties.Resources.MvAuditStepModels_CanNotFindAuditStepRef);
            }
            else
            {
                // A step with no guid-ref owns its header and text; both are passed through
                // FilterCrLf before being stored.
                FGuidRef = (String.Empty);
                I = ModelElement.GetChildNodes().FindNode(("header"));
                if (I != ((null)))
                    FHeader = MvModelUnit.TXml.FilterCrLf((MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c), I.GetText());
                else FHeader = (String.Empty);
                I = ModelElement.GetChildNodes().FindNode(("text"));
                if (I != ((null)))
                    FText = MvModelUnit.TXml.FilterCrLf((MvModelUnit.TXml.__n98d5c0b1cda6f83f5e964a9f.__nb235c1e93c71e7796b98d39c), I.GetText());
                else FText = (String.Empty);
                // Only steps that own their text go into the registry, which makes them the only
                // possible targets of a later guid-ref.
                AddToGuidReadWriteList((object)(this) as fp, this);
            }
            // Any code other than "t" or "f" yields asOff.
            FActive = StrToActiveStages((object)(this) as fp, BasicXmlUnit.TXml.GetTextElement(ModelElement, ("on")));
            FPostTypeRefs = BasicXmlUnit.TXml.GetTextElement(ModelElement, ("pt-refs"));
            // When there is no rt element, the boolean swse element decides: true gives
            // rtObligatory, anything else leaves rtExtended.
            I = ModelElement.GetChildNodes().FindNode(("rt"));
            if (I != ((null)))
                FReviewType = StrToReviewType((object)(this) as fp, I.GetText());
            else
            {
                FReviewType = TReviewType.rtExtended;
                I = ModelElement.GetChildNodes().FindNode(("swse"));
                if (I != ((null)) && global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.StrToBoolean(I.GetText()))
                    FReviewType = TReviewType.rtObligatory;
            }
            // Without a pc element, the list is built from the onfr and onrr flags: both true
            // gives "RR,FR", only onfr gives "FR", only onrr gives "RR", neither leaves it empty.
            I = ModelElement.GetChildNodes().FindNode(("pc"));
            if (I != ((null)))
                FPostConnections = I.GetText();
            else
            {
                FPostConnections = (String.Empty);
                I = ModelElement.GetChildNodes().FindNode(("onfr"));
                if (I != ((null)) && global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.StrToBoolean(I.GetText()))
                    FPostConnections = "FR";
                I = ModelElement.GetChildNodes().FindNode(("onrr"));
                if (I != ((null)) && global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit.StrToBoolean(I.GetText()))
                    if (string.CompareOrdinal(FPostConnections, (String.Empty)) == 0)
                        FPostConnections = "RR";
                    else
                        FPostConnections = "RR," + FPostConnections;
            }
            // Only children of wl whose local name is exactly "w" become TWhen objects; other
            // nodes are skipped. Each entry gets this step as its owner.
            FWhenList = new TObjectList();
            I = ModelElement.GetChildNodes().FindNode(("wl"));
            if (I != ((null)))
            {
                // Walks the siblings from the first child until NextSibling returns null.
                I = I.GetChildNodes().First();
                if (I != ((null)))
                {
                    for (; ; )
                    {
                        if (string.CompareOrdinal(I.GetLocalName(), "w") == 0)
                        {
                            WhenObj = new TWhen(this, I, FileVersion, default(TWhen.aeq));
                            FWhenList.Add(WhenObj);
                        }
                        I = I.NextSibling();
                        if (!(I != ((null))))
                            break;
                    }
                }
            }

            // The set is always created first, so it exists even when the element has no
            // selection-queries child.
            FSelectionQueries = new TAptaSelectionQueries(true);
            FSelectionQueries.LoadFromXml(ModelElement, ("selection-queries"));
            FSavedSelectionQueries = (null);
        }

        /// <summary>
        /// The Disposed_ guard makes repeat calls do nothing; the owned lists are freed before the
        /// base class is destroyed.
        /// </summary>
        public override void Destroy()
        {
            if (!Disposed_)
            {
                FSelectionQueries.Free();
                FSavedSelectionQueries.Free();
                FWhenList.Free();
                base.Destroy();
                Disposed_ = true;
            }
        }

        public int WhenListCount()
        {
            return FWhenList.Count;
        }

        public void ClearWhenList()
        {
            FWhenList.Clear();
        }

        public void DeleteWhenIndex(int Index)
        {
            FWhenList.Delete(Index);
        }

        /// <summary>
        /// Returns the first entry whose WhenRef matches exactly by ordinal comparison. Index is
        /// written only on success, so on false the caller's value is unchanged.
        /// </summary>
        public bool FindWhenRef(string Ref, ref int Index)
        {
            bool result;
            int I;
            int _auto_6;

            result = false;
            _auto_6 = FWhenList.Count - 1;
            I = (0);
            if (_auto_6 < I)
            {
            }
            else
            {
                _auto_6 = (_auto_6) + (1);
                for (; I != _auto_6; ++I)
                {
                    if (string.CompareOrdinal(this[I].WhenRef, Ref) == 0)
                    {
                        Index = (I);
                        result = (true);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Returns the same object it was given so the caller can keep using it inline.
        /// </summary>
        public TWhen AddWhen(TWhen WhenObj)
        {
            TWhen result;
            FWhenList.Add(WhenObj);
            result = WhenObj;
            return result;
        }

        /// <summary>
        /// Writes child elements in a fixed order: guid, header, text, on, pt-refs, rt, pc, then wl
        /// and selection-queries. These are the names the XML constructor reads, but guid-ref is
        /// never written, so a referencing step is saved with its copied header and text as if it
        /// owned them.
        /// </summary>
        public override IXMLNode ToXmlElement(IXMLNode ParentElement, [Optional] TWriteXmlParam Param)
        {
            IXMLNode result;
            IXMLNode IDomNode;
            int I;
            int _auto_7;

            IDomNode = base.ToXmlElement(ParentElement, Param);
            AppendTextNode(((object)this as fp), IDomNode, ("guid"), FGuid);
            AppendTextNode(((object)this as fp), IDomNode, ("header"), FHeader);
            AppendTextNode(((object)this as fp), IDomNode, ("text"), FText);

            // For an audit step template, any step whose review type is not rtManually is saved as
            // "t". Example: a step with asForcedToWorkpaper and rtObligatory writes "t", while the
            // same step with rtManually keeps "f".
            if ((Param != ((null))) && (Param is TReWriteXmlParam) && ((Param) as TReWriteXmlParam).IsAuditStepTemplate && FReviewType != TReviewType.rtManually)
                AppendTextNode(((object)this as fp), IDomNode, ("on"), ActiveStagesToStr((object)(this) as fp, TActiveStages.asTemplate));
            else
                AppendTextNode(((object)this as fp), IDomNode, ("on"), ActiveStagesToStr((object)(this) as fp, FActive));

            AppendTextNode(((object)this as fp), IDomNode, ("pt-refs"), FPostTypeRefs);
            AppendTextNode(((object)this as fp), IDomNode, ("rt"), ReviewTypeToStr((object)(this) as fp, FReviewType));
            AppendTextNode(((object)this as fp), IDomNode, ("pc"), FPostConnections);
            // The wl element appears only when there are entries, and each TWhen appends its own
            // element under it.
            if (FWhenList.Count > 0)
            {
                result = IDomNode.AddChild(("wl"), (-1));
                I = (0);
                _auto_7 = FWhenList.Count - 1;
                if (_auto_7 < I)
                {
                }
                else
                {
                    _auto_7 = (_auto_7) + (1);
                    for (; I != _auto_7; ++I)
                    {
                        this[I].ToXmlElement(result, Param);
                    }
                }
            }

            // Saving while the template set is active would write the wrong set, so the call
            // refuses instead.
            if (FSavedSelectionQueries != null)
                throw new System.Exception("Internal error: It should be impossible to save a file in selection queries template mode.");

            // Queries are written only when there are any and the write is not for an audit step
            // template.
            if (FSelectionQueries != null && FSelectionQueries.Count > 0)
                if (Param == null || !(Param is TReWriteXmlParam) || !
                    (Param as TReWriteXmlParam).IsAuditStepTemplate)
                    FSelectionQueries.SaveToXml(IDomNode, ("selection-queries"));

            // Returns the step's own element, not the wl node held in result.
            return IDomNode;
        }

        /// <summary>
        /// True as soon as any TWhen reports a note or status; false for an empty list.
        /// </summary>
        public bool NoteOrStatusExist()
        {
            bool result;
            int I;
            int _auto_8;

            result = false;
            _auto_8 = WhenListCount() - 1;
            I = (0);
            if (_auto_8 < I)
            {
            }
            else
            {
                _auto_8 = (_auto_8) + (1);
                for (; I != _auto_8; ++I)
                {
                    if (this[I].NoteOrStatusExist())
                    {
                        result = (true);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Forced steps always show and steps that are off never do. Only a template step asks the
        /// post's filter; in the forced case PostMd is not consulted at all.
        /// </summary>
        public bool ShowOnWorkpaper(TPostMd PostMd)
        {
            return (FActive == TActiveStages.asForcedToWorkpaper) || ((FActive == TActiveStages.asTemplate) && PostMd.KeepAuditStepFilter(this));
        }

        /// <summary>
        /// Needs non-empty guid, header, text and post-type refs plus at least one TWhen with a
        /// non-blank WhenRef. Only WhenRef is trimmed, so a header of spaces still counts as set.
        /// </summary>
        public bool HasAllDataThatAreNeeded()
        {
            return (string.CompareOrdinal(FGuid, (String.Empty)) != 0) && (string.CompareOrdinal(FHeader, (String.Empty)) != 0) && (string.CompareOrdinal(FText, (String.Empty)) != 0) && AnyWhenRefSet(this) && (string.CompareOrdinal(FPostTypeRefs, (String.Empty)) != 0);
        }

        /// <summary>
        /// Stashes the current set and replaces it with a new empty one; must be paired with
        /// ActivateNormalModeOnSelectionQueries, which restores the stash.
        /// </summary>
        public void ActivateTemplateModeOnSelectionQueries()
        {
            FSavedSelectionQueries = FSelectionQueries;
            FSelectionQueries = new TAptaSelectionQueries(false);
        }

        /// <summary>
        /// Frees the template set and restores the stashed one, clearing the stash so ToXmlElement
        /// can save again.
        /// </summary>
        public void ActivateNormalModeOnSelectionQueries()
        {
            FSelectionQueries.Free();
            FSelectionQueries = FSavedSelectionQueries;
            FSavedSelectionQueries = null;
        }

        /// <summary>
        /// Walks backwards so a deletion does not shift entries still to be checked; every entry
        /// that Equals the argument is removed, not just the first.
        /// </summary>
        public void RemoveSelectionQuery(TAptaSelectionQuery SelectionQuery)
        {
            int i;
            for (i = FSelectionQueries.Count - 1; i >= 0; i--)
            {
                if (Equals(FSelectionQueries[i], SelectionQuery))
                    FSelectionQueries.Delete(i);
            }
        }

        public void ClearSelectionQueries()
        {
            FSelectionQueries.Clear();
        }

        public bool SelectionQueriesExists()
        {
            return FSelectionQueries.Count > 0;
        }

        /// <summary>
        /// Each settable property below routes through its Set method, so change tracking and any
        /// clearing of work values apply to property writes too.
        /// </summary>
        [Browsable(false)]
        public string Guid
        {
            get
            {
                return FGuid;
            }
            [param: In]
            set
            {
                SetGuid(value);
            }

        }

        [Browsable(false)]
        public string GuidRef
        {
            get
            {
                return FGuidRef;
            }
            [param: In]
            set
            {
                SetGuidRef(value);
            }

        }

        [Browsable(false)]
        public string Header
        {
            get
            {
                return FHeader;
            }
            [param: In]
            set
            {
                SetHeader(value);
            }

        }

        [Browsable(false)]
        public string Text
        {
            get
            {
                return FText;
            }
            [param: In]
            set
            {
                SetText(value);
            }

        }

        [Browsable(false)]
        public TActiveStages Active
        {
            get
            {
                return FActive;
            }
            [param: In]
            set
            {
                SetActive(value);
            }

        }

        [Browsable(false)]
        public TUpdateStages Update
        {
            get
            {
                return FUpdate;
            }
            [param: In]
            set
            {
                SetUpdate(value);
            }

        }

        [Browsable(false)]
        public string PostTypeRefs
        {
            get
            {
                return FPostTypeRefs;
            }
            [param: In]
            set
            {
                SetPostTypeRefs(value);
            }

        }

        /// <summary>
        /// Read-only indexer; IndexerName gives it the metadata name Whens instead of Item.
        /// </summary>
        [IndexerName("Whens")]
        [Browsable(false)]
        public TWhen this[int I]
        {
            get
            {
                return GetWhen(I);
            }

        }

        /// <summary>
        /// Unlike the other properties, this writes the field directly without raising Changed, and
        /// ToXmlElement does not save it.
        /// </summary>
        [Browsable(false)]
        public string VersNr
        {
            get
            {
                return FVersionNumber;
            }
            set
            {
                FVersionNumber = value;
            }

        }

        [Browsable(false)]
        public TReviewType ReviewType
        {
            get
            {
                return FReviewType;
            }
            [param: In]
            set
            {
                SetReviewType(value);
            }

        }

        [Browsable(false)]
        public string PostConnections
        {
            get
            {
                return FPostConnections;
            }
            [param: In]
            set
            {
                SetPostConnections(value);
            }

        }

        /// <summary>
        /// Returns whichever set is active, which is the temporary empty set while template mode is
        /// on.
        /// </summary>
        [Browsable(false)]
        public TAptaSelectionQueries SelectionQueries
        {
            get
            {
                return FSelectionQueries;
            }

        }

        /// <summary>
        /// Empties the shared registry; entries from an earlier load otherwise stay and can satisfy
        /// a later guid-ref.
        /// </summary>
        [TMethod(4u)]
        public static void ClearGuidReadWriteList(TStepMd.fp Self)
        {
            TGuiReadList.List.Clear();
        }

        [TMethod(4u)]
        public static void AddToGuidReadWriteList(TStepMd.fp Self, TStepMd StepMd)
        {
            TGuiReadList.List.Add(StepMd);
        }

        /// <summary>
        /// Linear search returning the first registered step whose Guid matches exactly, or null
        /// when none does.
        /// </summary>
        [TMethod(4u)]
        public static TStepMd FindRefInGuidReadWriteList(TStepMd.fp Self, string GuidRef)
        {
            TStepMd result;
            int I;
            int _auto_9;

            result = null;
            _auto_9 = TGuiReadList.List.Count - 1;
            I = (0);
            if (_auto_9 < I)
            {
            }
            else
            {
                _auto_9 = (_auto_9) + (1);
                for (; I != _auto_9; ++I)
                {
                    if (string.CompareOrdinal((TGuiReadList.List[I] as TStepMd).Guid, GuidRef) == 0)
                    {
                        result = TGuiReadList.List[I] as TStepMd;
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// Finds the first registered step whose header and text both match exactly by ordinal
        /// comparison; null when none does.
        /// </summary>
        [TMethod(4u)]
        public static TStepMd FindStepInGuidReadWriteList(TStepMd.fp Self, [In] string Header, [In] string Text)
        {
            TStepMd result;
            int I;
            TStepMd StepMd;
            int _auto_10;

            result = null;
            _auto_10 = TGuiReadList.List.Count - 1;
            I = (0);
            if (_auto_10 < I)
            {
            }
            else
            {
                _auto_10 = (_auto_10) + (1);
                for (; I != _auto_10; ++I)
                {
                    StepMd = TGuiReadList.List[I] as TStepMd;
                    if (string.CompareOrdinal(StepMd.Header, Header) == 0 && string.CompareOrdinal(StepMd.Text, Text) == 0)
                    {
                        result = (StepMd);
                        break;
                    }
                }
            }
            return result;
        }

        /// <summary>
        /// One letter per review type; a value outside the five cases returns null.
        /// </summary>
        [TMethod(4u)]
        public static string ReviewTypeToStr(TStepMd.fp Self, TReviewType ReviewType)
        {
            string result;
            result = null;
            switch (ReviewType)
            {
                case TReviewType.rtAnalytic:
                    result = "a";
                    break;
                case TReviewType.rtObligatory:
                    result = "o";
                    break;
                case TReviewType.rtExtended:
                    result = "e";
                    break;
                case TReviewType.rtManually:
                    result = "m";
                    break;
                case TReviewType.rtTest:
                    result = "t";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Case-insensitive through AnsiSameText; "e", an empty string and any unknown code all
        /// give rtExtended, so all five values survive a round trip through ReviewTypeToStr.
        /// </summary>
        [TMethod(4u)]
        public static TReviewType StrToReviewType(TStepMd.fp Self, string S)
        {
            TReviewType result;
            if (SysUtils.AnsiSameText(S, ("a")))
                result = (TReviewType.rtAnalytic);
            else if (SysUtils.AnsiSameText(S, ("o")))
                result = (TReviewType.rtObligatory);
            else if (SysUtils.AnsiSameText(S, ("m")))
                result = (TReviewType.rtManually);
            else if (SysUtils.AnsiSameText(S, ("t")))
                result = (TReviewType.rtTest);
            else result = (TReviewType.rtExtended);
            return result;
        }

        /// <summary>
        /// asOff maps to an empty string, which StrToActiveStages turns back into asOff.
        /// </summary>
        [TMethod(4u)]
        public static string ActiveStagesToStr(TStepMd.fp Self, TActiveStages ActiveStages)
        {
            string result;
            result = null;
            switch (ActiveStages)
            {
                case TActiveStages.asOff:
                    result = (String.Empty);
                    break;
                case TActiveStages.asTemplate:
                    result = "t";
                    break;
                case TActiveStages.asForcedToWorkpaper:
                    result = "f";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Comparison here is ordinal and case-sensitive, unlike StrToReviewType: "T" gives asOff,
        /// not asTemplate.
        /// </summary>
        [TMethod(4u)]
        public static TActiveStages StrToActiveStages(TStepMd.fp Self, string S)
        {
            TActiveStages result;
            if (string.CompareOrdinal(S, ("t")) == 0)
                result = (TActiveStages.asTemplate);
            else if (string.CompareOrdinal(S, ("f")) == 0)
                result = (TActiveStages.asForcedToWorkpaper);
            else result = (TActiveStages.asOff);
            return result;
        }

        /// <summary>
        /// Takes the owner's owner and casts it to TPostMd; a direct cast, so an owner chain of
        /// another type throws. Returns null when the step has no owner.
        /// </summary>
        public TPostMd FindOwnerPostMd()
        {
            TPostMd result;
            if (Owner != null)
                result = (TPostMd)Owner.Owner;
            else
                result = (null);
            return result;
        }

        /// <summary>
        /// Forces the unit's class constructor to run first, so unit-level initialization happens
        /// before any use of this class.
        /// </summary>
        static TStepMd()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }

        /// <summary>
        /// Trims each WhenRef so whitespace-only refs do not count, and stops at the first usable
        /// one; an empty list gives false.
        /// </summary>
        private static bool AnyWhenRefSet([In] TStepMd Self)
        {
            bool result;
            int I;
            int _auto_11;

            result = (false);
            _auto_11 = Self.WhenListCount() - 1;
            I = (0);
            if (_auto_11 < I)
            {
            }
            else
            {
                _auto_11 = (_auto_11) + (1);
                for (; I != _auto_11; ++I)
                {
                    result = (string.CompareOrdinal(SysUtils.Trim(Self[I].WhenRef), (String.Empty)) != 0);
                    if (result)
                    {
                        break;
                    }
                }
            }
            return result;
        }

    }

    internal partial class TGuiReadList
    {
        /// <summary>
        /// One list shared by the whole process, used as the guid registry while steps are read.
        /// </summary>
        internal static TObjectList FList;

        /// <summary>
        /// Created on first access. OwnsObjects is false, so clearing the list never frees the
        /// steps, which stay owned elsewhere.
        /// </summary>
        internal static TObjectList GetList()
        {
            TObjectList result;
            if (FList == null)
            {
                FList = new TObjectList();
                FList.OwnsObjects = false;
            }
            result = FList;
            return result;
        }

        [Browsable(false)]
        public static TObjectList List
        {
            get
            {
                return GetList();
            }

        }

        /// <summary>
        /// This and the following members delegate to TObjectHelper to give the class the usual
        /// object-level API.
        /// </summary>
        public void Free()
        {
            TObjectHelper.Free(this);
        }

        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public __na21253d601aa31a4612b438b ClassType()
        {
            return TObjectHelper.ClassType(this);
        }

        [TMethod(4u)]
        public static string ClassName(TGuiReadList.fq Self)
        {
            return TObjectHelper.ClassName(Self);
        }

        [TMethod(4u)]
        public static bool ClassNameIs(TGuiReadList.fq Self, [In] string Name)
        {
            return TObjectHelper.ClassNameIs(Self, Name);
        }

        [TMethod(4u)]
        [return: TAliasType(typeof(__na21253d601aa31a4612b438b))]
        public static __na21253d601aa31a4612b438b ClassParent(TGuiReadList.fq Self)
        {
            return TObjectHelper.ClassParent(Self);
        }

        [TMethod(4u)]
        public static System.Type ClassInfo(TGuiReadList.fq Self)
        {
            return TObjectHelper.ClassInfo(Self);
        }

        [TMethod(4u)]
        public static bool InheritsFrom(TGuiReadList.fq Self, __na21253d601aa31a4612b438b AClass)
        {
            return TObjectHelper.InheritsFrom(Self, AClass);
        }

        [TMethod(4u)]
        public static MemberInfo MethodAddress(TGuiReadList.fq Self, [In] string AName)
        {
            return TObjectHelper.MethodAddress(Self, AName);
        }

        [TMethod(4u)]
        public static string MethodName(TGuiReadList.fq Self, MemberInfo ACode)
        {
            return TObjectHelper.MethodName(Self, ACode);
        }

        public object FieldAddress([In] string AName)
        {
            return TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the unit's class constructor before the registry is first touched.
        /// </summary>
        static TGuiReadList()
        {
            RuntimeHelpers.RunClassConstructor(typeof(global::MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }

        public TGuiReadList()
        {
        }

    }
}
