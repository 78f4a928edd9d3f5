/*
 * Implements the Swedish checklist helper, with the same decision tree as the Norwegian one but
 * with Swedish guidance texts. For a row index, it loads the current-year information-system
 * company description, walks the answers to statements 1 to 7 in the checklist grid's answer
 * column, and returns whether that row is disabled. Along the way it sets AnswerStr to HTML-tagged
 * guidance or a prompt to answer a statement, and sets UpdateIndex to the number of the branch
 * taken. An unanswered statement locks every later row until it is answered yes or no.
 */
namespace CheckListAnswer_InfoSystSveUnit
{
	using Borland.Delphi;
    using BaseAppStorageUnit;
    using MvCheckListUnit;
    using MvCompanyDescriptionUnit;
    using MvModelUnit;

    using CompDataUnit;
    using MvUtilsUnit;
    [TUnitNameAttribute("CheckListAnswer_InfoSystSveUnit")]public partial class TChLiAnswer_InfoSysSve : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase
	{
		/// <summary>
		/// Fixed code "sve" is what LocalLanguage reports for this helper.
		/// </summary>
		protected internal override string GetLocalLanguage()
		{
		    return "sve";
		}
        public override bool IsDisabledRow(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.Int32 ARow, ref string AnswerStr, ref System.Int32 UpdateIndex)
		{
            bool result;
            TMd Md;
            TGridMd GridMd;
            TColMd ColMd;
            TMd Result;
            result = false;
            UpdateIndex = -1;
            // These start values survive only when no model is found: UpdateIndex -1 and the
            // generic prompt text.
            AnswerStr = "Provide answer";
            // The lookup uses the MakeYearsStr(1) year key and this form's id, the same key the
            // Norwegian helper uses. It runs on every call rather than being cached.
            Md = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId());
            // A null model sends control to the else branch, which disables every row.
            if (Md  != null)
            {
                // The grid and column names "checklist" and "answer" have to match those added by
                // TInformationSystemCompanyDescriptionModel.PageFactory.
                GridMd = Md.GetModelWithAddress("checklist") as TGridMd;
                Result = GridMd.FindModel("answer", false);
                ColMd = Result as TColMd;
                // Cell n holds the answer to statement n+1. Only exact lowercase "yes" or "no"
                // counts as an answer; anything else, including an empty string, is treated as not
                // yet answered. A "no" on statement 1 disables every row above 1.
                if ((ColMd[0] as TStrMd).Value == "no")
                {
                    UpdateIndex = 1;
                    result = ARow > 1;
                    AnswerStr = "<b>Dokumentation:</b> Ingen\r\ndokumentation upprättas utöver en kort summering baserad på denna checklista.";
                }
                else if ((ColMd[0] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 2;
                    result = ARow > 1;
                    AnswerStr = "<i>Påstående</i> 1 skall besvaras före 2-7";
                }
                else if ((ColMd[1] as TStrMd).Value != "yes" && (ColMd[1] as TStrMd).Value != "no")
                {
                    UpdateIndex = 4;
                    result = ARow > 2;
                    AnswerStr = "<i>Påstående</i> 2 skall besvaras före  3-7";
                }
                else if ((ColMd[2] as TStrMd).Value == "no")
                {
                    UpdateIndex = 5;
                    result = ARow > 3;
                    AnswerStr = "<b>Dokumentation:</b> Det upprättas en lista över systemen som företaget använder. Ytterligare skapas en sammanfattning av denna checklista. Dokumentation och test av tillgångskontroller och drift görs vid behov.";
                }
                else if ((ColMd[2] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 6;
                    result = ARow > 3;
                    AnswerStr = "<i>Påstående</i> 3 skall besvaras före 4-7";
                }
                else if ((ColMd[3] as TStrMd).Value == "no")
                {
                    // Operator precedence groups this as (ARow >= 5 && ARow < 7) || ARow > 7. Rows
                    // 5, 6 and 8 onward are therefore disabled, and row 7 stays editable: ARow 6
                    // gives true, ARow 7 gives false.
                    result = ARow >= 5 && ARow < 7 || ARow > 7;
                    // Statement 7 (cell 6) only picks the message and UpdateIndex. The disabled
                    // range set above holds for all three cases.
                    if ((ColMd[6] as TStrMd).Value == "no")
                    {
                        UpdateIndex = 7;
                        AnswerStr = "<b>Dokumentation:</b> Full dokumentation görs av IT-systemen.";
                        AnswerStr = AnswerStr + "<br><b>Revisionsåtgärder:</b> IT-kontroller dokumenteras och testas fullt ut.";
                    }
                    else if ((ColMd[6] as TStrMd).Value != "yes")
                    {
                        UpdateIndex = 8;
                        AnswerStr = "<i>Påstående</i> 7 skall besvaras";
                    }
                    else
                    {
                        UpdateIndex = 9;
                        AnswerStr = "<b>Dokumentation:</b> Sammanfattning baserad på checklistan. Översikt över IT-systemen upprättas eller överförs från tidigare år om den redan existerar. Dokumentation om ändringshantering överförs från tidigare revision.";
                        AnswerStr = AnswerStr + "<br><b>Revisionsåtgärder:</b> Verifiering av att det inte skett förändringar av systemen genom benchmarking, versionskontroll eller liknande. Ändringshantering testas inte på nytt. Dokumentation och test av tillgångskontroller och drift görs vid behov.";
                    }
                }
                else if ((ColMd[3] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 10;
                    AnswerStr = "<i>Påstående</i> 4 skall besvaras";
                    result = ARow > 4;
                }
                else if ((ColMd[4] as TStrMd).Value == "no")
                {
                    // The empty string is always replaced by one of the three inner branches
                    // below.
                    AnswerStr = "";
                    if ((ColMd[5] as TStrMd).Value == "no")
                    {
                        UpdateIndex = 11;
                        result = ARow > 6;
                        AnswerStr = "<b>Dokumentation:</b> Full dokumentation görs av IT-systemen.";
                        AnswerStr = AnswerStr + "<br><b>Revisionsåtgärder:</b> IT-kontroller dokumenteras och testas fullt ut.";
                    }
                    else if ((ColMd[5] as TStrMd).Value != "yes")
                    {
                        UpdateIndex = 12;
                        result = ARow > 6;
                        AnswerStr = "<i>Påstående</i> 6 skall besvaras";
                    }
                    else
                    {
                        UpdateIndex = 13;
                        result = ARow > 6;
                        AnswerStr = "<b>Dokumentation:</b> Det upprättas en lista över systemen som företaget använder. Ytterligare skapas en sammanfattning av denna checklista.";
                        AnswerStr = AnswerStr + "<br><b>Revisionsåtgärder:</b> Ändringshantering testas inte. Dokumentation och test av tillgångskontroller och drift görs vid behov. Substanstest av programmerade kontroller görs vid behov i arbetspapper på relevanta ställen.";
                    }
                }
                else if ((ColMd[4] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 14;
                    result = ARow > 5;
                    AnswerStr = "<i>Påstående</i> 5 skall besvaras";
                }
                else
                {
                    // Reached when statements 1, 3, 4 and 5 are all "yes" and statement 2 is
                    // answered. Rows above 5 are disabled.
                    UpdateIndex = 15;
                    result = ARow > 5;
                    AnswerStr = "<b>Dokumentation:</b> Det upprättas en lista över systemen som företaget använder. Ytterligare skapas en sammanfattning av denna checklista.";
                    AnswerStr = AnswerStr + "<br><b>Revisionsåtgärder:</b> Ändringshantering testas inte. Dokumentation och test av tillgångskontroller och drift görs vid behov.";
                }
                // Any row above 0 with a true "menu" cell is disabled as well, whatever the
                // answers say. OR-ing keeps a row that the answers already disabled disabled.
                result = result ||
                    ARow > 0 && TMvUtil.GetGridCellBoolValue(GridMd, "menu", ARow);
            }
            else
                result = true;
            return result;
        }

		/// <summary>
		/// Runs this unit's class constructor before the type is used.
		/// </summary>
		static TChLiAnswer_InfoSysSve()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystSveUnit.Units.CheckListAnswer_InfoSystSveUnit).TypeHandle);
		}
		public TChLiAnswer_InfoSysSve()
		: base()
		{
		}
			/// <summary>
			/// The new LocalLanguage hides the inherited one but reads the same GetLocalLanguage
			/// override, so both return "sve".
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			new public string LocalLanguage {get{return GetLocalLanguage();}}
    }
}
