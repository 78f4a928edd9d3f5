/*
 * Defines the audit test queries, which are stored filter criteria for journal entries, and an
 * ordered collection that loads them from XML. Each query holds account lists for both chart
 * versions, a debit/credit choice, amount thresholds, a percentage range, a period range and a
 * journal-id expression, plus a three-count result record. SaveToXml and LoadFromXml write and
 * read the same child element names, so a query written by one can be read by the other. Results
 * use -1 as the "not yet computed" marker and are saved only when all three counts are set and the
 * call is not in template mode. The collection owns its queries through an object list and can
 * reorder them by a signed offset.
 */
namespace AptaTestTypesUnit
{
    using System;
    using System.ComponentModel;
    using System.IO;
    using System.Runtime.InteropServices;
    using Borland.Delphi;
    using Borland.Vcl;
    using XmlUnit;
    
    /// <summary>
    /// Three journal-entry counts for one query, with -1 in any field meaning the result is
    /// incomplete; Init must be called before use because a default struct holds zeros, which IsOk
    /// would accept as a valid result.
    /// </summary>
    [Borland.Delphi.TUnitName("AptaTestTypesUnit")]
public struct TAptaTestQueryResult
    {
        
        public int NumberOfApprovedJournalEntries;
        
        public int NumberOfRejectedJournalEntries;
        
        public int NumberOfJournalEntriesAfterSampling;
        
        /// <summary>
        /// Sets all three counts to the -1 marker so that IsOk reports false until SetResult or
        /// LoadFromXml supplies real values.
        /// </summary>
        public void Init()
        {
            this.NumberOfApprovedJournalEntries = -1;
            this.NumberOfRejectedJournalEntries = -1;
            this.NumberOfJournalEntriesAfterSampling = -1;
        }
        
        /// <summary>
        /// Checks only for the exact -1 marker, so zero or any other negative count still counts as
        /// valid; for example, counts (10, 0, 4) are valid but (10, -1, 4) are not.
        /// </summary>
        public bool IsOk()
        {
            bool Result;
            if (((this.NumberOfApprovedJournalEntries == -1) 
                        || ((this.NumberOfRejectedJournalEntries == -1) 
                        || (this.NumberOfJournalEntriesAfterSampling == -1))))
            {
                Result = false;
            }
            else
            {
                Result = true;
            }
            return Result;
        }
    }
    
    
    [Borland.Delphi.TUnitName("AptaTestTypesUnit")]
public partial class TAptaTestQuery : System.IDisposable
    {
        
        /// <summary>
        /// Held by value, so Assign and GetResult copy it instead of sharing it with the source
        /// query.
        /// </summary>
        internal TAptaTestQueryResult FAptaTestQueryResult;
        
        /// <summary>
        /// A GUID string assigned at construction; Assign replaces it only when SameId is true, and
        /// LoadFromXml generates a new one when the file gives an empty id.
        /// </summary>
        internal string FId;
        
        internal string FCaption;
        
        internal string FDescription;
        
        internal AccountIdExpressionUnit.TAccountIdList FBaseAccountsNewCOAT;
        
        internal AccountIdExpressionUnit.TAccountIdList FBaseAccountsOldCOAT;
        
        internal TaExpressionUnit.TBothDebitCreditChoice FDebitOrCredit;
        
        internal AmountExpressionUnit.TAmountValue FSmallestSumBaseAccount;
        
        internal JournalIdExpressionUnit.TJournalIdExpression FJournalIdExpression;
        
        internal AccountIdExpressionUnit.TAccountIdList FContraAccountsNewCOAT;
        
        internal AccountIdExpressionUnit.TAccountIdList FContraAccountsOldCOAT;
        
        internal AmountExpressionUnit.TAmountValue FFromPercentage;
        
        internal AmountExpressionUnit.TAmountValue FToPercentage;
        
        internal AmountExpressionUnit.TAmountValue FSmallestSumDifference;
        
        /// <summary>
        /// A value of 0 means no period bound: SaveToXml omits the element for 0 and LoadFromXml
        /// defaults a missing element to 0, so the unset state survives a save and reload.
        /// </summary>
        internal int FFromPeriod;
        
        internal int FToPeriod;
        
        /// <summary>
        /// Guards Dispose so that repeated calls free the owned sub-objects only once.
        /// </summary>
        protected internal bool Disposed_;
        
        /// <summary>
        /// Creates every owned sub-object up front, so Assign and LoadFromXml can fill them in
        /// place without null checks, and sets the result to "not computed" and the direction to
        /// both sides.
        /// </summary>
        public TAptaTestQuery()
        : 
                base()
        {
            this.FId = System.Guid.NewGuid().ToString();
            this.FAptaTestQueryResult.Init();
            this.FBaseAccountsNewCOAT = new AccountIdExpressionUnit.TAccountIdList();
            this.FBaseAccountsOldCOAT = new AccountIdExpressionUnit.TAccountIdList();
            this.FDebitOrCredit = TaExpressionUnit.TBothDebitCreditChoice.bdccBoth;
            this.FSmallestSumBaseAccount = new AmountExpressionUnit.TAmountValue();
            this.FJournalIdExpression = new JournalIdExpressionUnit.TJournalIdExpression();
            this.FContraAccountsNewCOAT = new AccountIdExpressionUnit.TAccountIdList();
            this.FContraAccountsOldCOAT = new AccountIdExpressionUnit.TAccountIdList();
            this.FSmallestSumDifference = new AmountExpressionUnit.TAmountValue();
            this.FFromPercentage = new AmountExpressionUnit.TAmountValue();
            this.FToPercentage = new AmountExpressionUnit.TAmountValue();
            this.FFromPeriod = 0;
            this.FToPeriod = 0;
        }
        
        /// <summary>
        /// Frees only the objects this query owns; the result struct and the strings need no
        /// freeing.
        /// </summary>
        public virtual void Dispose()
        {
            if ( !this.Disposed_)
            {
                this.FBaseAccountsNewCOAT.Free();
                this.FBaseAccountsOldCOAT.Free();
                this.FSmallestSumBaseAccount.Free();
                this.FJournalIdExpression.Free();
                this.FContraAccountsNewCOAT.Free();
                this.FContraAccountsOldCOAT.Free();
                this.FSmallestSumDifference.Free();
                this.FFromPercentage.Free();
                this.FToPercentage.Free();
                this.Disposed_ = true;
            }
        }
        
        /// <param name="SameId">
        ///  = false
        ///  If true the records ID is copied too, otherwise a new ID is assigned to the result. Notice that a new ID is always assign when an item is added to a questtionaire.
        /// </param>
        public TAptaTestQuery Duplicate(
                    [System.Runtime.InteropServices.DefaultParameterValue(false)] 
                    bool SameId)
        {
            // The new query already has a fresh GUID from its constructor, so when SameId is false
            // the copy keeps that new id.
            TAptaTestQuery Result = new TAptaTestQuery();
            Result.Assign(this, SameId);
            return Result;
        }
        
        /// <param name="SameId">
        ///  = false
        ///  If true the records ID is copied too, otherwise a new ID is assigned to the result. Notice that a new ID is always assign when an item is added to a questtionaire.
        /// </param>
        public void Assign(TAptaTestQuery Query, 
                    [System.Runtime.InteropServices.DefaultParameterValue(false)] 
                    bool SameId)
        {
            // Copies the counts and scalar fields and fills this query's own sub-objects through
            // their Assign methods, so the two queries afterwards share no list or amount
            // instance.
            this.FAptaTestQueryResult = Query.FAptaTestQueryResult;
            if (SameId)
            {
                this.FId = Query.Id;
            }
            this.FCaption = Query.Caption;
            this.FDescription = Query.Description;
            this.FBaseAccountsNewCOAT.Assign(Query.BaseAccountsNewCOAT);
            this.FBaseAccountsOldCOAT.Assign(Query.BaseAccountsOldCOAT);
            this.FDebitOrCredit = Query.DebitOrCredit;
            this.FSmallestSumBaseAccount.Assign(Query.SmallestSumBaseAccount);
            this.FJournalIdExpression.Assign(Query.JournalIdExpression);
            this.FContraAccountsNewCOAT.Assign(Query.ContraAccountsNewCOAT);
            this.FContraAccountsOldCOAT.Assign(Query.ContraAccountsOldCOAT);
            this.FFromPercentage.Assign(Query.FromPercentage);
            this.FToPercentage.Assign(Query.ToPercentage);
            this.FSmallestSumDifference.Assign(Query.SmallestSumDifference);
            this.FFromPeriod = Query.FromPeriod;
            this.FToPeriod = Query.ToPeriod;
        }
        
        /// <summary>
        /// Overwrites all three counts at once; passing -1 for any of them makes the result count
        /// as incomplete again.
        /// </summary>
        public void SetResult(int NumberOfApprovedJournalEntries, 
                    int NumberOfRejectedJournalEntries, 
                    int NumberOfJournalEntriesAfterSampling)
        {
            this.FAptaTestQueryResult.NumberOfApprovedJournalEntries = NumberOfApprovedJournalEntries;
            this.FAptaTestQueryResult.NumberOfRejectedJournalEntries = NumberOfRejectedJournalEntries;
            this.FAptaTestQueryResult.NumberOfJournalEntriesAfterSampling = NumberOfJournalEntriesAfterSampling;
        }
        
        /// <summary>
        /// The out value is copied even when the return is false, so callers must check the return
        /// value before trusting the counts.
        /// </summary>
        public bool GetResult(out TAptaTestQueryResult AptaTestQuestionResult)
        {
            bool Result = this.FAptaTestQueryResult.IsOk();
            AptaTestQuestionResult = this.FAptaTestQueryResult;
            return Result;
        }
        
        /// <summary>
        /// Appends one "query" element under QueriesNode; TemplateMode true leaves out the computed
        /// counts, so the saved file keeps only the criteria.
        /// </summary>
        public void SaveToXml(IXMLNode QueriesNode, bool TemplateMode)
        {
            IXMLNode QueryNode = QueriesNode.AddChild("query", -1);
            TXml.AddStringChild(QueryNode, "id", this.FId);
            TXml.AddStringChild(QueryNode, "caption", this.Caption);
            TXml.AddStringChild(QueryNode, "description", this.Description);
            this.FBaseAccountsNewCOAT.Write(QueryNode, "base-accounts-new-coat");
            this.FBaseAccountsOldCOAT.Write(QueryNode, "base-accounts-old-coat");
            // Both sides is written as an empty string, debit as "+" and credit as "-", and
            // ParseDebitOrCredit reverses this mapping on load.
            TXml.AddStringChild(QueryNode, "debit-or-credit", DebitOrCreditToString(this.DebitOrCredit));
            this.SmallestSumBaseAccount.Write(QueryNode, "smallest-sum-on-base-account");
            // The journal-id expression gets its own wrapper element, unlike the other
            // sub-objects, which receive the parent node and a child name.
            this.FJournalIdExpression.Write(QueryNode.AddChild("journal-id-expression", -1));
            this.FContraAccountsNewCOAT.Write(QueryNode, "contra-accounts-new-coat");
            this.FContraAccountsOldCOAT.Write(QueryNode, "contra-accounts-old-coat");
            this.FFromPercentage.Write(QueryNode, "from-percentage");
            this.FToPercentage.Write(QueryNode, "to-percentage");
            this.SmallestSumDifference.Write(QueryNode, "smallest-sum-difference");
            if ((this.FromPeriod != 0))
            {
                TXml.AddStringChild(QueryNode, "from-period", Borland.Vcl.Units.SysUtils.IntToStr(this.FromPeriod));
            }
            if ((this.ToPeriod != 0))
            {
                TXml.AddStringChild(QueryNode, "to-period", Borland.Vcl.Units.SysUtils.IntToStr(this.ToPeriod));
            }
            // Counts are written only when all three are set; for example, (12, 3, -1) is skipped
            // entirely, and on load the missing element resets the result to -1.
            if (( !TemplateMode 
                        && this.FAptaTestQueryResult.IsOk()))
            {
                IXMLNode Node = QueryNode.AddChild(@"apta-test-query-result", -1);
                TXml.AddIntegerChild(Node, @"approved", this.FAptaTestQueryResult.NumberOfApprovedJournalEntries);
                TXml.AddIntegerChild(Node, @"rejected", this.FAptaTestQueryResult.NumberOfRejectedJournalEntries);
                TXml.AddIntegerChild(Node, @"number-after-sampling", this.FAptaTestQueryResult.NumberOfJournalEntriesAfterSampling);
            }
        }
        
        /// <summary>
        /// VersionNo is passed to every sub-object reader so each one can handle older layouts of
        /// its own element.
        /// </summary>
        public void LoadFromXml(IXMLNode QueryNode, int VersionNo)
        {
            this.FId = TXml.ChildTextValue(QueryNode, "id", "");
            this.FCaption = TXml.ChildTextValue(QueryNode, "caption", "");
            // The description text is passed through the XML helper's CR/LF filter before it is
            // stored.
            this.FDescription = TXml.FilterCrLf(TXml.XMLExpected.ATTRIBUTES, TXml.ChildTextValue(QueryNode, "description", ""));
            this.FBaseAccountsNewCOAT.Read(QueryNode, VersionNo, "base-accounts-new-coat");
            this.FBaseAccountsOldCOAT.Read(QueryNode, VersionNo, "base-accounts-old-coat");
            this.FDebitOrCredit = ParseDebitOrCredit(TXml.ChildTextValue(QueryNode, "debit-or-credit", ""));
            this.FSmallestSumBaseAccount.Read(QueryNode, VersionNo, "smallest-sum-on-base-account");
            // When the element is absent, the expression created in the constructor or set by an
            // earlier Assign is left unchanged.
            IXMLNode Node = QueryNode.GetChildNodes().FindNode("journal-id-expression");
            if ((Node != null))
            {
                this.FJournalIdExpression.Read(Node, VersionNo);
            }
            this.FContraAccountsNewCOAT.Read(QueryNode, VersionNo, "contra-accounts-new-coat");
            this.FContraAccountsOldCOAT.Read(QueryNode, VersionNo, "contra-accounts-old-coat");
            // Only the from-percentage element is checked for an "is-nothing" attribute, and the
            // result decides how both percentages are read: with the attribute present, both go
            // through the amount reader.
            if (TXml.AttrExists(TXml.XMLExpected.ATTRIBUTES, QueryNode.GetChildNodes().FindNode("from-percentage"), "is-nothing"))
            {
                this.FFromPercentage.Read(QueryNode, VersionNo, "from-percentage");
                this.FToPercentage.Read(QueryNode, VersionNo, "to-percentage");
            }
            else
            {
                // Without the attribute, each percentage is read as a plain currency value where
                // -1 marks "no value"; for example, "15" gives Amount 15 with IsNothing false, and
                // a missing element gives Amount -1 with IsNothing true.
                Borland.Delphi.Currency FromAmount = TXml.ChildCurrencyValue(QueryNode, "from-percentage", -1);
                this.FFromPercentage.Amount = FromAmount;
                this.FFromPercentage.IsNothing = (FromAmount 
                            == -1);
                Borland.Delphi.Currency ToAmount = TXml.ChildCurrencyValue(QueryNode, "to-percentage", -1);
                this.FToPercentage.Amount = ToAmount;
                this.FToPercentage.IsNothing = (ToAmount 
                            == -1);
            }
            this.FSmallestSumDifference.Read(QueryNode, VersionNo, "smallest-sum-difference");
            this.FFromPeriod = TXml.ChildIntegerValue(QueryNode, "from-period", 0);
            this.FToPeriod = TXml.ChildIntegerValue(QueryNode, "to-period", 0);
            // The counts are read only when the result element exists; otherwise Init clears any
            // counts left from before.
            Node = QueryNode.GetChildNodes().FindNode("apta-test-query-result");
            if ((Node != null))
            {
                this.FAptaTestQueryResult.NumberOfApprovedJournalEntries = TXml.ChildIntegerValue(Node, "approved", -1);
                // Approved defaults to -1 when its child is missing, but rejected and
                // after-sampling fall back to the value the field already holds, such as -1 from a
                // fresh query's constructor.
                this.FAptaTestQueryResult.NumberOfRejectedJournalEntries = TXml.ChildIntegerValue(Node, "rejected", this.FAptaTestQueryResult.NumberOfRejectedJournalEntries);
                this.FAptaTestQueryResult.NumberOfJournalEntriesAfterSampling = TXml.ChildIntegerValue(Node, "number-after-sampling", this.FAptaTestQueryResult.NumberOfJournalEntriesAfterSampling);
            }
            else
            {
                this.FAptaTestQueryResult.Init();
            }
            // Guarantees a non-empty id, because ChildTextValue returns "" when the id element is
            // missing or blank.
            if ((Borland.Delphi.Units.System.StrCmp(this.FId, "") == 0))
            {
                this.FId = System.Guid.NewGuid().ToString();
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Id
        {
            get
            {
                return this.FId;
            }
            set
            {
                this.FId = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Caption
        {
            get
            {
                return this.FCaption;
            }
            set
            {
                this.FCaption = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public string Description
        {
            get
            {
                return this.FDescription;
            }
            set
            {
                this.FDescription = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AccountIdExpressionUnit.TAccountIdList BaseAccountsNewCOAT
        {
            get
            {
                return this.FBaseAccountsNewCOAT;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AccountIdExpressionUnit.TAccountIdList BaseAccountsOldCOAT
        {
            get
            {
                return this.FBaseAccountsOldCOAT;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public TaExpressionUnit.TBothDebitCreditChoice DebitOrCredit
        {
            get
            {
                return this.FDebitOrCredit;
            }
            set
            {
                this.FDebitOrCredit = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AmountExpressionUnit.TAmountValue SmallestSumBaseAccount
        {
            get
            {
                return this.FSmallestSumBaseAccount;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public JournalIdExpressionUnit.TJournalIdExpression JournalIdExpression
        {
            get
            {
                return this.FJournalIdExpression;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AccountIdExpressionUnit.TAccountIdList ContraAccountsNewCOAT
        {
            get
            {
                return this.FContraAccountsNewCOAT;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AccountIdExpressionUnit.TAccountIdList ContraAccountsOldCOAT
        {
            get
            {
                return this.FContraAccountsOldCOAT;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AmountExpressionUnit.TAmountValue FromPercentage
        {
            get
            {
                return this.FFromPercentage;
            }
            set
            {
                this.FFromPercentage = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AmountExpressionUnit.TAmountValue ToPercentage
        {
            get
            {
                return this.FToPercentage;
            }
            set
            {
                this.FToPercentage = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public AmountExpressionUnit.TAmountValue SmallestSumDifference
        {
            get
            {
                return this.FSmallestSumDifference;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int FromPeriod
        {
            get
            {
                return this.FFromPeriod;
            }
            set
            {
                this.FFromPeriod = value;
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int ToPeriod
        {
            get
            {
                return this.FToPeriod;
            }
            set
            {
                this.FToPeriod = value;
            }
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// Whitespace is trimmed first, so " + " parses as debit; any other text, including an
        /// empty string, gives both sides.
        /// </summary>
        private static TaExpressionUnit.TBothDebitCreditChoice ParseDebitOrCredit(string S)
        {
            S = Borland.Vcl.Units.SysUtils.Trim(S);
            TaExpressionUnit.TBothDebitCreditChoice Result ;
            if ((Borland.Delphi.Units.System.StrCmp(S, "+") == 0))
            {
                Result = TaExpressionUnit.TBothDebitCreditChoice.bdccDebit;
            }
            else
            {
                if ((Borland.Delphi.Units.System.StrCmp(S, "-") == 0))
                {
                    Result = TaExpressionUnit.TBothDebitCreditChoice.bdccCredit;
                }
                else
                {
                    Result = TaExpressionUnit.TBothDebitCreditChoice.bdccBoth;
                }
            }
            return Result;
        }
        
        /// <summary>
        /// The switch covers all three choices; the result stays null only for a value outside
        /// them.
        /// </summary>
        private static string DebitOrCreditToString(TaExpressionUnit.TBothDebitCreditChoice DebitOrCredit)
        {
            string Result = default;
            switch (DebitOrCredit)
            {
                case TaExpressionUnit.TBothDebitCreditChoice.bdccBoth:
                    Result = "";
                    break;
                case TaExpressionUnit.TBothDebitCreditChoice.bdccDebit:
                    Result = "+";
                    break;
                case TaExpressionUnit.TBothDebitCreditChoice.bdccCredit:
                    Result = "-";
                    break;
            }
            return Result;
        }
    }
    
    
    [Borland.Delphi.TUnitName("AptaTestTypesUnit")]
    public partial class TAptaTestQueries : System.IDisposable
    {
        /// <summary>
        /// Holds the queries in file or user order; Add stores the given instance itself, not a
        /// copy.
        /// </summary>
        internal TObjectList FList;
        
        protected internal bool Disposed_;
        
        internal int GetCount()
        {
            return this.FList.Count;
        }
        
        /// <summary>
        /// The "as" cast returns null rather than throwing if the slot holds an object that is not
        /// a query.
        /// </summary>
        internal TAptaTestQuery GetItem(int I)
        {
            object tmpObj = this.FList[I];
            return tmpObj as TAptaTestQuery;
        }
        
        public TAptaTestQueries()
        : 
                base()
        {
            this.FList = new Borland.Vcl.TObjectList();
        }
        
        public virtual void Dispose()
        {
            if ( !this.Disposed_)
            {
                this.FList.Free();
                this.Disposed_ = true;
            }
        }
        
        public void Add(TAptaTestQuery AptaQuestion)
        {
            this.FList.Add(AptaQuestion);
        }
        
        public void Delete(int I)
        {
            this.FList.Delete(I);
        }
        
        /// <summary>
        /// A negative offset moves the item toward index 0, a positive one toward the end, and 0
        /// does nothing; the list stays unchanged if the target index falls outside the list.
        /// </summary>
        public void Move(int Index, int Offset)
        {
            if (Offset < 0)
            {
                MoveTowardsStart(this, Index, Offset);
            }
            else if (Offset > 0)
            {
                MoveTowardsEnd(this, Index, Offset);
            }
        }
        
        public void LoadFromFile(string FileName)
        {
            TFileStream Stream = new TFileStream(FileName, 0);
            try
            {
                this.LoadFromStream(Stream);
            }
            finally
            {
                Stream.Free();
            }
        }
        
        public void LoadFromStream(Borland.Vcl.TStream Stream)
        {
            // Existing queries are cleared before parsing, so a load replaces the collection
            // instead of adding to it.
            this.FList.Clear();
            TAptaTestQuery Question;
            IXMLDocument Document = new TXMLDocument(null);
            Document.SetOptions(0);
            Document.SetParseOptions(TParseOptions.poPreserveWhiteSpace);
            Document.LoadFromStream(Stream, 0);
            IXMLNode RootNode = Document.GetDocumentElement();
            IXMLNode QueriesNode = RootNode.GetChildNodes().FindNode("queries");
            // A file-version value of 0 is treated as version 1, and the resulting number is
            // passed to every query's LoadFromXml.
            int VersionNo = TXml.IntegerAttr(TXml.XMLExpected.ATTRIBUTES, QueriesNode, "file-version");
            if ((VersionNo == 0))
            {
                VersionNo = 1;
            }
            IXMLNode QueryNode = QueriesNode.GetChildNodes().First();
            if ((QueryNode != null))
            {
                do
                {
                    // Only child elements named "query" become queries; any other sibling nodes
                    // under "queries" are skipped.
                    if ((Borland.Delphi.Units.System.StrCmp(QueryNode.GetLocalName(), "query") == 0))
                    {
                        Question = new TAptaTestQuery();
                        Question.LoadFromXml(QueryNode, VersionNo);
                        this.FList.Add(Question);
                    }
                    QueryNode = QueryNode.NextSibling();
                }
                while ((QueryNode != null));
            }
        }
        
        /// <param name="TemplateMode">
        ///  = false
        /// </param>
        public void SaveToFile(string FileName, 
                    [System.Runtime.InteropServices.DefaultParameterValue(false)] 
                    bool TemplateMode)
        {
            TFileStream Stream = new TFileStream(FileName, 0xFFFF);
            try
            {
                this.SaveToStream(Stream, TemplateMode);
            }
            finally
            {
                Stream.Free();
            }
        }
        
        [System.ComponentModel.Browsable(false)]
        public int Count
        {
            get
            {
                return this.GetCount();
            }
        }
        
        [System.Runtime.CompilerServices.IndexerName("Items")]
        [System.ComponentModel.Browsable(false)]
        public TAptaTestQuery this[int I]
        {
            get
            {
                return this.GetItem(I);
            }
        }
        
        public void Free()
        {
            TObjectHelper.Free(this);
        }
        
        /// <summary>
        /// Example: Index 3 and Offset -2 give target 1, so the item moves from position 3 to
        /// position 1; Index 1 and Offset -2 give -1, which fails the check, so nothing moves.
        /// </summary>
        private static void MoveTowardsStart(TAptaTestQueries Self, int Index, int Offset)
        {
            if ((Index + Offset >= 0))
            {
                // Extract removes the item first, so the later items shift down one place before
                // Insert places it at the target index.
                Self.FList.Insert(Index + Offset, Self.FList.Extract(Self.FList[Index]));
            }
        }
        
        private static void MoveTowardsEnd(TAptaTestQueries Self, int Index, int Offset)
        {
            // The check uses the count before extraction; with 5 items, Index 3 and Offset 1 give
            // target 4, which passes and after extraction is the end position, while Offset 2
            // gives 5 and does nothing.
            if ((Index + Offset < Self.Count))
            {
                Self.FList.Insert(Index + Offset, Self.FList.Extract(Self.FList[Index]));
            }
        }
    }
}
