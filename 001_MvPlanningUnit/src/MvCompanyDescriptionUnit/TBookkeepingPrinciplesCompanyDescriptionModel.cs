/*
 * Defines a company-description page model that holds ten free-text audit topics and a separate
 * last-year text. Each topic is paired with three boolean flags for adding it to a PM, a letter to
 * the board or a modified report. PageFactory registers these models by address, and GetHasData,
 * GetAllBookKText, GenerateReport and AddOwnReportData later look them up by the same addresses,
 * so the constants are the shared keys between creating and reading them. GetHasData reports
 * whether any topic has non-blank text, and GetAllBookKText joins the non-blank topics into one
 * captioned block. The two report methods borrow label captions from a temporary
 * company-description frame as headings and free it afterwards.
 */
using Borland.Vcl.Units;
using System;
using System.Runtime.InteropServices;

namespace MvCompanyDescriptionUnit
{
	[Borland.Delphi.TUnitNameAttribute("MvCompanyDescriptionUnit")]
	public partial class TBookkeepingPrinciplesCompanyDescriptionModel : TMvCompanyDescriptionModel
	{

		// Redovisnings- och värderingsprinciper
		public const string cAccountingAndValuationPrinciples = "accounting-and-valuation-principles";

		/// <summary>
		/// Each topic address has three companion flag addresses, formed as add-to-pm-,
		/// add-to-letter- and add-to-modified- followed by the topic address. PageFactory,
		/// GenerateReport and AddOwnReportData all rely on this grouping of one text and three
		/// flags per topic.
		/// </summary>
		public const string cAccountingAndValuationPrinciples_AddToPm = "add-to-pm-accounting-and-valuation-principles";

		public const string cAccountingAndValuationPrinciples_AddToLetter = "add-to-letter-accounting-and-valuation-principles";

		public const string cAccountingAndValuationPrinciples_AddToModified = "add-to-modified-accounting-and-valuation-principles";

		// Särskilda lagkrav
		public const string cSpecialLegalRequirements = "special-legal-requirements";

		public const string cSpecialLegalRequirements_AddToPm = "add-to-pm-special-legal-requirements";

		public const string cSpecialLegalRequirements_AddToLetter = "add-to-letter-special-legal-requirements";

		public const string cSpecialLegalRequirements_AddToModified = "add-to-modified-special-legal-requirements";

		// Bokslutsrelaterade problem
		public const string cAccountingIssues = "accounting-issues";

		public const string cAccountingIssues_AddToPm = "add-to-pm-accounting-issues";

		public const string cAccountingIssues_AddToLetter = "add-to-letter-accounting-issues";

		public const string cAccountingIssues_AddToModified = "add-to-modified-accounting-issues";

		// Närstående parter
		public const string cRelatedParties = "related-parties";

		public const string cRelatedParties_AddToPm = "add-to-pm-related-parties";

		public const string cRelatedParties_AddToLetter = "add-to-letter-related-parties";

		public const string cRelatedParties_AddToModified = "add-to-modified-related-parties";

		// Uppskattningar i redovisningen
		public const string cAccountingEstimates = "accounting-estimates";

		public const string cAccountingEstimates_AddToPm = "add-to-pm-accounting-estimates";

		public const string cAccountingEstimates_AddToLetter = "add-to-letter-accounting-estimates";

		public const string cAccountingEstimates_AddToModified = "add-to-modified-accounting-estimates";

		// ovanliga transaktioner
		public const string cUnusualTransactions = "unusual-transactions";

		public const string cUnusualTransactions_AddToPm = "add-to-pm-unusual-transactions";

		public const string cUnusualTransactions_AddToLetter = "add-to-letter-unusual-transactions";

		public const string cUnusualTransactions_AddToModified = "add-to-modified-unusual-transactions";

		// Skatteproblem
		public const string cTaxIssues = "tax-issues";

		public const string cTaxIssues_AddToPm = "add-to-pm-tax-issues";

		public const string cTaxIssues_AddToLetter = "add-to-letter-tax-issues";

		public const string cTaxIssues_AddToModified = "add-to-modified-tax-issues";

		// avgiftsproblem
		public const string cChargeIssues = "charge-issues";

		public const string cChargeIssues_AddToPm = "add-to-pm-charge-issues";

		public const string cChargeIssues_AddToLetter = "add-to-letter-charge-issues";

		public const string cChargeIssues_AddToModified = "add-to-modified-charge-issues";

		// Revisionsrelaterad utmaningar
		public const string cAuditRelatedChallenges = "audit-related-challenges";

		public const string cAuditRelatedChallenges_AddToPm = "add-to-pm-audit-related-challenges";

		public const string cAuditRelatedChallenges_AddToLetter = "add-to-letter-audit-related-challenges";

		public const string cAuditRelatedChallenges_AddToModified = "add-to-modified-audit-related-challenges";

		// Slutsats
		public const string cConclusionText = "conclusion";

		public const string cConclusionText_AddToPm = "add-to-pm-conclusion";

		public const string cConclusionText_AddToLetter = "add-to-letter-conclusion";

		public const string cConclusionText_AddToModified = "add-to-modified-conclusion";

		// Föregående års revisionsberättelse
		public const string cConclusionTextLastYear = "conclusiontext-last-year";

		/// <summary>
		/// Text collected from the topics of the page.
		/// </summary>
		private struct TBookKText
		{
			/// <summary>
			/// Company-description model that the topic addresses are resolved against.
			/// AddIfNotEmpty reads every topic from it, so it must be set before the first call.
			/// </summary>
			public MvModelUnit.TMd Basemodel;
			/// <summary>
			/// Text joined so far. It stays null, the struct default, until the first non-blank
			/// topic is appended, which is how AddIfNotEmpty decides whether a separator is needed.
			/// </summary>
			public string Value;
		}

		/// <summary>
		/// Adds the models of the page.
		/// </summary>
		/// <param name="ItemMd">The item md.</param>
		/// <param name="FormCaption">The form caption.</param>
		public override void PageFactory(MvNavigationTreeUnit.TMvFormItemMd ItemMd, [In] string FormCaption)
		{
			// The base models are registered first and this page's own afterwards, so the page
			// ends up with the inherited models plus, for each topic, one string model with an
			// empty initial value and three boolean flag models.
			base.PageFactory(ItemMd, FormCaption);

			// Each topic is added as a block of four: the text under its topic address, then its
			// PM, letter and modified flags under the matching add-to addresses.
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToModified, false, true), true);

			// Särskilda lagkrav
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToModified, false, true), true);

			// Bokslutsrelaterade problem
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToModified, false, true), true);

			// Närstående parter
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToModified, false, true), true);

			// Uppskattningar i redovisningen
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToModified, false, true), true);

			// ovanliga transaktioner
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToModified, false, true), true);

			// Skatteproblem
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToModified, false, true), true);

			// avgiftsproblem
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToModified, false, true), true);

			// Revisionsrelaterad utmaningar
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToModified, false, true), true);

			// Slutsats
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText, ""), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToPm, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToLetter, false, true), true);
			AddModel(new MvModelUnit.TBoolMd(TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToModified, false, true), true);

			// Föregående års revisionsberättelse
			AddModel(new MvModelUnit.TStrMd(TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionTextLastYear, ""), true);
		}
		/// <summary>
		/// Gets the has data. If data added in form True.
		/// </summary>
		/// <param name="AppStorageUnit">The app storage unit.</param>
		/// <returns></returns>
		public override bool GetHasData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			// Starts false and is only ever OR-ed with later checks, so one non-blank topic is
			// enough to make it true.
			bool Result = false;
			// Reused for each lookup; it holds whatever GetModelWithAddress returned for the
			// current topic, which may be null.
			MvModelUnit.TMd loopModel;

			// Redovisnings- och värderingsprinciper
			loopModel = base.GetModelWithAddress("accounting-and-valuation-principles");
			// A topic counts only if its model exists and its trimmed text differs from the empty
			// string. For example, a value of three spaces trims to an empty string,
			// String.Compare returns 0, and the topic adds nothing. Because of ||, once Result is
			// true the cast and compare on later lines are skipped, though each lookup statement
			// still runs.
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Särskilda lagkrav
			loopModel = base.GetModelWithAddress("special-legal-requirements");
			// The literal addresses here equal the values of the topic constants, so if a
			// constant's value changes, the matching literal here must change with it.
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Bokslutsrelaterade problem
			loopModel = base.GetModelWithAddress("accounting-issues");
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Närstående parter
			loopModel = base.GetModelWithAddress("related-parties");
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Uppskattningar i redovisningen
			loopModel = base.GetModelWithAddress("accounting-estimates");
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Ovanliga transaktioner
			loopModel = base.GetModelWithAddress("unusual-transactions");
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Skatteproblem
			loopModel = base.GetModelWithAddress("tax-issues");
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// avgiftsproblem
			loopModel = base.GetModelWithAddress("charge-issues");
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Revisionsrelaterad utmaningar
			loopModel = base.GetModelWithAddress("audit-related-challenges");
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			// Slutsats
			loopModel = base.GetModelWithAddress("conclusion");
			// Only the ten topic texts are examined; the flag models and the last-year text never
			// affect the result.
			Result = Result || loopModel != null && System.String.Compare(SysUtils.Trim(((MvModelUnit.TStrMd)loopModel).Value), "", false) != 0;
			return Result;
		}
		/// <summary>
		/// Gets all bokföringsprinciper och andra problemställningar as one text.
		/// </summary>
		/// <param name="Self">The self.</param>
		/// <param name="AppStorageUnit">The app storage unit.</param>
		/// <returns></returns>
		[Borland.Delphi.TMethodAttribute(4u)]
		public static ReTypes.TCaptionValueBox GetAllBookKText(TBookkeepingPrinciplesCompanyDescriptionModel.ku Self, BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit)
		{
			// Data is a struct passed by ref to AddIfNotEmpty, so that every call appends to the
			// same accumulated Value rather than to a copy.
			TBookKText Data = default(TBookKText);
			// Stays null when the base model cannot be found, so callers get null rather than an
			// empty box in that case.
			ReTypes.TCaptionValueBox Result = null;

			// The lookup address is the first year's company-description node followed by the form
			// id from HardCodedFormId, with the whole path lower-cased before the lookup.
			Data.Basemodel = MvUtilsUnit.TMvUtil.GetModel(AppStorageUnit, SysUtils.AnsiLowerCase("/root/years[1]/company-description/" + TBookkeepingPrinciplesCompanyDescriptionModel.ku.brw.HardCodedFormId()));
			// Without the base model nothing is read, and the method returns null.
			if (Data.Basemodel != null)
			{
				// Topics are appended in this fixed order, which becomes their order in the joined
				// text. For example, with text only in accounting principles ("A") and tax issues
				// ("B"), Value becomes "A", CR LF, CR LF, "B".
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues);
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges);
				// The last-year text is not part of the joined block.
				AddIfNotEmpty(ref Data, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText);

				// If every topic is blank, Data.Value is still null here, so the box gets a null
				// StrValue together with the fixed caption.
				Result = new ReTypes.TCaptionValueBox();
				Result.StrValue = Data.Value;
				// The caption is fixed text and does not depend on which topics contributed.
				Result.Caption = "Bokföringsprinciper och andra problemställningar";
			}
			return Result;
		}
		/// <summary>
		/// Appends the trimmed text at the address, separated from earlier text by a blank line.
		/// </summary>
		/// <param name="Data">The collected text.</param>
		/// <param name="Addr">The address of the text model.</param>
		private static void AddIfNotEmpty(ref TBookKText Data, string Addr)
		{
			// The address must resolve to a string model under Basemodel, since the result is cast
			// to TStrMd and its Value is read at once. Surrounding whitespace is trimmed before
			// the emptiness test.
			string Text = SysUtils.Trim(((MvModelUnit.TStrMd)Data.Basemodel.GetModelWithAddress(Addr)).Value);
			// Blank topics are skipped entirely, so they add neither text nor a separator.
			if (!string.IsNullOrEmpty(Text))
			{
				// Two CR LF pairs give one blank line between topics. They are written only
				// between entries, never before the first entry or after the last.
				if (!string.IsNullOrEmpty(Data.Value))
					Data.Value = Data.Value + "\r\n\r\n";
				// Appending after the optional separator keeps the order of calls as the order of
				// topics in the result.
				Data.Value = Data.Value + Text;
			}
		}
		/// <summary>
		/// Generates the report.
		/// </summary>
		/// <param name="Settings">The settings.</param>
		/// <returns></returns>
		public override AuditReportGeneratorUnit.TReportGeneratorData GenerateReport(AuditReportGeneratorUnit.TReportGeneratorSettings Settings)
		{
			// A fresh result is built on each call and is filled by AddComment once per topic.
			AuditReportGeneratorUnit.TReportGeneratorData Result = new AuditReportGeneratorUnit.TReportGeneratorData();
			// Initialised to null so that it is definitely assigned when the finally block passes
			// it to Free.
			MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame loopFrame = null;
			string AddText;

			try
			{
				// The frame is created with a null owner only so its label captions can be read as
				// headings. It is freed in the finally block, including when a comment call
				// throws.
				loopFrame = new MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame(null);

				// The description memo and its flags use literal addresses that are not among this
				// class's constants. They are reported before the ten topics, with Label2's
				// caption as the heading.
				AddText = loopFrame.Label2.Caption;
				// The three AddComment calls short-circuit: the letter call runs only when the PM
				// call returns false, and the modified call only when both earlier calls return
				// false. The last argument says whether the matching bit is set in
				// Settings.Statuses. For example, with only rgsLetterToBoard set, the PM call gets
				// false and the letter call gets true.
				if (!Result.AddComment(AddText, this, "descriptiontext-memo", "add-to-pm-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, "descriptiontext-memo", "add-to-letter-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, "descriptiontext-memo", "add-to-modified-description", (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				// Each topic's heading comes from a different frame label, paired here by
				// position. Changing a label's caption on the frame changes the heading passed for
				// that topic.
				AddText = loopFrame.Label23.Caption;
				// Each topic repeats the same three-call pattern with its own label caption and
				// its own four addresses from the constants above. The calls are made in this
				// topic order.
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label31.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label18.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label22.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label14.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label27.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label19.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label17.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label25.Caption;
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
				AddText = loopFrame.Label26.Caption;
				// The conclusion is the last topic handled; the last-year text has no report entry
				// here.
				if (!Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToPm, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToPM) != 0) && !Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToLetter, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsLetterToBoard) != 0))
					Result.AddComment(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToModified, (Settings.Statuses & AuditReportGeneratorUnit.TReportGeneratorStatuses.rgsToModified) != 0);
			}
			finally
			{
				// Runs even when an AddComment call above throws, so the temporary frame is
				// released before the method exits.
				Borland.Delphi.TObjectHelper.Free(loopFrame);
			}
			// Risks are appended after the topics, and only when SumOfRisksReport is set.
			// GetAllRisksToReport receives this model and the same Result to add to.
			if (Settings.SumOfRisksReport)
				RiskFrameUnit.TRisk_Frame.GetAllRisksToReport(this, Result);
			return Result;
		}
		/// <summary>
		/// Adds to own report data.
		/// </summary>
		/// <param name="AppStorageUnit">The app storage unit.</param>
		/// <param name="TreeMd">The tree md.</param>
		/// <param name="ReportOptions">The report options.</param>
		/// <param name="ReportPage">The report page.</param>
		public override void AddOwnReportData(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, MvNavigationTreeUnit.TItemMd TreeMd, ReTypes.TOwnReportOptions ReportOptions, PrintOwnReportUnit.TOwnReportPage ReportPage)
		{
			// Initialised to null so that it is definitely assigned when the finally block passes
			// it to Free.
			MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame loopFrame = null;
			string AddText;

			try
			{
				// As in GenerateReport, a temporary frame with no owner supplies the captions used
				// as note headings.
				loopFrame = new MvCompanyDescriptionViewUnit.TMvCompanyDescriptionFrame(null);
				if (loopFrame != null)
				{
					// The description memo comes first, with literal addresses, as in
					// GenerateReport.
					AddText = loopFrame.Label2.Caption;
					// Unlike GenerateReport, each topic is handed to AddNoteCb3 with all three
					// flag addresses at once, in PM, letter, modified order. The ncNotes option
					// and the caller's ReportOptions.Options go with it, and choosing among the
					// flags is left to AddNoteCb3.
					ReportPage.AddNoteCb3(AddText, this, "descriptiontext-memo", new string[]{
						"add-to-pm-description",
						"add-to-letter-description",
						"add-to-modified-description"}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label23.Caption;
					// Topic order and label captions match GenerateReport, so both methods walk
					// the topics in the same order with the same headings.
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingAndValuationPrinciples_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label31.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cSpecialLegalRequirements_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label18.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingIssues_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label22.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cRelatedParties_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label14.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAccountingEstimates_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label27.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cUnusualTransactions_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label19.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cTaxIssues_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label17.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cChargeIssues_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label25.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cAuditRelatedChallenges_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);

					AddText = loopFrame.Label26.Caption;
					ReportPage.AddNoteCb3(AddText, this, TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText, new string[]{
						TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToPm,
						TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToLetter,
						TBookkeepingPrinciplesCompanyDescriptionModel.cConclusionText_AddToModified}, ReTypes.TReportIncludeNCOption.ncNotes, ReportOptions.Options);
				}
			}
			finally
			{
				// The frame is freed before the risk data is added.
				Borland.Delphi.TObjectHelper.Free(loopFrame);
			}
			// Risk data is added on every call here, whereas GenerateReport adds risks only when
			// SumOfRisksReport is set.
			RiskFrameUnit.TRisk_Frame.AddOwnReportData(this, ReportOptions, ReportPage);
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TBookkeepingPrinciplesCompanyDescriptionModel"/> class.
		/// </summary>
		/// <param name="ItemMd">The item md.</param>
		public TBookkeepingPrinciplesCompanyDescriptionModel(MvNavigationTreeUnit.TMvFormItemMd ItemMd) : 
				base(ItemMd)
		{
		}
		/// <summary>
		/// Initializes a new instance of the <see cref="TBookkeepingPrinciplesCompanyDescriptionModel"/> class.
		/// </summary>
		/// <param name="ModelElement">The model element.</param>
		/// <param name="FileVersion">The file version.</param>
		/// <param name="ApplicationsFileVersion">The applications file version.</param>
		[Borland.Delphi.TIdentifierAttribute("CreateXml")]
		public TBookkeepingPrinciplesCompanyDescriptionModel(Borland.Vcl.IXMLNode ModelElement, string FileVersion, [In, DefaultParameterValue(MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa.cDefaultFileVersion)] MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa ApplicationsFileVersion) : 
				base(ModelElement, FileVersion, ApplicationsFileVersion)
		{
		}
		/// <summary>
		/// Forces the class constructor of the unit-level MvCompanyDescriptionUnit type to run, so
		/// that type's static initialisation is complete before this class is first used.
		/// </summary>
		static TBookkeepingPrinciplesCompanyDescriptionModel()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(MvCompanyDescriptionUnit.Units.MvCompanyDescriptionUnit).TypeHandle);
		}
	}
}
