/*
 * Defines the abstract base for statements that can be executed into a report and saved to and
 * restored from XML, plus the code that rebuilds statements and their expressions from XML nodes.
 * ReadStatement walks a document for a Statement element and picks a concrete statement class from
 * its StatementType attribute. ReadExpression pairs CreateExpression, a factory from
 * TExpressionType values to new expression objects, with a depth-first search for the matching
 * Expression element. Duplicate joins both halves: it writes the statement into a fresh in-memory
 * document and reads it back. The recursive searches carry their inputs and output in small
 * context structs passed by reference.
 */
namespace TaStatementUnit
{
    using TClass = Borland.Delphi.__na21253d601aa31a4612b438b;

    [Borland.Delphi.TUnitNameAttribute("TaStatementUnit")]
    public abstract partial class TTaStatement : System.IDisposable
    {
        /// <summary>
        /// Set by the first Dispose call, and Dispose checks it so later calls do nothing more; no
        /// other member of this class reads it.
        /// </summary>
        protected internal bool Disposed_;

        /// <summary>
        /// Bundles what FindAndReadExpression needs at every recursion level: the type whose
        /// Expression element is sought and the version handed on to the expression's Read.
        /// </summary>
        private struct TReadExpressionContext
        {
            public TaExpressionUnit.TExpressionType ExpressionType;
            public int VersionNumber;
        }

        /// <summary>
        /// Passed by reference through FindAndReadStatement, so every nested call sees the same
        /// version and writes the statement it builds into the one Result slot that ReadStatement
        /// returns.
        /// </summary>
        private struct TReadStatementContext
        {
            public int VersionNumber;
            public TTaStatement Result;
        }

        /// <summary>
        /// Concrete statements supply these four members; nothing in this base class calls any of
        /// them.
        /// </summary>
        public abstract bool Execute(
            ITaNotifyApp AppData,
            [System.Runtime.InteropServices.In] string AQueryID,
            [System.Runtime.InteropServices.In] string QueryName,
            [System.Runtime.InteropServices.In] TTaStatementExecuteOptions ExecuteOptions,
            out ReportTypesUnit.IRendableReportData Report,
            out string ErrMsg);
        public abstract bool StatementContainsSomething();
        public abstract string StatementAsTextIfEmpty();
        public abstract TChartOfAccountsTypesStatementCanBeUsedWith
            ChartOfAccountsTypesStatementCanBeUsedWith();

        /// <summary>
        /// Maps an expression type to a new, unread expression object of the matching class;
        /// ReadExpression then fills it from XML. Several types share one unit but not one class:
        /// etLedgerEntryDate, etSecondLedgerEntryDate and etContraAccountLedgerEntryDate all come
        /// from DateExpressionUnit as three different classes, so each case must name its exact
        /// class. A TExpressionType value with no case falls through to the default branch.
        /// </summary>
        internal TaExpressionUnit.TTaExpression CreateExpression(
            TaExpressionUnit.TExpressionType ExpressionType)
        {
            TaExpressionUnit.TTaExpression Result;
            switch (ExpressionType)
            {
                case TaExpressionUnit.TExpressionType.etJournalId:
                    Result = new 
                        JournalIdExpressionUnit
                            .TJournalIdExpression();
                    break;
                case TaExpressionUnit.TExpressionType.etJournalEntryId:
                    Result = new 
                        JournalEntryIdExpressionUnit
                            .TJournalEntryIdExpression();
                    break;
                case TaExpressionUnit.TExpressionType.etJournalEntryDate:
                    Result = new 
                        DateExpressionUnit
                            .TJournalEntryDateExpression();
                    break;
                case TaExpressionUnit.TExpressionType.etJournalEntryText:
                    Result = new 
                        TextExpressionUnit
                            .TJournalEntryTextExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etJournalEntryRegisteredDate:
                    Result = new 
                        DateExpressionUnit
                            .TJournalEntryRegisteredDateExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etJournalEntryTotal:
                    Result = new 
                        JournalEntryTotalExpressionUnit
                            .TJournalEntryTotalExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etJournalEntryLedgerEntryCount:
                    Result = new 
                        CountExpressionUnit
                            .TJournalEntryLedgerEntryCountExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etJournalEntryRelationship:
                    Result = new 
                        JournalEntryRelationshipExpressionUnit
                            .TJournalEntryRelationshipExpression();
                    break;
                // Ledger entry cases; the Second ledger entry cases below repeat the same five
                // kinds (account id, amount, text, object, date) with a parallel set of classes.
                case TaExpressionUnit
                        .TExpressionType.etLedgerEntryAccountId:
                    Result = new 
                        AccountIdExpressionUnit
                            .TLedgerEntryAccountIdExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etLedgerEntryAmount:
                    Result = new 
                        AmountExpressionUnit
                            .TLedgerEntryAmountExpression();
                    break;
                case TaExpressionUnit.TExpressionType.etLedgerEntryText:
                    Result = new 
                        TextExpressionUnit
                            .TLedgerEntryTextExpression();
                    break;
                case TaExpressionUnit.TExpressionType.etLedgerEntryObject:
                    Result = new 
                        SieObjectExpressionUnit
                            .TLedgerEntryObjectExpression();
                    break;
                case TaExpressionUnit.TExpressionType.etLedgerEntryDate:
                    Result = new 
                        DateExpressionUnit
                            .TLedgerEntryDateExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etSecondLedgerEntryAccountId:
                    Result = new 
                        AccountIdExpressionUnit
                            .TSecondLedgerEntryAccountIdExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etSecondLedgerEntryAmount:
                    Result = new 
                        AmountExpressionUnit
                            .TSecondLedgerEntryAmountExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etSecondLedgerEntryText:
                    Result = new 
                        TextExpressionUnit
                            .TSecondLedgerEntryTextExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etSecondLedgerEntryObject:
                    Result = new 
                        SieObjectExpressionUnit
                            .TSecondLedgerEntryObjectExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etSecondLedgerEntryDate:
                    Result = new 
                        DateExpressionUnit
                            .TSecondLedgerEntryDateExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etLedgerEntryRelationship:
                    Result = new 
                        LedgerEntryRelationshipExpressionUnit
                            .TLedgerEntryRelationshipExpression();
                    break;
                // The contra account cases cover amount, text, object and date, but there is no
                // contra account id case.
                case TaExpressionUnit
                        .TExpressionType
                            .etContraAccountLedgerEntryAmount:
                    Result = new 
                        AmountExpressionUnit
                            .TContraAccountLedgerEntryAmountExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etContraAccountLedgerEntryText:
                    Result = new 
                        TextExpressionUnit
                            .TContraAccountLedgerEntryTextExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etContraAccountLedgerEntryObject:
                    Result = new 
                        SieObjectExpressionUnit
                            .TContraAccountLedgerEntryObjectExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etContraAccountLedgerEntryDate:
                    Result = new 
                        DateExpressionUnit
                            .TContraAccountLedgerEntryDateExpression();
                    break;
                // The two sampling types carry no ledger or account prefix and each maps to its
                // own unit.
                case TaExpressionUnit.TExpressionType.etSizeSampling:
                    Result = new 
                        SizeSamplingExpressionUnit
                            .TSizeSamplingExpression();
                    break;
                case TaExpressionUnit.TExpressionType.etAuditSampling:
                    Result = new 
                        AuditSamplingExpressionUnit
                            .TAuditSamplingExpression();
                    break;
                // Account-level cases; most of them have a Period counterpart further down with
                // the same shape, e.g. etAccountBalanceChange gives
                // TAccountBalanceChangeExpression while etAccountPeriodBalanceChange gives
                // TAccountPeriodBalanceChangeExpression.
                case TaExpressionUnit.TExpressionType.etAccountId:
                    Result = new 
                        AccountIdExpressionUnit
                            .TAccountIdExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountLedgerEntryCount:
                    Result = new 
                        CountExpressionUnit
                            .TAccountLedgerEntryCountExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountBalanceChange:
                    Result = new 
                        AmountExpressionUnit
                            .TAccountBalanceChangeExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountOpeningBalance:
                    Result = new 
                        AmountExpressionUnit
                            .TAccountOpeningBalanceExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountClosingBalance:
                    Result = new 
                        AmountExpressionUnit
                            .TAccountClosingBalanceExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountOccurringBalance:
                    Result = new 
                        AmountExpressionUnit
                            .TAccountOccurringBalanceExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etAccountBalanceOccurrenceCount:
                    Result = new 
                        CountExpressionUnit
                            .TAccountBalanceOccurrenceCountExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountOccurringLedgerEntry:
                    Result = new 
                        AmountExpressionUnit
                            .TAccountOccurringLedgerEntryExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etAccountLedgerEntryOccurrenceCount:
                    Result = new 
                        CountExpressionUnit
                            .TAccountLedgerEntryOccurrenceCountExpression();
                    break;
                // Unlike most account cases, etAccountJournalEntryDate has no Period variant among
                // the cases that follow.
                case TaExpressionUnit.TExpressionType.etAccountJournalEntryDate:
                    Result = new DateExpressionUnit
                        .TAccountJournalEntryDateExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountPeriodLedgerEntryCount:
                    Result = new
                        CountExpressionUnit
                            .TAccountPeriodLedgerEntryCountExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountPeriodBalanceChange:
                    Result = new
                        AmountExpressionUnit
                            .TAccountPeriodBalanceChangeExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountOpeningPeriodBalance:
                    Result = new
                        AmountExpressionUnit
                            .TAccountOpeningPeriodBalanceExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountClosingPeriodBalance:
                    Result = new
                        AmountExpressionUnit
                            .TAccountClosingPeriodBalanceExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountOccurringPeriodBalance:
                    Result = new
                        AmountExpressionUnit
                            .TAccountOccurringPeriodBalanceExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etAccountPeriodBalanceOccurrenceCount:
                    Result = new
                        CountExpressionUnit
                            .TAccountPeriodBalanceOccurrenceCountExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType.etAccountOccurringPeriodLedgerEntry:
                    Result = new
                        AmountExpressionUnit
                            .TAccountOccurringPeriodLedgerEntryExpression();
                    break;
                case TaExpressionUnit
                        .TExpressionType
                            .etAccountPeriodLedgerEntryOccurrenceCount:
                    Result = new 
                        CountExpressionUnit
                            .TAccountPeriodLedgerEntryOccurrenceCountExpression();
                    break;
                // Any type without a case lands here: Result stays null and
                // __na9e2653a6652c9751c5e0669 is given an error message. ReadExpression tests for
                // null, so no Read is attempted on a missing expression.
                default:
                    Result = null;
                    Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669(
"Error in TStatement.CreateExpression. Code for this expression type is missing.",
"B:\\OP\\Finance\\TransactionAnalysis\\TaStatementUnit.pas", 339);
                    break;
            }
            return Result;
        }

        /// <summary>
        /// Builds the expression for ExpressionType and fills it from the first Expression element
        /// under StatementNode whose Type attribute matches that type's ExpressionTypeValue entry.
        /// If no such element exists, the expression comes back exactly as CreateExpression built
        /// it, unread; null is returned only when CreateExpression gives null.
        /// </summary>
        protected internal TaExpressionUnit.TTaExpression ReadExpression(
            TaExpressionUnit.TExpressionType ExpressionType,
            Borland.Vcl.IXMLNode StatementNode, int VersionNumber)
        {
            TReadExpressionContext Context;
            Context.VersionNumber = VersionNumber;
            Context.ExpressionType = ExpressionType;
            TaExpressionUnit.TTaExpression Result = 
                CreateExpression(Context.ExpressionType);
            // Skips the search when the factory gave nothing, so Read is never called on a null
            // expression.
            if (Result != null)
            {
                FindAndReadExpression(ref Context, Result, StatementNode.GetChildNodes());
            }
            return Result;
        }

        public TTaStatement()
        {
        }

        /// <summary>
        /// Only marks the object disposed; the base class has nothing else to release here.
        /// </summary>
        public virtual void Dispose()
        {
            if (!Disposed_)
            {
                Disposed_ = true;
            }
        }

        /// <summary>
        /// Copies the statement by round-tripping it through XML. Write fills a Statement element
        /// under a new Copy root, and ReadStatement builds a new instance whose class comes from
        /// the StatementType attribute found on that element. The copy is always read with version
        /// 1, whatever version the original was loaded from, and is null when Write leaves no
        /// recognized StatementType on the node.
        /// </summary>
        public TTaStatement Duplicate()
        {
            TTaStatement Result;
            Borland.Vcl.IXMLDocument Document;
            Borland.Vcl.IXMLNode Node;
            Document = new Borland.Vcl.TXMLDocument(null);
            // Options are cleared to the empty set, then whitespace is preserved when parsing, so
            // text values written by Write keep their spacing.
            Document.SetOptions(0);
            Document.SetParseOptions(Borland.Vcl.TParseOptions.poPreserveWhiteSpace);
            // The document must be active before AddChild can add nodes to it.
            Document.SetActive(true);
            Document.AddChild("Copy");
            // The Statement element sits directly under the Copy root, which is exactly the level
            // where ReadStatement starts its search.
            Node = Document.GetDocumentElement().AddChild("Statement", -1);
            Write(Node);
            // ReadStatement creates the copy through the concrete class constructor, not through
            // this object's Read.
            Result = ReadStatement(Document, 1);
            return Result;
        }

        /// <summary>
        /// Always reports success with a null error; the statement itself is never inspected.
        /// </summary>
        public bool IsOk(out TaErrorInterfaceUnit.ITaError Error)
        {
            Error = null;
            return true;
        }

        /// <summary>
        /// Read and Write are empty in the base, so Duplicate carries over only what a subclass's
        /// Write puts into the node.
        /// </summary>
        public virtual void Read(Borland.Vcl.IXMLNode ParentNode,
                                 int VersionNumber)
        {
        }

        public virtual void Write(Borland.Vcl.IXMLNode ParentNode)
        {
        }

        /// <summary>
        /// Returns sivfccoataTrue with an empty message for every argument, null included, because
        /// AAccountsManager is never touched.
        /// </summary>
        public TStatementIsValidForCurrentCOATAnswer
               StatementIsValidForCurrentChartOfAccountsType(
                   AccountsManagerInterfaceUnit.IAccountsManager
                       AAccountsManager,
                   out string ErrMsg)
        {
            TStatementIsValidForCurrentCOATAnswer Result;
            ErrMsg = "";
            Result = 
                TStatementIsValidForCurrentCOATAnswer
                    .sivfccoataTrue;
            return Result;
        }

        /// <summary>
        /// Returns null rather than an empty list, so callers must check the result before using
        /// it.
        /// </summary>
        public virtual Borland.Vcl.TStringList GetListOfQueries()
        {
            return null;
        }

        /// <summary>
        /// Searches for a Statement element and returns the statement built from it, or null when
        /// none is found or its StatementType is not one of the recognized values.
        /// </summary>
        public static TTaStatement ReadStatement(
            Borland.Vcl.IXMLDocument Document, int VersionNumber)
        {
            TReadStatementContext Context;
            Context.VersionNumber = VersionNumber;
            Context.Result = null;
            // The search starts at the children of the root element, so the root element itself is
            // never tested as a Statement.
            FindAndReadStatement(ref Context, Document.GetDocumentElement().GetChildNodes());
            return Context.Result;
        }

        /// <summary>
        /// The reflection-style helpers below forward to Borland.Delphi.TObjectHelper; the static
        /// ones take a TTaStatement.cj value as Self and pass it straight through.
        /// </summary>
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(TClass))]
        public TClass ClassType()
        {
            return Borland.Delphi.TObjectHelper.ClassType(this);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string ClassName(TTaStatement.cj Self)
        {
            return Borland.Delphi.TObjectHelper.ClassName(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool ClassNameIs(TTaStatement.cj Self,
            [System.Runtime.InteropServices.In] string Name)
        {
            return Borland.Delphi.TObjectHelper.ClassNameIs(Self, Name);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        [return: Borland.Delphi.TAliasTypeAttribute(typeof(TClass))]
        public static TClass ClassParent(TTaStatement.cj Self)
        {
            return Borland.Delphi.TObjectHelper.ClassParent(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Type ClassInfo(TTaStatement.cj Self)
        {
            return Borland.Delphi.TObjectHelper.ClassInfo(Self);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static bool InheritsFrom(TTaStatement.cj Self, TClass AClass)
        {
            return Borland.Delphi.TObjectHelper.InheritsFrom(Self, AClass);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static System.Reflection.MemberInfo MethodAddress(
            TTaStatement.cj Self,
            [System.Runtime.InteropServices.In] string AName)
        {
            return Borland.Delphi.TObjectHelper.MethodAddress(Self, AName);
        }

        [Borland.Delphi.TMethodAttribute(4u)]
        public static string MethodName(TTaStatement.cj Self,
                                        System.Reflection.MemberInfo ACode)
        {
            return Borland.Delphi.TObjectHelper.MethodName(Self, ACode);
        }

        /// <summary>
        /// These instance forwarders pass this object itself to TObjectHelper.
        /// </summary>
        public object FieldAddress([System.Runtime.InteropServices.In] string
                                       AName)
        {
            return Borland.Delphi.TObjectHelper.FieldAddress(this, AName);
        }

        public void Dispatch(ref object Message)
        {
            Borland.Delphi.TObjectHelper.Dispatch(this, ref Message);
        }

        /// <summary>
        /// Runs the static constructor of TaStatementUnit.Units.TaStatementUnit before any
        /// TTaStatement member is used, so whatever that class initializes is in place first.
        /// </summary>
        static TTaStatement()
        {
            System.Runtime.CompilerServices.RuntimeHelpers
                .RunClassConstructor(typeof(TaStatementUnit.Units.TaStatementUnit).TypeHandle);
        }

        /// <summary>
        /// Depth-first, pre-order search: each node is tested before its own children, and its
        /// children before its next sibling. A node matches when it is an element,
        /// __n5c13c701d68c16d38d30a747 returns 0 for its local name against Expression, and it also
        /// returns 0 for ExpressionTypeValue at the context's type against the node's Type
        /// attribute.
        /// </summary>
        private static void FindAndReadExpression(
            ref TReadExpressionContext Context,
            TaExpressionUnit.TTaExpression NewExpression,
            Borland.Vcl.IXMLNodeList NodeList)
        {
            int Count = NodeList.GetCount();
            // Example: with sibling nodes A then B, where a child of A matches, A is tested, then
            // A's subtree is searched and the child is read, before B is looked at.
            for (int I = 0; I < Count; I++)
            {
                Borland.Vcl.IXMLNode Node = 
                    NodeList.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(I));
                if (Node.GetNodeType() == Borland.Vcl.TNodeType.ntElement &&
                        Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                            Node.GetLocalName(), "Expression") == 0 &&
                        Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                            TaExpressionUnit.Units.TaExpressionUnit
                                .ExpressionTypeValue[(int)Context.ExpressionType],
                            Borland.Vcl.OleVariantHelper.op_Implicit(
                                Node.GetAttributeNS("Type", ""))) == 0)
                {
                    NewExpression.Read(Node, Context.VersionNumber);
                    // Ends this level's loop after the first match, so siblings after the matching
                    // node at the same level are not examined.
                    break;
                }
                // Reached only for nodes that did not match, including text and other non-element
                // nodes, whose children are then searched in turn.
                FindAndReadExpression(ref Context, NewExpression, Node.GetChildNodes());
            }
        }

        /// <summary>
        /// Scans NodeList for Statement elements and builds a concrete statement from the
        /// StatementType attribute read through TXml.StringAttr. Five values are recognized:
        /// Account, JournalEntry, AutoBasic, AutoVAT and AutoSalary, and each constructor receives
        /// the node and the context's version.
        /// </summary>
        private static void FindAndReadStatement(
            ref TReadStatementContext Context,
            Borland.Vcl.IXMLNodeList NodeList)
        {
            int Count = NodeList.GetCount();
            for (int I = 0; I < Count; I++)
            {
                Borland.Vcl.IXMLNode Node = 
                    NodeList.GetNode(Borland.Vcl.OleVariantHelper.op_Implicit(I));
                // Element nodes are only tested here and their children are never searched; only
                // non-element nodes are descended into through the else branch below.
                if (Node.GetNodeType() == Borland.Vcl.TNodeType.ntElement)
                {
                    string LocalName = Node.GetLocalName();
                    if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                            LocalName, "Statement") == 0)
                    {
                        string StatementType =
                            XmlUnit.TXml.StringAttr(
                                XmlUnit.TXml.k.fy,
                                Node, "StatementType");
                        // Each matching Statement overwrites Context.Result, so when several
                        // siblings qualify the last one wins, and an unrecognized StatementType
                        // that follows a recognized one sets the result back to null.
                        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                                StatementType, "Account") == 0)
                        {
                            Context.Result = new 
                                AccountStatementUnit
                                    .TAccountStatement(Node, Context.VersionNumber);
                        }
                        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                                        StatementType, "JournalEntry") == 0)
                        {
                            Context.Result = new 
                                JournalEntryStatementUnit
                                    .TJournalEntryStatement(Node, 
                                                            Context.VersionNumber);
                        }
                        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                                        StatementType, "AutoBasic") == 0)
                        {
                            Context.Result = new 
                                AutomaticQueryBasicStatementUnit
                                    .TAutomaticBasicStatement(Node, Context.VersionNumber);
                        }
                        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                                        StatementType, "AutoVAT") == 0)
                        {
                            Context.Result = new 
                                AutomaticQueryVATStatementUnit
                                    .TAutomaticVATStatement(Node, Context.VersionNumber);
                        }
                        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(
                                        StatementType, "AutoSalary") == 0)
                        {
                            Context.Result = new 
                                AutomaticQuerySalaryStatementUnit
                                    .TAutomaticSalaryStatement(Node, 
                                                               Context.VersionNumber);
                        }
                        else
                            Context.Result = null;
                    }
                }
                else
                    FindAndReadStatement(ref Context, Node.GetChildNodes());
            }
        }
    }
}
