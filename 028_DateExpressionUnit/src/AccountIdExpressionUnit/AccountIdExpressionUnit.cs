/*
 * Defines account-number conditions for transaction-analysis queries, evaluated against either a
 * single account id or the account on a ledger entry. The base class keeps two account lists, one
 * per chart-of-accounts type, and at evaluation time picks the list for whichever type the app
 * reports as active. An expression with both lists empty matches every account. Lists are saved to
 * and loaded from XML nodes, and are rendered as text in a short or an extensive indented form.
 * Two subclasses can also stage a pair of lists for a pending special query, then copy them into
 * the live lists and reset the marker.
 */
using System;
using System.ComponentModel;

using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.VclRtl;

namespace AccountIdExpressionUnit {
	/// <summary>
	/// Base for the three account-id conditions; owns four account lists, freed together in
	/// Dispose.
	/// </summary>
	[TUnitName("AccountIdExpressionUnit")]
	public class TSuperAccountIdExpression : TaExpressionUnit.TTaExpression, System.IDisposable {

		/// <summary>
		/// Ids that apply when the new chart-of-accounts type is active; read by EvaluateInternal
		/// whenever the old type is not reported active.
		/// </summary>
		internal TAccountIdList FNewCOATAccountIds;
		/// <summary>
		/// Ids that apply while the old chart-of-accounts type is active.
		/// </summary>
		internal TAccountIdList FOldCOATAccountIds;
		/// <summary>
		/// Set only by the subclass constructors; the base exposes it read-only.
		/// </summary>
		internal string FEditExpressionFormHelpTopicId;
		internal string FEditExpressionFormCaption;
		/// <summary>
		/// Holds scaeqNone unless a special query has been staged;
		/// IsSpecialCreateAndEditQueryExpression tests exactly this value.
		/// </summary>
		internal TransactionAnalysisTypes.TSpecialCreateAndEditQuery FSpecialCreateAndEditQueryThatHasNotBeenShown;
		/// <summary>
		/// Staging list, filled by SetExpressionToSpecialCreateAndEditQueryExpression and copied
		/// into FNewCOATAccountIds by TransferValuesAndClearSpecialCreateAndEditQueryExpression.
		/// </summary>
		internal TAccountIdList FSpecialCreateAndEditQueryNewCOATAccountIds;
		internal TAccountIdList FSpecialCreateAndEditQueryOldCOATAccountIds;
		/// <summary>
		/// Starts false and is set true only by SetExpressionToSpecialCreateAndEditQueryExpression;
		/// no method here sets it back to false.
		/// </summary>
		internal bool FSpecialCreateAndEditQueryAccountIdsValidatedAndIsOk;
		/// <summary>
		/// Guards Dispose so the lists are freed at most once.
		/// </summary>
		protected internal bool Disposed_;

		/// <summary>
		/// Shared by every subclass Evaluate, each of which calls this only when ContainsSomething
		/// is true. One list is chosen, never both: if the old type is active, only
		/// FOldCOATAccountIds is consulted, otherwise only FNewCOATAccountIds. An id listed only
		/// for the other chart type therefore gives false.
		/// </summary>
		internal bool EvaluateInternal(TaStatementUnit.ITaNotifyApp AppData, [In]string AAccountId)
		{
			bool Evaluate;
			if (AppData.OldChartOfAccountsTypeActive()) {
				Evaluate = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(AppData, AAccountId, FOldCOATAccountIds);
			}
			else {
				Evaluate = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.IsAccountIdInList(AppData, AAccountId, FNewCOATAccountIds);
			}
			return Evaluate;
		} // EvaluateInternal
		
		/// <summary>
		/// Returns true on every call, so each staging call marks the staged ids as validated.
		/// </summary>
		internal bool ValidateSpecialCreateAndEditQueryAccountIds()
		{
			return true;
		} // ValidateSpecialCreateAndEditQueryAccountIds

		/// <summary>
		/// Creates all four lists empty, so later calls can use them without null checks, and
		/// starts with no special query staged.
		/// </summary>
		public TSuperAccountIdExpression(TaExpressionUnit.TExpressionType AExpressionType) : base(AExpressionType)
		{
			FNewCOATAccountIds = new TAccountIdList();
			FOldCOATAccountIds = new TAccountIdList();
			FSpecialCreateAndEditQueryThatHasNotBeenShown = TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone;
			FSpecialCreateAndEditQueryNewCOATAccountIds = new TAccountIdList();
			FSpecialCreateAndEditQueryOldCOATAccountIds = new TAccountIdList();
			FSpecialCreateAndEditQueryAccountIdsValidatedAndIsOk = false;
		} // Create
		
		/// <summary>
		/// Frees the live and staging lists once; a second call finds Disposed_ true and does
		/// nothing.
		/// </summary>
		public virtual void Dispose()
		{
			if (!Disposed_) {
				FNewCOATAccountIds.Free();
				FOldCOATAccountIds.Free();
				FSpecialCreateAndEditQueryNewCOATAccountIds.Free();
				FSpecialCreateAndEditQueryOldCOATAccountIds.Free();
				Disposed_ = true;
			}
		} // Dispose
		
		/// <summary>
		/// True when at least one of the two live lists has an id. Subclass Evaluate methods treat
		/// false as a match for any account.
		/// </summary>
		public bool ContainsSomething()
		{
			bool ContainsSomething;
			if (FNewCOATAccountIds.IsEmpty() && FOldCOATAccountIds.IsEmpty()) {
				ContainsSomething = false;
			}
			else {
				ContainsSomething = true;
			}
			return ContainsSomething;
		} // ContainsSomething
		
		/// <summary>
		/// Builds a section for the new list, then one for the old list, joined by a line break,
		/// and skips empty lists. With AOnlyCurrentChartOfAccountsType true, only the section for
		/// the active type is produced, without the chart-type label. Otherwise each section is
		/// headed by the singular or plural account text plus the chart-type name in parentheses,
		/// and the active type gets the in-use note. AExtensive wraps sections in IndentString
		/// under a subclass-specific heading.
		/// </summary>
		public string ExpressionAsText(bool ShowInReport, TaStatementUnit.ITaNotifyApp TaNotifyApp, bool AOnlyCurrentChartOfAccountsType = false, bool AExtensive = false)
		{
			string ExpressionAsText = SysUtils.EmptyStr;
			string HeadText;
			string HeadText1 = default;
			string IsInUseNowAsText;
			// An empty new list adds nothing, so the result starts with the old section or stays
			// empty.
			if (!FNewCOATAccountIds.IsEmpty()) {
				if (!AOnlyCurrentChartOfAccountsType || TaNotifyApp.NewChartOfAccountsTypeActive()) {
					// With one account the heading uses the cAccountInSingularAsText key; with
					// more it uses cAccountsInPluralAsText.
					if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FNewCOATAccountIds)) {
						HeadText = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cAccountInSingularAsText");
					}
					else {
						HeadText = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cAccountsInPluralAsText");
					}
					// HeadText1 is the outer heading in extensive mode. The second-ledger-entry
					// subclass gets the extra cForASecondLedgerEntryAsText text after it; the
					// other two subclasses use HeadText unchanged.
					if (AExtensive) {
						if (this is TAccountIdExpression) {
							HeadText1 = HeadText;
						}
						else if (this is TLedgerEntryAccountIdExpression) {
							HeadText1 = HeadText;
						}
						else if (this is TSecondLedgerEntryAccountIdExpression) {
							HeadText1 = HeadText + " " + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cForASecondLedgerEntryAsText");
						}
						else {
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Error in TSuperAccountIdExpression.ExpressionAsText. Code for this expression type is missing.", "B:\\OP\\Finance\\TransactionAnalysis\\AccountIdExpressionUnit.pas", 440);
						}
					}
					// Full listing of both chart types: each section names its chart type, because
					// both may appear together.
					if (!AOnlyCurrentChartOfAccountsType) {
						if (TaNotifyApp.NewChartOfAccountsTypeActive()) {
							// Marks this section as the one for the currently active chart type.
							// The leading comma joins it to the chart-type name inside the
							// parentheses.
							IsInUseNowAsText = ", " + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cIsInUseNowAsText");
						}
						else {
							IsInUseNowAsText = SysUtils.EmptyStr;
						}
						if (AExtensive) {
							// Extensive form: HeadText1 at the first indent, then the chart-type
							// heading and ids indented once more.
							ExpressionAsText = ExpressionAsText + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(HeadText1 + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(HeadText + " " + "(" + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrNameOfNewChartOfAccountsType") + IsInUseNowAsText + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds), false, 2), false, 2);
						}
						else {
							ExpressionAsText = ExpressionAsText + HeadText + " " + "(" + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrNameOfNewChartOfAccountsType") + IsInUseNowAsText + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds);
						}
					}
					else if (AExtensive) {
						// Only the current type is shown, so the chart-type label is left out and
						// a single indent level is used.
						ExpressionAsText = ExpressionAsText + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(HeadText1 + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds), false, 2);
					}
					else {
						ExpressionAsText = ExpressionAsText + HeadText + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FNewCOATAccountIds);
					}
				}
			}
			// Same steps as the new-list section, with the old list, the old chart-type name and
			// OldChartOfAccountsTypeActive.
			if (!FOldCOATAccountIds.IsEmpty()) {
				if (!AOnlyCurrentChartOfAccountsType || TaNotifyApp.OldChartOfAccountsTypeActive()) {
					// A line break goes in only when __n5c13c701d68c16d38d30a747 of the text built
					// so far and the empty string is nonzero. That separates the two sections
					// without leaving a leading break when the new section added nothing.
					if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(ExpressionAsText, SysUtils.EmptyStr) != 0) {
						ExpressionAsText = ExpressionAsText + "\r\n";
					}
					if (SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListContainsOnlyOneAccount(FOldCOATAccountIds)) {
						HeadText = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cAccountInSingularAsText");
					}
					else {
						HeadText = Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cAccountsInPluralAsText");
					}
					if (AExtensive) {
						if (this is TAccountIdExpression) {
							HeadText1 = HeadText;
						}
						else if (this is TLedgerEntryAccountIdExpression) {
							HeadText1 = HeadText;
						}
						else if (this is TSecondLedgerEntryAccountIdExpression) {
							HeadText1 = HeadText + " " + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cForASecondLedgerEntryAsText");
						}
						else {
							Borland.Delphi.Units.System.__na9e2653a6652c9751c5e0669("Error in TSuperAccountIdExpression.ExpressionAsText. Code for this expression type is missing.", "B:\\OP\\Finance\\TransactionAnalysis\\AccountIdExpressionUnit.pas", 484);
						}
					}
					if (!AOnlyCurrentChartOfAccountsType) {
						if (TaNotifyApp.OldChartOfAccountsTypeActive()) {
							IsInUseNowAsText = ", " + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cIsInUseNowAsText");
						}
						else {
							IsInUseNowAsText = SysUtils.EmptyStr;
						}
						if (AExtensive) {
							// If the new section was written, it already carries the HeadText1
							// heading. The old section is then nested without repeating that
							// heading, and the outer IndentString call gets true instead of false.
							if (FNewCOATAccountIds.IsEmpty()) {
								ExpressionAsText = ExpressionAsText + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(HeadText1 + ":" + "\r\n" + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(HeadText + " " + "(" + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrNameOfOldChartOfAccountsType") + IsInUseNowAsText + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds), false, 2), false, 2);
							}
							else {
								ExpressionAsText = ExpressionAsText + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(HeadText + " " + "(" + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrNameOfOldChartOfAccountsType") + IsInUseNowAsText + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds), false, 2), true, 2);
							}
						}
						else {
							ExpressionAsText = ExpressionAsText + HeadText + " " + "(" + Borland.Delphi.Units.System.__n1ed976cf218efd4876055e6d(typeof(TransactionAnalysisStrings.Units.TransactionAnalysisStrings), "TransactionAnalysisStrings:cMessageStrNameOfOldChartOfAccountsType") + IsInUseNowAsText + ")" + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds);
						}
					}
					else if (AExtensive) {
						ExpressionAsText = ExpressionAsText + TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.IndentString(HeadText1 + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds), false, 2);
					}
					else {
						ExpressionAsText = ExpressionAsText + HeadText + ":" + "\r\n" + SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.AccountIdListToText(ShowInReport, TaNotifyApp, FOldCOATAccountIds);
					}
				}
			}
			return ExpressionAsText;
		} // ExpressionAsText

		/// <summary>
		/// Tells which chart types this condition applies to. New only gives coatecbuwNew, old only
		/// gives coatecbuwOld, and both filled gives coatecbuwBoth. Both empty also gives
		/// coatecbuwBoth, because an empty condition matches any account.
		/// </summary>
		public TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith ChartOfAccountsTypesExpressionCanBeUsedWith()
		{
			TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith ChartOfAccountsTypesExpressionCanBeUsedWith;
			if (!FNewCOATAccountIds.IsEmpty()) {
				if (!FOldCOATAccountIds.IsEmpty()) {
					ChartOfAccountsTypesExpressionCanBeUsedWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
				}
				else {
					ChartOfAccountsTypesExpressionCanBeUsedWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwNew;
				}
			}
			else if (!FOldCOATAccountIds.IsEmpty()) {
				ChartOfAccountsTypesExpressionCanBeUsedWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwOld;
			}
			else {
				ChartOfAccountsTypesExpressionCanBeUsedWith = TaExpressionUnit.TChartOfAccountsTypesExpressionCanBeUsedWith.coatecbuwBoth;
			}
			return ChartOfAccountsTypesExpressionCanBeUsedWith;
		} // ChartOfAccountsTypesExpressionCanBeUsedWith
		
		/// <summary>
		/// Reads the base fields first, then the two lists under the NewCOATAccountId and
		/// OldCOATAccountId child names.
		/// </summary>
		public override void Read(IXMLNode AExpressionNode, int VersionNumber)
		{
			string NewCOATAccountIdsAsText;
			string OldCOATAccountIdsAsText;
			base.Read(AExpressionNode, VersionNumber);
			// Version 0 files store each list as one text child. Its encoded line breaks are
			// converted by CRLFInXMLFileToCRLF, and the list is cleared before the text is
			// assigned so no earlier ids remain. Version 1 and later let each list read itself.
			if (VersionNumber < 1) {
				NewCOATAccountIdsAsText = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "NewCOATAccountId", ""));
				OldCOATAccountIdsAsText = TaQueryMiscellaneousRoutinesUnit.Units.TaQueryMiscellaneousRoutinesUnit.CRLFInXMLFileToCRLF(XmlUnit.TXml.ChildTextValue(AExpressionNode, "OldCOATAccountId", ""));
				FNewCOATAccountIds.Clear();
				FNewCOATAccountIds.AccountIds = NewCOATAccountIdsAsText;
				FOldCOATAccountIds.Clear();
				FOldCOATAccountIds.AccountIds = OldCOATAccountIdsAsText;
			}
			else {
				FNewCOATAccountIds.Read(AExpressionNode, VersionNumber, "NewCOATAccountId");
				FOldCOATAccountIds.Read(AExpressionNode, VersionNumber, "OldCOATAccountId");
			}
		} // Read
				
		/// <summary>
		/// Always writes the layout that each list's own Write produces under the same child names
		/// Read uses.
		/// </summary>
		public override void Write(IXMLNode AExpressionNode)
		{
			base.Write(AExpressionNode);
			FNewCOATAccountIds.Write(AExpressionNode, "NewCOATAccountId");
			FOldCOATAccountIds.Write(AExpressionNode, "OldCOATAccountId");
		} // Write

		/// <summary>
		/// Clears only the live lists; staged lists and the special-query marker are left as they
		/// are.
		/// </summary>
		public void EmptyExpression()
		{
			FNewCOATAccountIds.Clear();
			FOldCOATAccountIds.Clear();
		} // EmptyExpression

		/// <summary>
		/// Resets only the marker; the staged lists keep their contents.
		/// </summary>
		public void ClearSpecialCreateAndEditQueryExpression()
		{
			FSpecialCreateAndEditQueryThatHasNotBeenShown = TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone;
		} // ClearSpecialCreateAndEditQueryExpression

		public bool IsSpecialCreateAndEditQueryExpression()
		{
			return FSpecialCreateAndEditQueryThatHasNotBeenShown != TransactionAnalysisTypes.TSpecialCreateAndEditQuery.scaeqNone;
		} // IsSpecialCreateAndEditQueryExpression
		#region Properties
		/// <summary>
		/// Returns the live list object itself, so callers that change it change this expression.
		/// </summary>
		[Browsable(false)]
		public TAccountIdList NewCOATAccountIds
		{
			get {
				return FNewCOATAccountIds;
			}
		} // NewCOATAccountIds
		
		[Browsable(false)]
		public TAccountIdList OldCOATAccountIds
		{
			get {
				return FOldCOATAccountIds;
			}
		} // OldCOATAccountIds
		
		[Browsable(false)]
		public string EditExpressionFormHelpTopicId
		{
			get {
				return FEditExpressionFormHelpTopicId;
			}
		} // EditExpressionFormHelpTopicId
		
		[Browsable(false)]
		public string EditExpressionFormCaption
		{
			get {
				return FEditExpressionFormCaption;
			}
			set {
				FEditExpressionFormCaption = value;
			}
		} // EditExpressionFormCaption
		
		[Browsable(false)]
		public TransactionAnalysisTypes.TSpecialCreateAndEditQuery SpecialCreateAndEditQueryThatHasNotBeenShown
		{
			get {
				return FSpecialCreateAndEditQueryThatHasNotBeenShown;
			}
		} // SpecialCreateAndEditQueryThatHasNotBeenShown
		
		[Browsable(false)]
		public TAccountIdList SpecialCreateAndEditQueryNewCOATAccountIds
		{
			get {
				return FSpecialCreateAndEditQueryNewCOATAccountIds;
			}
		} // SpecialCreateAndEditQueryNewCOATAccountIds
		
		[Browsable(false)]
		public TAccountIdList SpecialCreateAndEditQueryOldCOATAccountIds
		{
			get {
				return FSpecialCreateAndEditQueryOldCOATAccountIds;
			}
		} // SpecialCreateAndEditQueryOldCOATAccountIds
		#endregion
		/// <summary>
		/// Runs the class constructor of the Units.AccountIdExpressionUnit class before this type
		/// is first used. Each subclass repeats this step.
		/// </summary>
		static TSuperAccountIdExpression()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
		} // Initialization
	} // TSuperAccountIdExpression


	/// <summary>
	/// Condition on a bare account id, and the only subclass here whose Evaluate takes a string.
	/// </summary>
	[TUnitName("AccountIdExpressionUnit")]
	public class TAccountIdExpression : AccountIdExpressionUnit.TSuperAccountIdExpression {

		public TAccountIdExpression() : base(TaExpressionUnit.TExpressionType.etAccountId)
		{
			FEditExpressionFormHelpTopicId = "Query_EditAccountIdExpression";
			// Caption shown on the edit form; it can be replaced through the
			// EditExpressionFormCaption setter.
			FEditExpressionFormCaption = "Kontonummervillkor";
		} // Create
		#region Public functions
		/// <summary>
		/// An empty condition accepts any id. Otherwise the list for the active chart type decides.
		/// </summary>
		public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, [In]string AAccountId)
		{
			bool Evaluate;
			if (!ContainsSomething()) {
				Evaluate = true;
			}
			else {
				Evaluate = base.EvaluateInternal(AppData, AAccountId);
			}
			return Evaluate;
		} // Evaluate
		#endregion
		
		#region Public functions
		/// <summary>
		/// Looks at the staged lists, not the live ones, so it can differ from ContainsSomething
		/// until values are transferred.
		/// </summary>
		public bool SpecialCreateAndEditQueryContainsSomething()
		{
			bool SpecialCreateAndEditQueryContainsSomething;
			if (FSpecialCreateAndEditQueryNewCOATAccountIds.IsEmpty() && FSpecialCreateAndEditQueryOldCOATAccountIds.IsEmpty()) {
				SpecialCreateAndEditQueryContainsSomething = false;
			}
			else {
				SpecialCreateAndEditQueryContainsSomething = true;
			}
			return SpecialCreateAndEditQueryContainsSomething;
		} // SpecialCreateAndEditQueryContainsSomething
		
		/// <summary>
		/// Staging must come before TransferValuesAndClearSpecialCreateAndEditQueryExpression. Each
		/// incoming list is copied with Assign and its AccountIds text is then rewritten by
		/// MakeAccountIdListProper. The marker is set to ASpecialCreateAndEditQuery, so
		/// IsSpecialCreateAndEditQueryExpression returns true unless scaeqNone was passed.
		/// </summary>
		public void SetExpressionToSpecialCreateAndEditQueryExpression(TransactionAnalysisTypes.TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery, [In]TAccountIdList ANewRMCOATAccountIds, [In]TAccountIdList AOldRMCOATAccountIds)
		{
			FSpecialCreateAndEditQueryThatHasNotBeenShown = ASpecialCreateAndEditQuery;
			FSpecialCreateAndEditQueryNewCOATAccountIds.Assign(ANewRMCOATAccountIds);
			FSpecialCreateAndEditQueryNewCOATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FSpecialCreateAndEditQueryNewCOATAccountIds.AccountIds);
			FSpecialCreateAndEditQueryOldCOATAccountIds.Assign(AOldRMCOATAccountIds);
			FSpecialCreateAndEditQueryOldCOATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FSpecialCreateAndEditQueryOldCOATAccountIds.AccountIds);
			// ValidateSpecialCreateAndEditQueryAccountIds returns true, so this always sets the
			// flag.
			if (ValidateSpecialCreateAndEditQueryAccountIds()) {
				FSpecialCreateAndEditQueryAccountIdsValidatedAndIsOk = true;
			}
		} // SetExpressionToSpecialCreateAndEditQueryExpression
		
		public bool SpecialCreateAndEditQueryAccountIdsValidatedAndIsOk()
		{
			return FSpecialCreateAndEditQueryAccountIdsValidatedAndIsOk;
		} // SpecialCreateAndEditQueryAccountIdsValidatedAndIsOk
		
		/// <summary>
		/// Replaces the live lists with the staged ones and resets the marker to scaeqNone. The
		/// staged lists are not emptied, so SpecialCreateAndEditQueryContainsSomething can still
		/// return true afterwards.
		/// </summary>
		public void TransferValuesAndClearSpecialCreateAndEditQueryExpression()
		{
			FNewCOATAccountIds.Assign(FSpecialCreateAndEditQueryNewCOATAccountIds);
			FOldCOATAccountIds.Assign(FSpecialCreateAndEditQueryOldCOATAccountIds);
			base.ClearSpecialCreateAndEditQueryExpression();
		} // TransferValuesAndClearSpecialCreateAndEditQueryExpression
		#endregion

		static TAccountIdExpression()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
		} // Initialization
	} // TAccountIdExpression


	/// <summary>
	/// Condition applied to the account of a ledger entry; its staging methods match those of
	/// TAccountIdExpression.
	/// </summary>
	[TUnitName("AccountIdExpressionUnit")]
	public class TLedgerEntryAccountIdExpression : AccountIdExpressionUnit.TSuperAccountIdExpression {
		public TLedgerEntryAccountIdExpression() : base(TaExpressionUnit.TExpressionType.etLedgerEntryAccountId)
		{
			FEditExpressionFormHelpTopicId = "Query_EditLedgerEntryAccountIdExpression";
			FEditExpressionFormCaption = "Kontonummervillkor";
		} // Create
		#region Public functions
		/// <summary>
		/// Takes the id from ALedgerEntry.Account.AccountId, but only when the condition has ids.
		/// An empty condition returns true without reading the entry.
		/// </summary>
		public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry)
		{
			bool Evaluate;
			if (!ContainsSomething()) {
				Evaluate = true;
			}
			else {
				Evaluate = base.EvaluateInternal(AppData, ALedgerEntry.Account.AccountId);
			}
			return Evaluate;
		} // Evaluate
		#endregion
		
		#region Public functions
		public bool SpecialCreateAndEditQueryContainsSomething()
		{
			bool SpecialCreateAndEditQueryContainsSomething;
			if (FSpecialCreateAndEditQueryNewCOATAccountIds.IsEmpty() && FSpecialCreateAndEditQueryOldCOATAccountIds.IsEmpty()) {
				SpecialCreateAndEditQueryContainsSomething = false;
			}
			else {
				SpecialCreateAndEditQueryContainsSomething = true;
			}
			return SpecialCreateAndEditQueryContainsSomething;
		} // SpecialCreateAndEditQueryContainsSomething
		
		/// <summary>
		/// Same staging steps as in TAccountIdExpression: copy, normalize with
		/// MakeAccountIdListProper, set the marker and the validated flag.
		/// </summary>
		public void SetExpressionToSpecialCreateAndEditQueryExpression(TransactionAnalysisTypes.TSpecialCreateAndEditQuery ASpecialCreateAndEditQuery, [In]TAccountIdList ANewRMCOATAccountIds, [In]TAccountIdList AOldRMCOATAccountIds)
		{
			FSpecialCreateAndEditQueryThatHasNotBeenShown = ASpecialCreateAndEditQuery;
			FSpecialCreateAndEditQueryNewCOATAccountIds.Assign(ANewRMCOATAccountIds);
			FSpecialCreateAndEditQueryNewCOATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FSpecialCreateAndEditQueryNewCOATAccountIds.AccountIds);
			FSpecialCreateAndEditQueryOldCOATAccountIds.Assign(AOldRMCOATAccountIds);
			FSpecialCreateAndEditQueryOldCOATAccountIds.AccountIds = SuperAccountIdExpressionUnit.Units.SuperAccountIdExpressionUnit.MakeAccountIdListProper(FSpecialCreateAndEditQueryOldCOATAccountIds.AccountIds);
			if (ValidateSpecialCreateAndEditQueryAccountIds()) {
				FSpecialCreateAndEditQueryAccountIdsValidatedAndIsOk = true;
			}
		} // SetExpressionToSpecialCreateAndEditQueryExpression
		
		public bool SpecialCreateAndEditQueryAccountIdsValidatedAndIsOk()
		{
			return FSpecialCreateAndEditQueryAccountIdsValidatedAndIsOk;
		} // SpecialCreateAndEditQueryAccountIdsValidatedAndIsOk
		
		/// <summary>
		/// Copies the staged lists into the live ones and resets the marker; the staged lists keep
		/// their ids.
		/// </summary>
		public void TransferValuesAndClearSpecialCreateAndEditQueryExpression()
		{
			FNewCOATAccountIds.Assign(FSpecialCreateAndEditQueryNewCOATAccountIds);
			FOldCOATAccountIds.Assign(FSpecialCreateAndEditQueryOldCOATAccountIds);
			base.ClearSpecialCreateAndEditQueryExpression();
		} // TransferValuesAndClearSpecialCreateAndEditQueryExpression
		#endregion

		static TLedgerEntryAccountIdExpression()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
		} // Initialization
	} // TLedgerEntryAccountIdExpression


	/// <summary>
	/// Condition on the account of a second ledger entry. ExpressionAsText adds the
	/// cForASecondLedgerEntryAsText text to its extensive heading.
	/// </summary>
	[TUnitName("AccountIdExpressionUnit")]
	public class TSecondLedgerEntryAccountIdExpression : AccountIdExpressionUnit.TSuperAccountIdExpression {

		public TSecondLedgerEntryAccountIdExpression() : base(TaExpressionUnit.TExpressionType.etSecondLedgerEntryAccountId)
		{
			FEditExpressionFormHelpTopicId = "Query_EditSecondLedgerEntryAccountIdExpression";
			FEditExpressionFormCaption = "Kontonummervillkor för en andra transaktion";
		} // Create

		/// <summary>
		/// Same rule as the other Evaluate methods: no ids means a match; otherwise the entry's
		/// account id is checked against the active chart type's list.
		/// </summary>
		public bool Evaluate(TaStatementUnit.ITaNotifyApp AppData, JournalEntryTestUnit.TTaLedgerEntry ALedgerEntry)
		{
			bool Evaluate;
			if (!ContainsSomething()) {
				Evaluate = true;
			}
			else {
				Evaluate = EvaluateInternal(AppData, ALedgerEntry.Account.AccountId);
			}
			return Evaluate;
		} // Evaluate

		static TSecondLedgerEntryAccountIdExpression()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountIdExpressionUnit.Units.AccountIdExpressionUnit).TypeHandle);
		} // Initialization
	} // TSecondLedgerEntryAccountIdExpression
} // AccountIdExpressionUnit
