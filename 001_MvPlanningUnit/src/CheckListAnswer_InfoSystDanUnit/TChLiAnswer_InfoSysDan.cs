/*
 * Decides, for one row of a checklist grid on a company description model, whether that row is
 * locked and which guidance text and update index go with the current answers. IsDisabledRow looks
 * up the company description model for the year given by MakeYearsStr(1) and reads the grid's
 * answer column row by row. It walks a chain of tests in which the first row that is still open or
 * that decides the outcome sets how many later rows stay locked. A row's own menu flag can lock it
 * as well. GetLocalLanguage and the LocalLanguage property report this variant's language code.
 */
using System.ComponentModel;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl.Units;

namespace CheckListAnswer_InfoSystDanUnit
{
  [Borland.Delphi.TUnitNameAttribute("CheckListAnswer_InfoSystDanUnit")]
  public partial class TChLiAnswer_InfoSysDan : CheckListAnswer_InfoSystBaseUnit.TChLiAnswer_InfoSysBase
  {
    // -----------------------
    protected internal override string GetLocalLanguage() { return "dan"; }	//Land
    // -----------------------
    public override bool IsDisabledRow(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int ARow, ref string AnswerStr, ref int UpdateIndex) { bool resultValue;
      // Disable collects the lock that comes from the answer chain, and DisableRow holds the lock
      // from the menu column or from a missing model; the two are ORed at the end.
      bool Disable = false;
      MvModelUnit.TMd companyDescrModel;
      bool DisableRow;
      // These are the values returned when no company description model exists: index -1 and the
      // plain prompt text.
      UpdateIndex = -1;
      AnswerStr = "Provide answer";
      // A null result locks every row further down, so the cast chain below only runs when the
      // model exists.
      companyDescrModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), MvCompanyDescriptionUnit.TInformationSystemCompanyDescriptionModel.iv.bpx.HardCodedFormId()); //Must have this here for administration of checklist
      if (companyDescrModel != null)
      {
        // The model must hold a grid at address "checklist" with an "answer" column of string
        // cells, or these casts throw.
        MvModelUnit.TGridMd checklistModel = ((MvModelUnit.TGridMd)companyDescrModel.GetModelWithAddress("checklist"));
        MvModelUnit.TColMd answerModel = ((MvModelUnit.TColMd)checklistModel.FindModel("answer", false));
        // Rows are indexed from 0. Each test passes one answer cell and "yes" or "no" to the
        // helper, and a result of 0 counts as a match. The first branch that fires wins, so a row
        // is only examined once the earlier rows are past. Example: answer[0] gives 0 against
        // "no", so UpdateIndex is 1, and ARow 2 or higher is locked while rows 0 and 1 stay open.
        if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[0]).Value, "no") == 0)
        {
          UpdateIndex = 1;
          Disable = ARow > 1;
          AnswerStr = "<b>Dokumentation:</b> Ingen\r\nDokumentation udover en kort sammenfatning baseret på denne tjekliste. Baserer sig på manuelle regnskabssystemer og tilhørende prosesser. Dette dokumenteres separat";
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[0]).Value, "yes") != 0)
        {
          // Reached when row 0 matches neither "no" nor "yes". Rows after 1 stay locked and the
          // text asks for statement 1 first.
          UpdateIndex = 2;
          Disable = ARow > 1;
          AnswerStr = "<i>Påstand</i> 1 skal besvares før 2-7";
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[1]).Value, "yes") != 0 &&Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[1]).Value, "no") != 0)
        {
          // Row 1 only acts as a gate. A match on either "yes" or "no" moves the chain on to row
          // 2, and its value picks none of the later branches.
          UpdateIndex = 4;
          Disable = ARow > 2;
          AnswerStr = "<i>Påstand</i> 2 skal besvares før 3-7";
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[2]).Value, "no") == 0)
        {
          // When row 2 is "no", the chain ends here with a documentation text, and rows above 3
          // stay locked.
          UpdateIndex = 5;
          Disable = ARow > 3;
          AnswerStr = "<b>Dokumentation:</b> Liste over de systemer som anvendes. Sammenfatning baseret på denne tjekliste. Dokumentation og test generelle IT kontroller efter behov.";
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[2]).Value, "yes") != 0)
        {
          UpdateIndex = 6;
          Disable = ARow > 3;
          AnswerStr = "<i>Påstand</i> 3 skal besvares før 4-7";
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[3]).Value, "no") == 0)
        {
          // When row 3 is "no", rows 5 and 6 lock, and so does every row above 7, which leaves
          // rows 4 and 7 open. For example, ARow 4 gives false, ARow 6 gives true, ARow 7 gives
          // false and ARow 8 gives true. The text and index then depend on answer[6].
          Disable = (ARow >= 5 && ARow < 7) || (ARow > 7);
          if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[6]).Value, "no") == 0)
          {
            UpdateIndex = 7;
            AnswerStr = "<b>Dokumentation:</b> Fuld dokumentation af IT-systemer."+"<br><b>Revisionshandlinger:</b> IT-kontroller dokumenteres og testes fuldt ud.";
          }
          else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[6]).Value, "yes") != 0)
          {
            UpdateIndex = 8;
            AnswerStr = "<i>Påstand</i> 7 må besvares";
          }
          else
          {
            UpdateIndex = 9;
            AnswerStr = "<b>Dokumentation:</b> Sammenfatning baseret på denne tjekliste. Skema for IT-systemer udfyldes ved første gangs brug af systemet eller videreføres hvis det allerede "+
              "er beskrevet. Dokumentation på ændringer videreføres fra den revision vi basere udførelse på."+"<br><b>Revisionshandlinger:</b> Verificer at der ikke har været ændringer i systemerne "+
              "gennem benchmarking, versionskontrol e.l. Ændringshåndteringen testes ikke på ny. Dokumentation og test af generelle IT kontroller efter behov.";
          }
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[3]).Value, "yes") != 0)
        {
          // Row 3 matches neither value, so rows after 4 lock until it is answered.
          UpdateIndex = 10;
          AnswerStr = "<i>Påstand</i> 4 må besvares";
          Disable = ARow > 4;
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[4]).Value, "no") == 0)
        {
          // When row 4 is "no", the outcome is decided by row 5. All three outcomes lock rows
          // above 6.
          AnswerStr = "";
          if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[5]).Value, "no") == 0)
          {
            UpdateIndex = 11;
            Disable = ARow > 6;
            AnswerStr = "<b>Dokumentation:</b> Fuld dokumentation af IT-systemer."+"<br><b>Revisionshandlinger:</b> IT-kontroller dokumenteres og testes fuldt ud";
          }
          else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[5]).Value, "yes") != 0)
          {
            UpdateIndex = 12;
            Disable = ARow > 6;
            AnswerStr = "<i>Påstand</i> 6 må besvares";
          }
          else
          {
            UpdateIndex = 13;
            Disable = ARow > 6;
            AnswerStr = "<b>Dokumentation:</b> Liste over de systemer som anvendes. Sammenfatning baseret på denne tjekliste."+ "<br><b>Revisionshandlinger:</b> Dokumenter og test af generelle IT kontroller efter behov. " + "Substanstest af programmerede kontroller efter behov i arbejdspapirer på relevante steder.";
          }
        }
        else if (Borland.Delphi.Units.System.__n5c13c701d68c16d38d30a747(((MvModelUnit.TStrMd)answerModel[4]).Value, "yes") != 0)
        {
          // Row 4 matches neither value, so rows above 5 stay locked.
          UpdateIndex = 14;
          Disable = ARow > 5;
          AnswerStr = "<i>Påstand</i> 5 må besvares";
        }
        else
        {
          // Reached only when row 4 matched "yes". Rows above 5 stay locked.
          UpdateIndex = 15;
          Disable = ARow > 5;
          AnswerStr = "<b>Dokumentation:</b> Liste over de systemer som anvendes. Sammenfatning baseret på denne tjekliste."+"<br><b>Revisionshandlinger:</b> Dokumenter og test generelle IT kontroller efter behov.";
        }
        // Row 0 never takes the menu lock. For any later row, a true value in the "menu" bool
        // column locks the row whatever the answers are.
        DisableRow = ARow > 0 && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(checklistModel, "menu", ARow);
      }
      else
      {
        // With no company description model every row is locked, and the defaults set at the top
        // are returned.
        DisableRow = true;
      }
      Disable |= DisableRow;
      resultValue = Disable;
      return resultValue;
    }
    // -----------------------
    [Browsable(false)]
    public string LocalLanguage
    {
      // Forwards to the virtual GetLocalLanguage, so a subclass override changes this value too.
      // Browsable(false) keeps the property out of designer property lists.
      get { return GetLocalLanguage(); }
    }
  }
}
