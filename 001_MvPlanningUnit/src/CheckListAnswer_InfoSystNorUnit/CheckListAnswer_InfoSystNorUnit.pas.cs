/*
 * Implements the Norwegian checklist helper. For a given row index, it loads the current-year
 * information-system company description and reads the yes/no answers in the checklist grid's
 * answer column in a fixed order. From these it decides whether the row is disabled, sets
 * Norwegian guidance text marked up with HTML bold or italic tags, and sets an UpdateIndex branch
 * number. The first unanswered or decisive statement ends the evaluation, so later statements stay
 * locked until the earlier ones are answered yes or no.
 */
namespace CheckListAnswer_InfoSystNorUnit
{
	using Borland.Delphi;
    using BaseAppStorageUnit;
    using MvCheckListUnit;
    using MvCompanyDescriptionUnit;
    using MvModelUnit;

    using CompDataUnit;
    using MvUtilsUnit;
    [TUnitNameAttribute("CheckListAnswer_InfoSystNorUnit")]public partial class TChLiAnswer_InfoSysNor : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase
	{
		/// <summary>
		/// Fixed code "nor" is what LocalLanguage reports for this helper.
		/// </summary>
		protected internal override string GetLocalLanguage()
		{
		    return "nor";
		}
        public override bool IsDisabledRow(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, System.Int32 ARow, ref string AnswerStr, ref System.Int32 UpdateIndex)
		{
            bool result;
            TMd Md;
            TGridMd GridMd;
            TColMd ColMd;
            TMd Result;
            // These defaults remain when no model is found: UpdateIndex -1 and the generic English
            // prompt.
            result = false;
            UpdateIndex = -1;
            AnswerStr = "Provide answer";
            // The model is looked up by the year key from MakeYearsStr(1) and this form's id. The
            // lookup is repeated on every call and is not cached, so each row check reads the grid
            // anew.
            Md = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId());
            // Without a model, the else branch disables every row and leaves the default prompt
            // and UpdateIndex -1 in place.
            if (Md  != null)
            {
                // The address "checklist" and the column name "answer" must match the names
                // created in TInformationSystemCompanyDescriptionModel.PageFactory.
                GridMd = Md.GetModelWithAddress("checklist") as TGridMd;
                Result = GridMd.FindModel("answer", false);
                ColMd = Result as TColMd;
                // Cells 0 to 6 hold the answers to statements 1 to 7, as the statement numbers in
                // the messages show. Comparisons are exact and case-sensitive, so any value other
                // than lowercase "yes" or "no", including an empty string, counts as unanswered. A
                // "no" to statement 1 closes the checklist: every row above 1 is disabled.
                if ((ColMd[0] as TStrMd).Value == "no")
                {
                    UpdateIndex = 1;
                    result = ARow > 1;
                    AnswerStr = "<b>Dokumentasjon:</b> Ingen\r\nDokumentasjon utover en kort oppsummering basert på denne sjekklisten. Baserer seg på manuelle regnskapssystemer og tilhørende prosesser. Dette dokumenteres separat";
                }
                else if ((ColMd[0] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 2;
                    result = ARow > 1;
                    AnswerStr = "<i>Påstand</i> 1 skal besvares før 2-7";
                }
                else if ((ColMd[1] as TStrMd).Value != "yes" && (ColMd[1] as TStrMd).Value != "no")
                {
                    UpdateIndex = 4;
                    result = ARow > 2;
                    AnswerStr = "<i>Påstand</i> 2 skal besvares før 3-7";
                }
                else if ((ColMd[2] as TStrMd).Value == "no")
                {
                    UpdateIndex = 5;
                    result = ARow > 3;
                    AnswerStr = "<b>Dokumentasjon:</b> Det legges inn en liste over systemene som selskapet benytter. I tillegg genereres en oppsummering av denne sjekklisten. Dokumentasjon og testing av tilgangskontroller og drift etter behov.";
                }
                else if ((ColMd[2] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 6;
                    result = ARow > 3;
                    AnswerStr = "<i>Påstand</i> 3 skal besvares før 4-7";
                }
                else if ((ColMd[3] as TStrMd).Value == "no")
                {
                    // Because && binds tighter than ||, this disables rows 5 and 6 and every row
                    // above 7, while row 7 stays open for its answer. For example, ARow 4 gives
                    // false, 5 and 6 give true, 7 gives false and 8 gives true.
                    result = ARow >= 5 && ARow < 7 || ARow > 7;
                    // Statement 7 (cell 6) then picks only the message and the UpdateIndex value.
                    // The disabled range set above is the same in all three inner cases.
                    if ((ColMd[6] as TStrMd).Value == "no")
                    {
                        UpdateIndex = 7;
                        AnswerStr = "<b>Dokumentasjon:</b> Full dokumentasjon av IT-systemer.";
                        AnswerStr = AnswerStr + "<br><b>Revisjonshandlinger:</b> IT-kontroller dokumenteres og testes fullt ut.";
                    }
                    else if ((ColMd[6] as TStrMd).Value != "yes")
                    {
                        UpdateIndex = 8;
                        AnswerStr = "<i>Påstand</i> 7 må besvares";
                    }
                    else
                    {
                        UpdateIndex = 9;
                        AnswerStr = "<b>Dokumentasjon:</b> Oppsummering basert på sjekklisten. Skjema fo IT-systemer fylles ut ved første gangs bruk av systemet eller videreføres hvis det allerede ligger inne. Dokumentasjon på endringshåndtering videreføres fra den revisjon vi bygger på.";
                        AnswerStr = AnswerStr + "<br><b>Revisjonshandlinger:</b> Verifisering at det ikke har vært endringer i systemene gjennom benchmarking, versjonskontroll e.l. Endringshåndtering testes ikke på nytt. Dokumentasjon og testing av tilgangskontroller og drift etter behov.";
                    }
                }
                else if ((ColMd[3] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 10;
                    AnswerStr = "<i>Påstand</i> 4 må besvares";
                    result = ARow > 4;
                }
                else if ((ColMd[4] as TStrMd).Value == "no")
                {
                    AnswerStr = "";
                    if ((ColMd[5] as TStrMd).Value == "no")
                    {
                        UpdateIndex = 11;
                        result = ARow > 6;
                        AnswerStr = "<b>Dokumentasjon:</b> Full dokumentasjon av IT-systemer.";
                        AnswerStr = AnswerStr + "<br><b>Revisjonshandlinger:</b> IT-kontroller dokumenteres og testes fullt ut";
                    }
                    else if ((ColMd[5] as TStrMd).Value != "yes")
                    {
                        UpdateIndex = 12;
                        result = ARow > 6;
                        AnswerStr = "<i>Påstand</i> 6 må besvares";
                    }
                    else
                    {
                        UpdateIndex = 13;
                        result = ARow > 6;
                        AnswerStr = "<b>Dokumentasjon:</b> Det legges inn en liste over systemene som selskapet benytter. I tillegg genereres en oppsummering basert på denne sjekklisten";
                        AnswerStr = AnswerStr + "<br><b>Revisjonshandlinger:</b> Endringshåndtering testes ikke. Dokumentasjon og testing av tilgangskontroller og drift etter behov. Substanstesting av programmerte kontroller etter behov i arbeidspapirer på relevante steder.";
                    }
                }
                else if ((ColMd[4] as TStrMd).Value != "yes")
                {
                    UpdateIndex = 14;
                    result = ARow > 5;
                    AnswerStr = "<i>Påstand</i> 5 må besvares";
                }
                else
                {
                    // This is reached only when statements 1, 3, 4 and 5 are all "yes" and
                    // statement 2 is answered. Rows above 5 are disabled.
                    UpdateIndex = 15;
                    result = ARow > 5;
                    AnswerStr = "<b>Dokumentasjon:</b> Det legges inn en liste over systemene som selskapet benytter. I tillegg genereres en oppsummering basert på denne sjekklisten";
                    AnswerStr = AnswerStr + "<br><b>Revisjonshandlinger:</b> Endringshåndtering testes ikke. Dokumentasjon og testing av tilgangskontroller og drift etter behov.";
                }
                // Apart from the answers, any row after row 0 whose "menu" cell is true is also
                // disabled. Row 0 is never checked against that column, and a row already disabled
                // stays disabled.
                result = result ||
                    ARow > 0 && TMvUtil.GetGridCellBoolValue(GridMd, "menu", ARow);
            }
            else
                result = true;
            return result;
        }

		/// <summary>
		/// Runs this unit's class constructor first, in the same way the base class does for its
		/// own unit.
		/// </summary>
		static TChLiAnswer_InfoSysNor()
		{
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystNorUnit.Units.CheckListAnswer_InfoSystNorUnit).TypeHandle);
		}
		public TChLiAnswer_InfoSysNor()
		: base()
		{
		}
			/// <summary>
			/// Redeclares LocalLanguage with new. It still reads GetLocalLanguage, so it returns
			/// the same value as the inherited property.
			/// </summary>
			[System.ComponentModel.Browsable(false)]
			new public string LocalLanguage {get{return GetLocalLanguage();}}
    }
}
