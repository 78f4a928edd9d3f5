/*
 * Holds a list of account claims, each tying a referenced item to an essential flag, inherent and
 * control risk ratings, evaluation text, date, fulfillment, reference and signature, and writes
 * each claim to and from XML. TAccountClaimList wraps a TObjectList and adds a case-insensitive
 * lookup by reference and maximum-risk queries over all entries. Each TAccountClaim reports every
 * field change to its owning TPostMd through ChildNotification, so property setters, not direct
 * field writes, are the path that keeps the owner informed. TReWriteXmlParam passed to
 * ToXmlElement selects a template form in which only the reference and the essential flag are
 * written.
 */
using System;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Vcl;
using Borland.Vcl.Units;
using static MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit;

namespace MvAuditStepModelsUnit
{
    /// <summary>
    /// Typed wrapper over a TObjectList of TAccountClaim entries; the list is created in the
    /// constructor and released once in Dispose.
    /// </summary>
    [TUnitName("MvAuditStepModelsUnit")]
    public class TAccountClaimList : IDisposable
    {
        #region Class Forward Declarations
        
        #endregion

        #region Type Declarations
        #endregion

        #region Variable Declarations
        /// <summary>
        /// Backing storage for every entry; it is accessed only through the typed accessors below,
        /// so nothing stops a caller of the internal methods from storing a non-claim object.
        /// </summary>
        [Browsable(false)]
        internal TObjectList FList;
        /// <summary>
        /// Set after the first Dispose so a second call does not free the list again.
        /// </summary>
        protected internal bool Disposed_;
        #endregion

        #region Constructors/Destructors

        public TAccountClaimList()
        {
            FList = new TObjectList();
        }
        #endregion

        #region IDisposable
        //-------------------------------------------------------------------------
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                // Releases the list itself; whether the claims inside are freed along with it
                // depends on how TObjectList was configured, which this class does not set.
                FList.Free();
                Disposed_ = true;
            }
        }
        #endregion

        #region Methods
        
        //-------------------------------------------------------------------------
        internal TAccountClaim GetItem(int Index) =>
FList[Index] as TAccountClaim;

        //-------------------------------------------------------------------------
        internal void SetItem(int Index, TAccountClaim AccountClaim) =>
FList.set_Items(Index, AccountClaim);

        //-------------------------------------------------------------------------
        internal int GetCount() =>
FList.Count;

        //-------------------------------------------------------------------------
        public void Add(TAccountClaim AccountClaim) =>
FList.Add(AccountClaim);

        //-------------------------------------------------------------------------
        public void Clear() =>
FList.Clear();

        //-------------------------------------------------------------------------
        public void Delete(int Index) =>
FList.Delete(Index);

        //-------------------------------------------------------------------------
        [IndexerName("Items")]
        [Browsable(false)]
        public TAccountClaim this[int Index]
        {
            
            // GetItem casts with "as", so an entry that is not a TAccountClaim reads back as null
            // rather than throwing.
            get => GetItem(Index);
            
            
            set => SetItem(Index, value);
        }

        //-------------------------------------------------------------------------
        public TAccountClaim FindAccountClaimFromRef(string Ref)
        {
            int Index;
            TAccountClaim return_value = default;
            return_value = null;
            {
                // The upper bound is taken once before the loop; on an empty list it is -1, the
                // range check fails and the method returns null without touching the indexer.
                var _ = Count - 1;
                var __ = 0;
                if (_ >= __)
                {
                    for (Index = __; Index != _ + 1; Index++)
                    {
                        // SameText compares without regard to case, so "AB" finds an entry stored
                        // as "ab"; the first match in list order wins and later duplicates are
                        // never reached.
                        if (SysUtils.SameText(Ref, this[Index].PostTypeItemRef))
                        {
                            return_value = this[Index];
                            break;
                        }
                    }
                }
            }
            return return_value;
        }

        //-------------------------------------------------------------------------
        public TInherentRisk GetMaxInherentRisk()
        {
            // Returns the highest inherent risk across all claims by comparing the enum values in
            // their declared order.
            int i;
            TInherentRisk return_value = default;
            // Starting at irBlank means an empty list yields irBlank and the result can never be
            // lower than that starting value.
            return_value = TInherentRisk.irBlank;
            {
                var _ = Count - 1;
                var __ = 0;
                if (_ >= __)
                {
                    for (i = __; i != _ + 1; i++)
                    {
                        // Worked example: with claims whose risks have underlying values 1, 3 and
                        // 2, the result moves from irBlank to 1, then 3, and stays 3 because 2 is
                        // not greater.
                        if (return_value < this[i].InherentRisk) return_value = this[i].InherentRisk;
                    }
                }
            }
            return return_value;
        }

        //-------------------------------------------------------------------------
        public TControlRisk GetMaxControlRisk()
        {
            int i;
            TControlRisk return_value = default;
            // Same scan as GetMaxInherentRisk, applied to control risk, with crBlank as the result
            // for an empty list.
            return_value = TControlRisk.crBlank;
            {
                var _ = Count - 1;
                var __ = 0;
                if (_ >= __)
                {
                    for (i = __; i != _ + 1; i++)
                    {
                        if (return_value < this[i].ControlRisk) return_value = this[i].ControlRisk;
                    }
                }
            }
            return return_value;
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public int Count =>
GetCount();
        #endregion

        #region Static Constructor

        static TAccountClaimList()
        {
            // Forces the unit's class constructor to run before this type is first used, so any
            // unit-level initialisation is in place beforehand.
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }
        #endregion
    }

    /// <summary>
    /// One account claim owned by a TPostMd; every setter compares before writing and calls the
    /// owner's ChildNotification only when the value actually changes.
    /// </summary>
    [TUnitName("MvAuditStepModelsUnit")]
    public class TAccountClaim
    {
        #region Class Forward Declarations
        
        #endregion

        #region Type Declarations
        /// <summary>
        /// Selector for the XML constructor; xctDefault is the only value and the constructor does
        /// not branch on it.
        /// </summary>
        public enum TXmlCreateTag : byte
        {
            xctDefault = 0
        }

        #endregion

        #region Variable Declarations
        /// <summary>
        /// Owner that receives change notifications; both constructors dereference it, so it must
        /// not be null.
        /// </summary>
        internal TPostMd FOwner;
        internal string FPostTypeItemRef;
        internal bool FEssentialAccountClaim;
        internal TInherentRisk FInherentRisk;
        internal TControlRisk FControlRisk;
        internal string FEvaluationText;
        /// <summary>
        /// A zero date means no date: the XML reader maps a missing "dt" node to 0 and the writer
        /// skips "dt" when the value is 0.
        /// </summary>
        internal TDateTime FDate;
        internal string FFulfillment;
        internal string FReference;
        internal string FSignature;
        #endregion

        #region Constructors/Destructors

        //-------------------------------------------------------------------------
        public TAccountClaim(TPostMd Owner, [In] string PostTypeItemRef, [In] bool EssentialAccountClaim, [In] TInherentRisk InherentRisk, [In] TControlRisk ControlRisk, [In] string EvaluationText)
        {
            // Fields are assigned directly rather than through the setters, so no per-field
            // notification is sent while the claim is being built.
            FOwner = Owner;
            FPostTypeItemRef = PostTypeItemRef;
            FEssentialAccountClaim = EssentialAccountClaim;
            FInherentRisk = InherentRisk;
            FControlRisk = ControlRisk;
            FEvaluationText = EvaluationText;
            // A single Changed flag on the owner stands in for the individual notifications; date,
            // fulfillment, reference and signature keep their default values.
            FOwner.Changed = true;
        }

        //-------------------------------------------------------------------------
        [TIdentifier("CreateXml")]
        public TAccountClaim(TPostMd Owner, Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(TAccountClaim.TXmlCreateTag.xctDefault)] TAccountClaim.TXmlCreateTag Tag)
        {
            // Builds a claim from an XML element; each optional child falls back to a neutral
            // value when it is absent or is not a plain text element.
            FOwner = Owner;
            FPostTypeItemRef = BasicXmlUnit.TXml.GetTextElement(ModelElement, "pt-ref");
            Borland.Vcl.IXMLNode ChildNode = ModelElement.GetChildNodes().FindNode("eac");
            // Both conditions are needed: FindNode returns null for a missing child, and a child
            // that holds nested elements instead of text is treated the same as missing.
            if ((ChildNode != null) && ChildNode.GetIsTextElement())
            {
                FEssentialAccountClaim = StrToBoolean(ChildNode.GetText());
            }
            else
            {
                FEssentialAccountClaim = false;
            }
            ChildNode = ModelElement.GetChildNodes().FindNode("ir");
            if ((ChildNode != null) && ChildNode.GetIsTextElement())
            {
                // Parses the stored text into the enum; the reverse conversion in ToXmlElement
                // uses the matching InherentRiskToStr with the same arguments, so written values
                // read back.
                FInherentRisk = TPostMd.StrToInherentRisk(TPostMd.hl.bor, ChildNode.GetText(), true);
            }
            else
            {
                FInherentRisk = TInherentRisk.irBlank;
            }
            ChildNode = ModelElement.GetChildNodes().FindNode("cr");
            if ((ChildNode != null) && ChildNode.GetIsTextElement())
            {
                FControlRisk = TPostMd.StrToControlRisk(TPostMd.hl.bor, ChildNode.GetText(), true);
            }
            else
            {
                FControlRisk = TControlRisk.crBlank;
            }
            // Line breaks in the stored evaluation text are passed through FilterCrLf before the
            // value is kept.
            EvaluationText = MvModelUnit.TXml.FilterCrLf(MvModelUnit.TXml.idiy, BasicXmlUnit.TXml.GetTextElement(ModelElement, "et"));
            ChildNode = ModelElement.GetChildNodes().FindNode("dt");
            if ((ChildNode != null) && ChildNode.GetIsTextElement())
            {
                // Parsed as an ISO 8601 string, the same format DateTimeToISO8601Str produces when
                // the claim is written.
                FDate = CYVEVIADateUnit.TCyveviaDate.ISO8601StrToDateTime(ChildNode.GetText());
            }
            else
            {
                FDate = (TDateTime)0;
            }
            FFulfillment = BasicXmlUnit.TXml.GetTextElement(ModelElement, "ff");
            FReference = BasicXmlUnit.TXml.GetTextElement(ModelElement, "re");
            FSignature = BasicXmlUnit.TXml.GetTextElement(ModelElement, "sg");
        }
        #endregion

        #region Methods
        
        //-------------------------------------------------------------------------
        internal void SetControlRisk([In] TControlRisk Value)
        {
            // Compare-then-notify: assigning the current value again does nothing, so repeated
            // assignments do not flood the owner with notifications.
            if (FControlRisk != Value)
            {
                FControlRisk = Value;
                FOwner.ChildNotification(this, "ControlRisk changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetDate([In, TDate] TDateTime Value)
        {
            if (FDate != Value)
            {
                FDate = Value;
                FOwner.ChildNotification(this, "Date changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetEssentialAccountClaim([In] bool Value)
        {
            if (FEssentialAccountClaim != Value)
            {
                FEssentialAccountClaim = Value;
                FOwner.ChildNotification(this, "Essential changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetEvaluationText([In] string Value)
        {
            // CompareOrdinal is case-sensitive, so changing only the letter case counts as a
            // change and is reported.
            if (string.CompareOrdinal(FEvaluationText, Value) != 0)
            {
                FEvaluationText = Value;
                FOwner.ChildNotification(this, "EvaluationText changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetFulfillment([In] string Value)
        {
            if (string.CompareOrdinal(FFulfillment, Value) != 0)
            {
                FFulfillment = Value;
                FOwner.ChildNotification(this, "Fulfillment changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetInherentRisk([In] TInherentRisk Value)
        {
            if (FInherentRisk != Value)
            {
                FInherentRisk = Value;
                FOwner.ChildNotification(this, "InherentRisk changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetPostTypeItemRef([In] string Value)
        {
            // Unlike FindAccountClaimFromRef, which ignores case, this check reports a change when
            // only the case of the reference differs.
            if (string.CompareOrdinal(FPostTypeItemRef, Value) != 0)
            {
                FPostTypeItemRef = Value;
                FOwner.ChildNotification(this, "PostTypeItemRef changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetReference([In] string Value)
        {
            if (string.CompareOrdinal(FReference, Value) != 0)
            {
                FReference = Value;
                FOwner.ChildNotification(this, "Reference changed");
            }
        }

        //-------------------------------------------------------------------------
        internal void SetSignature([In] string Value)
        {
            if (string.CompareOrdinal(FSignature, Value) != 0)
            {
                FSignature = Value;
                FOwner.ChildNotification(this, "Signature changed");
            }
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public string PostTypeItemRef
        {
            
            get => FPostTypeItemRef;
            
            [param: In]
            set => SetPostTypeItemRef(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public bool EssentialAccountClaim
        {
            
            get => FEssentialAccountClaim;
            
            [param: In]
            set => SetEssentialAccountClaim(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public TInherentRisk InherentRisk
        {
            
            get => FInherentRisk;
            
            [param: In]
            set => SetInherentRisk(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public TControlRisk ControlRisk
        {
            
            get => FControlRisk;
            
            [param: In]
            set => SetControlRisk(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public string EvaluationText
        {
            
            get => FEvaluationText;
            
            [param: In]
            set => SetEvaluationText(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false), TDate]
        public TDateTime Date
        {
            
            [return: TDate]
            get => FDate;
            
            
            [param: In] [param: TDate]
            set => SetDate(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public string Fulfillment
        {
            
            get => FFulfillment;
            
            [param: In]
            set => SetFulfillment(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public string Reference
        {
            
            get => FReference;
            
            [param: In]
            set => SetReference(value);
        }

        //-------------------------------------------------------------------------
        [Browsable(false)]
        public string Signature
        {
            
            get => FSignature;
            
            [param: In]
            set => SetSignature(value);
        }

        //-------------------------------------------------------------------------
        public Borland.Vcl.IXMLNode ToXmlElement(Borland.Vcl.IXMLNode ParentElement, [DefaultParameterValue(null)] MvModelUnit.TWriteXmlParam Param)
        {
            // A null Param or any param that is not a TReWriteXmlParam gives a full write; only a
            // TReWriteXmlParam with IsAuditStepTemplate set gives the reduced form.
            bool AuditStepTemplate = (Param is TReWriteXmlParam) && ((TReWriteXmlParam)Param).IsAuditStepTemplate;
            // Appends a new "ac" child to the parent and fills it; the caller receives the new
            // element.
            Borland.Vcl.IXMLNode Result = ParentElement.AddChild("ac", -1);
            MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "pt-ref", FPostTypeItemRef);
            MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "eac", BooleanToStr(FEssentialAccountClaim));
            // In template mode only the reference and the essential flag are written, so a claim
            // read back from a template gets blank risks, no date and the fallback values the XML
            // constructor uses.
            if (!AuditStepTemplate)
            {
                MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "ir", TPostMd.InherentRiskToStr(TPostMd.hl.bor, FInherentRisk, true));
                MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "cr", TPostMd.ControlRiskToStr(TPostMd.hl.bor, FControlRisk, true));
                MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "et", FEvaluationText);
                // A zero date writes no "dt" node, which the XML constructor reads back as zero
                // again.
                if (FDate != (TDateTime)0)
                {
                    MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "dt", CYVEVIADateUnit.TCyveviaDate.DateTimeToISO8601Str(FDate));
                }
                MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "ff", FFulfillment);
                MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "re", FReference);
                MvModelUnit.TMd.AppendTextNode(MvModelUnit.TMd.svcq, Result, "sg", FSignature);
            }
            return Result;
        }

        //-------------------------------------------------------------------------
        public void Clear([DefaultParameterValue(true)] bool ClearRiskAndEvaluation)
        {
            // Convenience overload: true clears risks and evaluation text as well as the fields
            // that are always cleared, false clears only the latter.
            if (ClearRiskAndEvaluation) Clear(TAccountClaimClearOptions.accoClearRisk | TAccountClaimClearOptions.accoClearEvaluation); else Clear(TAccountClaimClearOptions.accoNothing);
        }

        //-------------------------------------------------------------------------
        public void Clear(TAccountClaimClearOptions Options)
        {
            // Risk and evaluation are cleared only when their flags are set in Options;
            // accoNothing is the empty set used to test for a set flag.
            if ((Options & TAccountClaimClearOptions.accoClearRisk) != TAccountClaimClearOptions.accoNothing)
            {
                FInherentRisk = TInherentRisk.irBlank;
                FControlRisk = TControlRisk.crBlank;
            }
            if ((Options & TAccountClaimClearOptions.accoClearEvaluation) != TAccountClaimClearOptions.accoNothing) FEvaluationText = "";
            // Date, fulfillment, reference and signature are cleared whatever Options holds.
            FDate = (TDateTime)0;
            FFulfillment = "";
            FReference = "";
            FSignature = "";
            // Fields are written directly, so the owner gets this one notification, sent even when
            // every field was already empty, instead of one per field.
            FOwner.ChildNotification(this, "account claim cleared");
        }
        #endregion

        #region Static Constructor

        static TAccountClaim()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }
        #endregion
    }

    /// <summary>
    /// Write parameter that tells ToXmlElement whether to produce the reduced template form of a
    /// claim.
    /// </summary>
    [TUnitName("MvAuditStepModelsUnit")]
    public class TReWriteXmlParam : MvModelUnit.TWriteXmlParam
    {
        #region Class Forward Declarations
        
        #endregion

        #region Type Declarations
        #endregion

        #region Variable Declarations
        /// <summary>
        /// Read by ToXmlElement; when true the risk, evaluation, date, fulfillment, reference and
        /// signature nodes are left out.
        /// </summary>
        internal bool FIsAuditStepTemplate;
        #endregion

        #region Constructors/Destructors
        //-------------------------------------------------------------------------
        public TReWriteXmlParam(bool AuditStepTemplate) => FIsAuditStepTemplate = AuditStepTemplate;
        #endregion

        #region Methods
        //-------------------------------------------------------------------------
        [Browsable(false)]
        public bool IsAuditStepTemplate
        {
            
            get => FIsAuditStepTemplate;
            
            
            set => FIsAuditStepTemplate = value;
        }
        #endregion

        #region Static Constructor

        static TReWriteXmlParam()
        {
            RuntimeHelpers.RunClassConstructor(typeof(MvAuditStepModelsUnit.Units.MvAuditStepModelsUnit).TypeHandle);
        }
        #endregion
    }
}
