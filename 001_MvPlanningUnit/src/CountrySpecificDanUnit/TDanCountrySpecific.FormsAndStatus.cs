/*
 * Supplies the Danish-specific answers that the base country-specific class asks for. These cover
 * form help topics, the audit status buttons and their labels, report page-group membership, and
 * materiality and documentation defaults. It also covers audit report lookups and static helpers
 * that add analysis and graph items to the navigation tree. Most overrides are stand-alone
 * constants or lookups. GetNumberOfStatusButtons, GetStatusButtonProperties and GetStatusAsString
 * share the same TWhenStatus values. The static helpers build item models, tag each with its
 * documentation amounts through SetAmountOfDocumentation, and attach them under a parent item that
 * must already exist.
 */
using System;
using System.Runtime.InteropServices;
using Borland.Vcl;
using ReTypes;
using Borland.Vcl.Units;
using Borland.Delphi.Units;
using Borland.Delphi;
using System.Windows.Forms;
using Cyvevia;
using Borland.Delphi.System;

namespace CountrySpecificDanUnit {

	[Borland.Delphi.TUnitName("CountrySpecificDanUnit")]
	public partial class TDanCountrySpecific : CountrySpecificBaseUnit.TBaseCountrySpecific {
		
		
		/// <summary>
		/// Chooses a help topic by the runtime type of FormMd, tested in the order written.
		/// ExtraState is read as bit flags: bit value 2 picks between two topics for work-paper
		/// models, and bit value 1 enables the multi-user topic for assignment entries. Returns
		/// true when a topic is chosen here. Otherwise it hands the same arguments to the base
		/// class, so an empty choice always means delegation. Example: ExtraState = 3 on a work
		/// paper gives 3 &amp; 2 = 2, so the first topic is used.
		/// </summary>
		public override bool GetFormHelpId(MvModelUnit.TMd FormMd, string GuiClassName, int ExtraState,
		  out string NewValue) {
			// Starting empty matters: a null FormMd, an unmatched type or an unset flag all leave
			// NewValue empty, and that sends the call to the base class below.
			NewValue = "";
			if ((FormMd) != null) {
				if (FormMd is MvWorkPaperUnit.TMvWorkPaperModel) {
					// Work-paper models always get a topic, whatever the flags, so they never fall
					// through to the base class.
					if ((ExtraState & 2) != 0) {
						NewValue = "APTAUrvalAvTransaktionerFörGranskning";
					} else {
						NewValue = "ReviewAccounts_MONITOR";
					}
				} else if (FormMd is MvAssignmentEntryUnit.TMvAssignmentEntryModel) {
					// Without bit value 1 nothing is set, and the base class decides. For example,
					// ExtraState = 2 gives 2 & 1 = 0.
					if ((ExtraState & 1) != 0) {
						NewValue = "MultiUser_MISC";
					}
				} else if (FormMd is GenericCheckListDocumentUnit.TGenericCheckListModel) {
					// These nine check-list ids share one topic. The comparison is exact and
					// case-sensitive, so any other id, including a differently cased one, reaches
					// the general assessment topic in the final else.
					if ((FormMd.Id == "administration-check-list")
					   || (FormMd.Id == "money-laundering")
					   || (FormMd.Id == "evaluation-of-irregularity-and-errors")
					   || (FormMd.Id == "related-party")
					   || (FormMd.Id == "service-organization")
					   || (FormMd.Id == "using-other-experts-work")
					   || (FormMd.Id == "event-after-the-balance-sheet-date")
					   || (FormMd.Id == "going-on-concern")
					   || (FormMd.Id == "written-statement-from-the-board-of-directors")) {
						NewValue = "ClosingAuditHead_MONITOR";
					} else if (FormMd.Id == "reviewing-audit-summery")
					 {
						NewValue = "ErrorNotationSummary_MONITOR";
					} else {
						NewValue = "Assessment_MONITOR";
					}
				} else if (FormMd is MvRoutineDescriptionUnit.TMvRoutineDescriptionConsiderModel) {
					NewValue = "RoutineDescriptionHead_MONITOR";
				} else if (FormMd is MvRoutineDescriptionUnit.TMvRoutineDescription_Model) {
					NewValue = "RoutineDescriptionHead_MONITOR";
				}
			}
			// The base call overwrites NewValue through its out parameter, and its return value
			// becomes this method's return value.
			if (string.IsNullOrEmpty(NewValue)) {
				return base.GetFormHelpId(FormMd, GuiClassName, ExtraState, out NewValue);
			} else {
				return true;
			}
		}
		/// <summary>
		/// Always true in this country setup, whatever the post.
		/// </summary>
		public override bool UseEstimationInErrorOnPosts() {
			return true;
		}
		
		
		/// <summary>
		/// The count matches cases 0 to 6 in GetStatusButtonProperties. Raising it without adding a
		/// case there leaves the extra buttons with only their width set.
		/// </summary>
		public override int GetNumberOfStatusButtons() {
			return 7;
		}
		
		
		public override void GetStatusButtonProperties(int IndexOfButton, ref ReTypes.TWhenStatus WhenStatus,
		   ref string Hint, ref int Width) {
			Width = 43;
			switch (IndexOfButton) {
				case (0):
					WhenStatus = TWhenStatus.wsNoRemark;
					Hint = ("Sæt status " + '\u0022' + "Ingen bemærkning" + '\u0022' + " (OK)" + '\u0022');
					break;
				case (1):
					WhenStatus = TWhenStatus.wsNotApplicable;
					Hint = ("Sæt status " + '\u0022' + "Ikke aktuelt (N/A)" + '\u0022');
					break;
				case (2):
					WhenStatus = TWhenStatus.wsNoAuditAction;
					Hint = ("Sæt status " + '\u0022' + "Ikke udført (IU)" + '\u0022');
					break;
				case (3):
					WhenStatus = TWhenStatus.wsRemark;
					Hint = ("Sæt status " + '\u0022' + "Bemærkning (Bem)" + '\u0022');
					break;
				case (4):
					WhenStatus = TWhenStatus.wsToAuditMemo;
					// Indexes 4 and 5 use a different leading phrase from the status-setting
					// buttons above, matching statuses that move the item to a memo or letter.
					Hint = ("Overfør til " + '\u0022' + "Revisornotat (RN)" + '\u0022');
					break;
				case (5):
					WhenStatus = TWhenStatus.wsLetterToBoardOfDirectors;
					Hint = ("Overfør til " + '\u0022' + "Ledelsesbrev (BTL)" + '\u0022');
					break;
				case (6):
					WhenStatus = TWhenStatus.wsModification;
					// This hint is a plain literal with no quote characters, unlike the other six.
					Hint = "Modificering af revisors erklæring (ME)";
					break;
			}
		}
		
		/// <summary>
		/// Maps a status to its short label. An ampersand marks the accelerator key when the label
		/// is used as a caption. wsNotSet gives an empty string, and wsYes and wsNo have labels
		/// even though no button above produces them. Example: wsLetterToBoardOfDirectors gives
		/// "B&amp;TL" as a caption, or "BTL" when GetCaptionStr is false.
		/// </summary>
		public override string GetStatusAsString(TWhenStatus Status,
		   [DefaultParameterValue(false)]  bool GetCaptionStr) {
			string result;
			switch (Status) {
				case (TWhenStatus.wsNotSet):
					result = "";
					break;
				case (TWhenStatus.wsToAuditMemo):
					result = "&RN";
					break;
				case (TWhenStatus.wsNoRemark):
					result = "&OK";
					break;
				case (TWhenStatus.wsNotApplicable):
					result = "&N/A";
					break;
				case (TWhenStatus.wsNoAuditAction):
					result = "I&U";
					break;
				case (TWhenStatus.wsRemark):
					result = "&Bem";
					break;
				case (TWhenStatus.wsYes):
					result = "&Ja";
					break;
				case (TWhenStatus.wsNo):
					result = "&Nej";
					break;
				case (TWhenStatus.wsLetterToBoardOfDirectors):
					result = "B&TL";
					break;
				case (TWhenStatus.wsModification):
					result = "&ME";
					break;
				// Any TWhenStatus value without a case here raises an exception at runtime rather
				// than returning an empty label, so a new status needs a case added.
				default:
					throw new System.Exception(
					   "Status do not exist in TDanCountrySpecific.GetStatusAsString");
			}
			// The default is false, so callers that omit the argument get the label with the
			// ampersand removed, e.g. "I&U" becomes "IU".
			if (!GetCaptionStr) {
				result = StrUtils.ReplaceStr(result, "&", "");
			}
			return result;
		}
		
		/// <summary>
		/// Walks from TreeMd up through its owners and returns true as soon as that item, or any
		/// ancestor item, is the anchor item of a page group selected in ReportOptions.Pages. Each
		/// clause of the large condition is true when its group is not selected or the id differs.
		/// When every clause is true, no group matches at this level and the result is false.
		/// Groups 5 and 7 each accept two ids, and no group 8 is tested. Example: with pgPageGroup3
		/// selected and the group 3 id on the parent, the first pass gives false, the walk moves
		/// up, and the second pass gives true.
		/// </summary>
		public override bool IsFormInPageGroup(MvNavigationTreeUnit.TItemMd TreeMd,
		   ReTypes.TOwnReportOptions ReportOptions) {
			bool result = default(bool);
			// The do-while evaluates TreeMd.Id before any null check, so TreeMd must not be null
			// on entry.
			do {
				if ((((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup1)
				  == 0)
				  || (TreeMd.Id != "{1F8D4DB2-DFA4-46AD-8FBA-E9A1FE939496}"))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup2)
				  == 0)
				  || (TreeMd.Id != "{9CBDAC89-FCE4-4414-A80B-3D474355CBA6}"))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup3)
				  == 0)
				  || (TreeMd.Id != "{B76488B0-B456-4078-8C72-AB91D6C1C3D6}"))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup4)
				  == 0)
				  || (TreeMd.Id != "{D0773E93-70D1-4AC7-80DC-FE5DE03D49A9}"))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup5pre)
				  == 0)
				  || (TreeMd.Id != "{A26B0DE0-8A4C-4311-9C36-260A2276C2B1}"))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup5)
				  == 0)
				  || ((TreeMd.Id != "{B4224842-8B43-4D38-BEF1-70F556350083}")
				   && (TreeMd.Id != "{ABD6BF3C-418B-4213-84BB-05C48B28C8B9}")))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup6)
				  == 0)
				  || (TreeMd.Id != "{639D2AED-33CE-459A-B1EA-9BE5F6A95801}"))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup7)
				  == 0)
				  || ((TreeMd.Id != "{DFCC9AAE-049A-4BB1-B9CD-96B143FC77CB}")
				   && (TreeMd.Id != "{CE1689C6-E175-487F-B1F0-7A2B5F1C297D}")))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup9)
				  == 0)
				  || (TreeMd.Id != "{F470ED0C-8625-4BEA-9F87-8BCF4744B179}"))
				   && (((ReportOptions.Pages & ReTypes.TReportIncludePageSet.pgPageGroup10)
				  == 0)
				  || (TreeMd.Id != "{C98AC448-5B6B-4EB2-9E6B-EE80B175DB99}")))
				   result = false;
				else
					result = true;
				// Stops at the first match, so higher ancestors are never examined once a level
				// qualifies.
				if (result) {
					break;
				}
				// An owner that is null or is not an item model ends the walk, leaving the result
				// false.
				if (((TreeMd.Owner) != null) && (TreeMd.Owner is MvNavigationTreeUnit.TItemMd))
					TreeMd = ((MvNavigationTreeUnit.TItemMd)(TreeMd.Owner));
				else
					TreeMd = null;
			} while (!((TreeMd) == null));
			// Holds the value from the last level examined: true at the first match, otherwise
			// false after the top of the chain.
			return result;
		}
		
		/// <summary>
		/// Only mtMedium is excluded; every other materiality value, including any later addition,
		/// returns true.
		/// </summary>
		public override bool UseMateriality(MvAuditStepModelsUnit.TMateriality Materiality) {
			return !(Materiality == MvAuditStepModelsUnit.TMateriality.mtMedium);
		}
		
		/// <summary>
		/// Together with the method below, the only-risks-on-high-materiality setting defaults to
		/// on while being reported as not visible.
		/// </summary>
		public override bool SetOnlyRisksOnPostWithHighMaterialityDefaultValue() {
			return true;
		}
		
		public override bool SetOnlyRisksOnPostWithHighMaterialityIsVisible() {
			return false;
		}
		
		/// <summary>
		/// Delegates to the Danish audit report model, passing its class-reference singleton and
		/// the inherited FAppStorageUnit storage.
		/// </summary>
		public override string GetCurrentAuditReportGuid() {
			return AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetCurrentAuditReportGuid(AuditReportDanDocumentUnit.TMvAuditReportDanModel.ClassRef.Instance,
			  FAppStorageUnit);
		}
		
		public override string GetAuditReportSettingsItemMdGuid() {
			return "{ADC6B2C5-2E49-4834-A0AB-95D39DB235C3}";
		}
		
		/// <summary>
		/// Guid is not used for the lookup. The report model is fetched for the year string from
		/// MakeYearsStr(1) and the model's hard-coded form id, and its statement type is read
		/// through the frame class and turned into text. Guid is returned only when that text is
		/// empty. When no model is found, the result is an empty string rather than Guid.
		/// </summary>
		public override string GetAuditReportCationFromGuid(string Guid) {
			string result = "";
			AuditReportDanDocumentUnit.TMvAuditReportDanModel AuditReportMd = default(AuditReportDanDocumentUnit.TMvAuditReportDanModel);
			AuditReportDanDocumentUnit.TRbStatementType StatementType = default(AuditReportDanDocumentUnit.TRbStatementType);
			
			AuditReportMd = AuditReportDanDocumentUnit.TMvAuditReportDanModel.GetAuditReportModel(AuditReportDanDocumentUnit.TMvAuditReportDanModel.ClassRef.Instance,
			   FAppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), AuditReportDanDocumentUnit.TMvAuditReportDanModel.ClassRef.Instance.HardCodedFormId());
			if ((AuditReportMd) != null) {
				StatementType = AuditReportDanFrameUnit.TAuditReportDanFrame.GetStatementType(AuditReportDanFrameUnit.TAuditReportDanFrame.ClassRef.Instance,
				   AuditReportMd);
				result = AuditReportDanDocumentUnit.TMvAuditReportDanModel.StatementTypeToStr(AuditReportDanDocumentUnit.TMvAuditReportDanModel.ClassRef.Instance,
				   StatementType);
				// Falls back to the passed Guid so callers get a non-empty caption whenever a
				// model exists.
				if (string.IsNullOrEmpty(result)) {
					result = Guid;
				}
			}
			return result;
		}
		
		/// <summary>
		/// New documentation guides start with risks set on account claims.
		/// </summary>
		public override MvDocumentationGuideUnit.TDocumentationOptionSet DefaultDocumentationOption() {
			return MvDocumentationGuideUnit.TDocumentationOptionSet.doRisksAreSetOnAccountClaims;
		}
		
		/// <summary>
		/// Builds the analysis head as an optional tree branch, tagged for the minimal, limited and
		/// full documentation amounts. It inserts the head as the first child when Insert is true,
		/// otherwise appends it. The explicit cast of the returned model throws an
		/// InvalidCastException if the parent returns something that is not an item model.
		/// ParentItemMd must be non-null.
		/// </summary>
		public static MvNavigationTreeUnit.TItemMd AddAnalysisHeadItemMd(MvNavigationTreeUnit.TItemMd ParentItemMd,
		   [DefaultParameterValue(false)]  bool Insert) {
			MvNavigationTreeUnit.TItemMd result = SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance,
			   new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvAnalysisHeadUnit.TMvAnalysisHeadModel.ClassRef.Instance),
			   "Analysis-head", "Grundlæggende kontroller", 10746, "{4312D252-4D51-44F6-BCD7-4997B6986C88}",
			   true, false, MvNavigationTreeUnit.TItemType.itOptionalTreeBranch, true, MvNavigationTreeUnit.TVisible.tvNo), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull);
			// Index 0 places the head before any existing children, so the order of earlier
			// additions to the parent is kept after it.
			if (Insert) {
				return (MvNavigationTreeUnit.TItemMd)(ParentItemMd.InsertModel(0, result, true));
			} else {
				return (MvNavigationTreeUnit.TItemMd)(ParentItemMd.AddModel(result, true));
			}
		}
		
		/// <summary>
		/// Adds a command item for "ShowImportControlView" with the same caption as the analysis
		/// head, tagged for the minimal, limited and full amounts. Nothing is returned, so callers
		/// cannot reach the added item from here.
		/// </summary>
		public static void AddImportControlToItemMd(MvNavigationTreeUnit.TItemMd ParentItemMd) {
			ParentItemMd.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TCommandItemMd("ShowImportControlView", "Grundlæggende kontroller",
			  MvNavigationTreeUnit.TItemType.itChangeableItem, "{7F96102D-8FBB-473F-8370-63F629B93EC0}",
			  false, false, false), (MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull),
			   true);
		}
		
		/// <summary>
		/// Adds a multi-year chart head and four chart items below it, all built on the same
		/// diagram model type. The four items are told apart only by their ids "graph1" to
		/// "graph4", their numbers and their GUIDs. The head alone also passes through
		/// SetAptaDocumentationDependent, and every item here carries all eight documentation
		/// amount flags.
		/// </summary>
		public static void AddGraphsToItemMd(MvNavigationTreeUnit.TItemMd ParentItemMd) {
			// The "as" cast yields null if AddModel returns something that is not an item model.
			// In that case the first GraphsHead.AddModel call below throws a
			// NullReferenceException.
			MvNavigationTreeUnit.TItemMd GraphsHead = ParentItemMd.AddModel(
			   SetAptaDocumentationDependent(TDanCountrySpecific.ClassRef.Instance, SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance,
			   new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.ClassRef.Instance),
			   "graph-head", "Flerårsdiagram", 1499, "{470771ED-C640-4FB8-A3CE-0DEFDF94D026}", true, false,
			   MvNavigationTreeUnit.TItemType.itOptionalTreeBranch, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc))),
			   true) as MvNavigationTreeUnit.TItemMd;
			// The children are added in this order, graph1 through graph4, and none of them passes
			// through SetAptaDocumentationDependent.
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph1", "Resultaträkning rullande 12 månader", 1486, "{FF7E1F28-5AB3-44BB-A0E0-EACAD0E5FC0C}",
			  false, false, MvNavigationTreeUnit.TItemType.itChangeableItem, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph2", "Bruttovinst i procent rullande 12 månader", 1487, "{1C24E7D7-43D8-4634-9F1F-4B5F0E0F96AA}",
			  false, false, MvNavigationTreeUnit.TItemType.itChangeableItem, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph3", "Likviditet", 1488, "{7AFE6CCC-A1F2-42B8-AC1D-B4307DCBFB01}", false, false,
			  MvNavigationTreeUnit.TItemType.itChangeableItem, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph4", "Resultatuppföljning", 1489, "{F85D5605-2E95-47BF-82FE-ED53ACA6E600}", false,
			  false, MvNavigationTreeUnit.TItemType.itChangeableItem, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
		}
		
		/// <summary>
		/// Mirrors AddGraphsToItemMd for the conclusion part of the tree. It uses the same
		/// captions, numbers and amount flags but different ids with a "-conclusion" suffix and
		/// different GUIDs, so the two chart sets are told apart when both exist. The same null
		/// risk applies if AddModel returns a non-item model.
		/// </summary>
		public static void AddGraphsConclusionToItemMd(MvNavigationTreeUnit.TItemMd ParentItemMd) {
			MvNavigationTreeUnit.TItemMd GraphsHead = ParentItemMd.AddModel(
			   SetAptaDocumentationDependent(TDanCountrySpecific.ClassRef.Instance, SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance,
			   new MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_AnalysisHead_Model.ClassRef.Instance),
			   "graph-conclusion-head", "Flerårsdiagram", 1499, "{6115DF3C-361D-4757-8F3D-618AA9BA3209}",
			   true, false, MvNavigationTreeUnit.TItemType.itOptionalTreeBranch, true,
			   MvNavigationTreeUnit.TVisible.tvNo), (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc))), true) as MvNavigationTreeUnit.TItemMd;
			// The order here, graph1-conclusion through graph4-conclusion, matches the order of
			// the analysis charts above.
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph1-conclusion", "Resultaträkning rullande 12 månader", 1486, "{199A0586-C908-4856-957C-CABD65FBB25F}",
			  false, false, MvNavigationTreeUnit.TItemType.itChangeableItem, true,
			  MvNavigationTreeUnit.TVisible.tvNo), (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph2-conclusion", "Bruttovinst i procent rullande 12 månader", 1487, "{EA38B791-BDA0-466B-96BD-2107810E512E}",
			  false, false, MvNavigationTreeUnit.TItemType.itChangeableItem, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph3-conclusion", "Likviditet", 1488, "{1456CEB4-EA0F-4E5D-B630-083786CC7B14}", false,
			  false, MvNavigationTreeUnit.TItemType.itChangeableItem, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
			GraphsHead.AddModel(SetAmountOfDocumentation(TDanCountrySpecific.ClassRef.Instance, new
			  MvNavigationTreeUnit.TMvFormItemMd(MvModelUnit.TMd.ClassName(MvDiagram_AnalysisUnit.TMvDiagram_Analysis_Model.ClassRef.Instance),
			  "graph4-conclusion", "Resultatuppföljning", 1489, "{0580AE39-CAE4-43B6-95F3-1881D3869481}",
			  false, false, MvNavigationTreeUnit.TItemType.itChangeableItem, true, MvNavigationTreeUnit.TVisible.tvNo),
			   (((((((MvNavigationTreeUnit.TAmountOfDocumentationSet.amMinimal | MvNavigationTreeUnit.TAmountOfDocumentationSet.amLimited) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Min) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Lim) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Full) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Add) | MvNavigationTreeUnit.TAmountOfDocumentationSet.amFull_Acc)), true);
		}
	}
}
