/*
 * Turns a named result-display scenario into a full set of display settings and then shows the
 * reader-result form modally. ShowResultWithPredeterminedParameters fills every setting the caller
 * left as "value not given" with scenario defaults, in two stages: first the main view settings
 * and the matching extended-view wish, then the extended-view settings that wish implies. It then
 * forwards everything to ShowResult. ShowResult fills any setting still unresolved, strips flags
 * that must not affect the extended view, and turns the extended view off when it would look the
 * same as the main view. It creates, shows and frees a TSieReaderResultForm, and returns true only
 * when the form closes with the OK result.
 */
namespace SieReaderResultUnit
{
using System.Runtime.InteropServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using SieModelUnit;
using SieReaderMessagesUnit;
using SieReaderResultFormUnit;

	// TSieReaderResult
	[TUnitName("SieReaderResultUnit")]
	public class TSieReaderResult 
	{
		/// <summary>
		/// Each optional parameter defaults to a ValueNotGiven marker, so the method can tell
		/// "caller chose nothing" from a real choice. Explicit caller values always win over the
		/// scenario defaults. The extended wish is resolved before the second switch runs, because
		/// that switch reads the resolved wish. An empty help topic id counts as not given.
		/// </summary>
		public bool ShowResultWithPredeterminedParameters(
		[In] TKnownShowResultParameterWish AKnownParameterWish, 
		TSieModel ASieModel, 
		TSieReaderMessages ASieReaderMessages, 
		[In, DefaultParameterValue(TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)] TKnownShowResultExtendedParameterWish AKnownExtendedParameterWish, 
		[In, DefaultParameterValue(TSieReaderShowResultOptions.srsroValueNotGiven)] TSieReaderShowResultOptions ASieReaderShowResultOptions, 
		[In, DefaultParameterValue(TSieMessageSelectionChoice.smscValueNotGiven)] TSieMessageSelectionChoice AMessageSelectionChoice, 
		[In, DefaultParameterValue("")] string AHelpTopicId, 
		[In, DefaultParameterValue(TSpecialBoolean.sbValueNotGiven)] TSpecialBoolean AEnableExtendedView, 
		[In, DefaultParameterValue(TSieReaderShowResultOptions.srsroValueNotGiven)] TSieReaderShowResultOptions ASieReaderShowResultOptionsExtendedView, 
		[In, DefaultParameterValue(TSieMessageSelectionChoice.smscValueNotGiven)] TSieMessageSelectionChoice AMessageSelectionChoiceExtendedView, 
		[DefaultParameterValue(null)] TIcon AIcon)
		{
			bool Result;
			TSieReaderShowResultOptions vSieReaderShowResultOptions;
			TSieMessageSelectionChoice vMessageSelectionChoice;
			
			string vHelpTopicId;
			TSpecialBoolean vEnableExtendedView;
			TSieReaderShowResultOptions vSieReaderShowResultOptionsExtendedView;
			TSieMessageSelectionChoice vMessageSelectionChoiceExtendedView;
			TKnownShowResultExtendedParameterWish vKnownExtendedParameterWish;
			// The parameters are copied into locals so that defaults can be filled in without
			// changing the inputs; ShowResult receives only the locals.
			vSieReaderShowResultOptions = ASieReaderShowResultOptions;
			vMessageSelectionChoice = AMessageSelectionChoice;
			vHelpTopicId = AHelpTopicId;
			vEnableExtendedView = AEnableExtendedView;
			vSieReaderShowResultOptionsExtendedView = ASieReaderShowResultOptionsExtendedView;
			vMessageSelectionChoiceExtendedView = AMessageSelectionChoiceExtendedView;
			vKnownExtendedParameterWish = AKnownExtendedParameterWish;
			// There is no default branch. A wish that matches no case leaves every setting as the
			// caller gave it, and ShowResult then fills whatever is still ValueNotGiven with its
			// own fallbacks.
			switch (AKnownParameterWish)
			{
				// The audit scenario shows only the help button, uses normal message selection,
				// keeps the extended view off unless asked, and pairs itself with the audit
				// extended-view wish.
				case TKnownShowResultParameterWish.ksrpwRenbenorAudit:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						// This tests the parameter, not the local copy. The two are the same here
						// because the local was copied from the parameter and nothing has changed
						// it yet.
						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorAuditExtendedView;
						}

					}
					break;
				// The "not immediately after file reading" variants match their base scenario,
				// except that they also OR in srsroNotImmediatelyAfterFileReading. They also
				// select the matching "not immediately" extended wish.
				case TKnownShowResultParameterWish.ksrpwRenbenorAuditNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorAuditExtendedViewNotImmediatelyAfterFileReading;
						}

					}
					break;
				// The BAS analysis scenario is the only family that adds srsroDoNotShowValidation
				// to the main view options.
				case TKnownShowResultParameterWish.ksrpwRenbenorBASAnalysis:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroDoNotShowValidation | TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorBASAnalysisExtendedView;
						}

					}
					break;
				// This case combines three flags: BAS analysis, the help button, and the
				// not-immediately marker.
				case TKnownShowResultParameterWish.ksrpwRenbenorBASAnalysisNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroDoNotShowValidation | TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorBASAnalysisExtendedViewNotImmediatelyAfterFileReading;
						}

					}
					break;
				// Book balancing uses the same defaults as the audit case; only the extended wish
				// it selects differs.
				case TKnownShowResultParameterWish.ksrpwRenbenorBookBalancing:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorBookBalancingExtendedView;
						}

					}
					break;
				case TKnownShowResultParameterWish.ksrpwRenbenorBookBalancingNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorBookBalancingExtendedViewNotImmediatelyAfterFileReading;
						}

					}
					break;
				// Tax uses the same defaults as audit; it differs only in its paired extended
				// wish.
				case TKnownShowResultParameterWish.ksrpwRenbenorTax:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorTaxExtendedView;
						}

					}
					break;
				case TKnownShowResultParameterWish.ksrpwRenbenorTaxNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorTaxExtendedViewNotImmediatelyAfterFileReading;
						}

					}
					break;
				// Transaction analysis also follows the audit defaults and pairs with its own
				// extended wish.
				case TKnownShowResultParameterWish.ksrpwRenbenorTransactionAnalysis:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorTransactionAnalysisExtendedView;
						}

					}
					break;
				case TKnownShowResultParameterWish.ksrpwRenbenorTransactionAnalysisNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowHelpButton;
						}

						if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
						}

						if (string.IsNullOrEmpty(vHelpTopicId))
						{
							vHelpTopicId = "SieReader_SieReaderResultForm";
						}

						if (vEnableExtendedView == TSpecialBoolean.sbValueNotGiven)
						{
							vEnableExtendedView = TSpecialBoolean.sbFalse;
						}

						if (AKnownExtendedParameterWish == TKnownShowResultExtendedParameterWish.ksrepwValueNotGiven)
						{
							vKnownExtendedParameterWish = TKnownShowResultExtendedParameterWish.ksrepwRenbenorTransactionAnalysisExtendedViewNotImmediatelyAfterFileReading;
						}

					}
					break;
			}

			// This switches on the resolved wish, so an explicit caller wish is honoured even if
			// it belongs to another scenario. For example, passing ksrpwRenbenorTax with
			// ksrepwRenbenorBASAnalysisExtendedView gives tax main-view defaults but BAS
			// extended-view defaults. Only ValueNotGiven settings are filled here.
			switch (vKnownExtendedParameterWish) 
			{
				// The extended-view defaults add srsroShowAllAvailableLineNumbers and leave out
				// the help button. ShowResult would strip the help button from the extended
				// options anyway.
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorAuditExtendedView:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				// This is the same as the audit extended view plus the not-immediately flag, so
				// both views share that flag.
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorAuditExtendedViewNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				// The BAS extended views keep srsroDoNotShowValidation, matching the BAS main
				// view, so validation stays hidden in both.
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorBASAnalysisExtendedView:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers | TSieReaderShowResultOptions.srsroDoNotShowValidation;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				// This case ORs three flags: not-immediately, all line numbers, and no validation.
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorBASAnalysisExtendedViewNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers | TSieReaderShowResultOptions.srsroDoNotShowValidation;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				// The book balancing extended views use the audit extended defaults.
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorBookBalancingExtendedView:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorBookBalancingExtendedViewNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				// The tax extended views use the audit extended defaults.
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorTaxExtendedView:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorTaxExtendedViewNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				// The transaction analysis extended views use the audit extended defaults; this
				// case needs the not-immediately variant below for the extra flag.
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorTransactionAnalysisExtendedView:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
				case TKnownShowResultExtendedParameterWish.ksrepwRenbenorTransactionAnalysisExtendedViewNotImmediatelyAfterFileReading:
					{
						if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
						{
							vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroNotImmediatelyAfterFileReading | TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
						}

						if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
						{
							vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
						}

					}
					break;
			}

			// Some values may still be ValueNotGiven here, for example after an unmatched wish.
			// ShowResult resolves them, and it treats sbValueNotGiven for the extended view as
			// enabled.
			Result = this.ShowResult(ASieModel, ASieReaderMessages, vSieReaderShowResultOptions, vMessageSelectionChoice, vHelpTopicId, vEnableExtendedView, vSieReaderShowResultOptionsExtendedView, vMessageSelectionChoiceExtendedView, AIcon);
			
			return Result;
		}

		/// <summary>
		/// ShowResult normalises each setting, decides whether a separate extended view is worth
		/// offering, and runs the form modally. Its declared defaults differ from the fallbacks
		/// used for ValueNotGiven only in form: both resolve to srsroNone, smscNormal, the standard
		/// help topic, an enabled extended view and all line numbers.
		/// </summary>
		public bool ShowResult(
			TSieModel ASieModel, 
			TSieReaderMessages ASieReaderMessages, 
			[In, DefaultParameterValue(TSieReaderShowResultOptions.srsroNone)] TSieReaderShowResultOptions ASieReaderShowResultOptions, 
			[In, DefaultParameterValue(TSieMessageSelectionChoice.smscNormal)] TSieMessageSelectionChoice AMessageSelectionChoice, 
			[In, DefaultParameterValue("SieReader_SieReaderResultForm")] string AHelpTopicId, 
			[In, DefaultParameterValue(TSpecialBoolean.sbTrue)] TSpecialBoolean AEnableExtendedView, 
			[In, DefaultParameterValue(TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers)] TSieReaderShowResultOptions ASieReaderShowResultOptionsExtendedView, 
			[In, DefaultParameterValue(TSieMessageSelectionChoice.smscNormal)] TSieMessageSelectionChoice AMessageSelectionChoiceExtendedView, 
			[DefaultParameterValue(null)] TIcon AIcon)
		{
			bool Result;
			int vModalResult;
			// This is the modal result treated as confirmation. Any other close result, including
			// cancel, makes the method return false.
			const int cModalResultOk = 1;
			TSieReaderShowResultOptions vSieReaderShowResultOptions;
			TSieReaderShowResultOptions vSieReaderShowResultOptionsExtendedView;
			// These flags are removed from the extended options and ignored when comparing the two
			// views. Their only difference would be in the window frame, not in the content shown.
			const TSieReaderShowResultOptions vOptionsNotToContain = TSieReaderShowResultOptions.srsroUse16ColorIcons | TSieReaderShowResultOptions.srsroShowHelpButton;
			TSieMessageSelectionChoice vMessageSelectionChoice;
			TSieMessageSelectionChoice vMessageSelectionChoiceExtendedView;
			string vHelpTopicId;
			bool vEnableExtendedView;
			vSieReaderShowResultOptions = ASieReaderShowResultOptions;
			// A ValueNotGiven marker must not reach the form, so it is mapped to srsroNone here.
			if (vSieReaderShowResultOptions == TSieReaderShowResultOptions.srsroValueNotGiven)
			{
				vSieReaderShowResultOptions = TSieReaderShowResultOptions.srsroNone;
			}

			vMessageSelectionChoice = AMessageSelectionChoice;
			if (vMessageSelectionChoice == TSieMessageSelectionChoice.smscValueNotGiven)
			{
				vMessageSelectionChoice = TSieMessageSelectionChoice.smscNormal;
			}

			vHelpTopicId = AHelpTopicId;
			// A null or empty topic id falls back to the standard result-form topic, the same
			// string the scenario method uses.
			if (string.IsNullOrEmpty(vHelpTopicId))
			{
				vHelpTopicId = "SieReader_SieReaderResultForm";
			}

			// Only an explicit sbFalse disables the extended view. Both sbTrue and any other
			// value, including sbValueNotGiven, enable it.
			switch (AEnableExtendedView) 
			{
				case TSpecialBoolean.sbFalse:
					vEnableExtendedView = false;
					break;
				case TSpecialBoolean.sbTrue:
					vEnableExtendedView = true;
					break;
				default:
					vEnableExtendedView = true;
					break;
			}

			vSieReaderShowResultOptionsExtendedView = ASieReaderShowResultOptionsExtendedView;
			// The extended options fall back to showing all available line numbers, the same as
			// the parameter's declared default.
			if (vSieReaderShowResultOptionsExtendedView == TSieReaderShowResultOptions.srsroValueNotGiven)
			{
				vSieReaderShowResultOptionsExtendedView = TSieReaderShowResultOptions.srsroShowAllAvailableLineNumbers;
			}

			vMessageSelectionChoiceExtendedView = AMessageSelectionChoiceExtendedView;
			if (vMessageSelectionChoiceExtendedView == TSieMessageSelectionChoice.smscValueNotGiven)
			{
				vMessageSelectionChoiceExtendedView = TSieMessageSelectionChoice.smscNormal;
			}

			// The two masked flags are cleared from the extended options before they reach the
			// form, so they never reach the extended view. The main view options keep them.
			vSieReaderShowResultOptionsExtendedView = (TSieReaderShowResultOptions)((int)vSieReaderShowResultOptionsExtendedView & ~((int)vOptionsNotToContain));
			// When the masked options and the message selection are the same in both views, a
			// second view would show nothing new, so it is turned off. For example, base
			// ShowHelpButton with extended ShowHelpButton both mask to the same value; with
			// smscNormal on both sides, the extended view is disabled. Audit defaults differ,
			// because all line numbers appears only in the extended options.
			if (vEnableExtendedView && ((int)vSieReaderShowResultOptionsExtendedView == ((int)vSieReaderShowResultOptions & ~((int)vOptionsNotToContain))) && vMessageSelectionChoiceExtendedView == vMessageSelectionChoice)
			{
				vEnableExtendedView = false;
			}

			// The variable starts as null so the finally block can tell whether construction
			// succeeded before it frees anything.
			TSieReaderResultForm SieReaderResultForm = null;
			// Result is set to false up front, so any modal result other than OK returns false. If
			// the constructor or ShowModal throws, the exception propagates instead.
			Result = false;
			try
			{
				// The form is created with a null owner, so no owner component frees it. The
				// explicit Free in the finally block is the only place it is released.
				SieReaderResultForm = new TSieReaderResultForm(null, ASieModel, ASieReaderMessages, vSieReaderShowResultOptions, vMessageSelectionChoice, vHelpTopicId, vEnableExtendedView, vSieReaderShowResultOptionsExtendedView, vMessageSelectionChoiceExtendedView, AIcon);

				// ShowModal blocks until the user closes the form, and returns the integer modal
				// result compared below.
				vModalResult = SieReaderResultForm.ShowModal();
				if (vModalResult == cModalResultOk)
				{
					Result = true;
				}

			}
			finally
			{
				// This check covers the case where the constructor threw, which leaves the
				// variable null.
				if (SieReaderResultForm != null)
				{
					SieReaderResultForm.Free();
				}

			}
			// The result is true only when the form was closed with the OK modal result.
			return Result;
		}
	}

}
