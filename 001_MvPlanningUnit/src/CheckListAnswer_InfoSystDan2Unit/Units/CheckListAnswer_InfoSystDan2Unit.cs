/*
 * Decides whether a checklist grid row must be disabled. It reads the yes/no answers of a fixed
 * checklist and walks them in order until it finds the first unanswered question that gates later
 * rows. The walk fills three results together: the boolean return, UpdateIndex naming the row to
 * answer next, and AnswerStr, a prompt for that row (empty when no prompt is needed). Rows skipped
 * by earlier answers are collected as "#n#" markers and disabled along with every row past the
 * current gate. Rows flagged as menu rows in the grid are disabled regardless of answers.
 */
namespace CheckListAnswer_InfoSystDan2Unit.Units {
  using Borland.Delphi;

  [TUnitName("CheckListAnswer_InfoSystDan2Unit")]
  public class CheckListAnswer_InfoSystDan2Unit {
  }
}

namespace CheckListAnswer_InfoSystDan2Unit {
  using Borland.Delphi;
  using Borland.Delphi.Units;
  using Borland.Vcl.Units;
  using CheckListAnswer_InfoSystBaseUnit;
  using System.ComponentModel;
  using System.Runtime.CompilerServices;

  [TUnitName("CheckListAnswer_InfoSystDan2Unit")]
  public partial class TChLiAnswer_InfoSysDan2 : TChLiAnswer_InfoSysBase {
    protected internal override string GetLocalLanguage() => "dan";

    /// <summary>
    /// Returns true when ARow is disabled. Answer index i belongs to grid row i + 1. For example,
    /// an open answer at index 2 makes row 3 the pending row, so row 3 stays enabled while later
    /// rows are disabled.
    /// </summary>
    public override bool IsDisabledRow(BaseAppStorageUnit.TBaseAppStorageUnit AppStorageUnit, int ARow, ref string AnswerStr, ref int UpdateIndex) {
      bool anyNoAnswer = false;
      MvModelUnit.TColMd answerColumnModel;
      bool test = false;
      bool lastQ = false;
      MvModelUnit.TMd compModel;
      bool isMenuRow = true;
      MvModelUnit.TGridMd gridModel;
      string rowStr;
      int pendingRow = 0;
      bool firstAnswerYes = false;

      rowStr = "";
      // These defaults stand when no branch below overrides them. If the company model cannot be
      // loaded, isMenuRow keeps its initial true and every row is reported disabled.
      UpdateIndex = -1;
      AnswerStr = "Provide answer";

      compModel = MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.GetCompanyDescriptionModel(MvCompanyDescriptionUnit.TMvCompanyDescriptionModel.ie.bpj, AppStorageUnit, CompDataUnit.TCompData.MakeYearsStr(1), MvCompanyDescriptionUnit.TCustomerKnowledgeDescriptionModel.ja.bqc.HardCodedFormId());
      if (compModel != null) {
        gridModel = (MvModelUnit.TGridMd)compModel.GetModelWithAddress("checklist");
        answerColumnModel = (MvModelUnit.TColMd)gridModel.FindModel("answer", false);

        // These local helpers read the answer column by index. Any value other than "yes" or "no",
        // including an empty one, counts as open.
        string AnswerAt(int index) => (answerColumnModel[index] as MvModelUnit.TStrMd).Value;
        bool IsYes(int index) => AnswerAt(index) == "yes";
        bool IsNo(int index) => AnswerAt(index) == "no";
        bool IsOpen(int index) => !IsYes(index) && !IsNo(index);
        // A row is disabled when it is listed in rowStr as skipped or lies past lastRow. Example:
        // rowStr "#2#" with lastRow 3 disables row 2 and rows 4 upward, leaving rows 1 and 3
        // enabled.
        bool IsDisabledAbove(int lastRow) => System.Pos("#" + SysUtils.IntToStr(ARow) + "#", rowStr) > 0 || ARow > lastRow;

        // A "no" on the first question leaves rows 1 and 2 enabled and points UpdateIndex at row
        // 1. An open first answer enables only row 1 and points at row 2.
        if (IsNo(0)) {
          UpdateIndex = 1;
          test = ARow > 2;
          AnswerStr = "";
        }
        else if (!IsYes(0)) {
          UpdateIndex = 2;
          test = ARow > 1;
          AnswerStr = "<i>Påstand</i> 2 skal besvares ved nej i spørgsmål 1";
        }
        else {
          firstAnswerYes = true;
          // After a yes on the first question, row 2 is skipped. The answers at indexes 2 to 8
          // must then be given strictly in order, and the first open one becomes the pending row.
          rowStr = "#2#";

          if (IsOpen(2)) {
            UpdateIndex = 3;
            pendingRow = 3;
            AnswerStr = "<i>Påstand</i> 3 skal besvares før 4-9";
          }
          else if (IsOpen(3)) {
            UpdateIndex = 4;
            pendingRow = 4;
            AnswerStr = "<i>Påstand</i> 4 skal besvares før 5-9";
          }
          else if (IsOpen(4)) {
            UpdateIndex = 5;
            pendingRow = 5;
            AnswerStr = "<i>Påstand</i> 5 skal besvares før 6-9";
          }
          else if (IsOpen(5)) {
            UpdateIndex = 6;
            pendingRow = 6;
            AnswerStr = "<i>Påstand</i> 6 skal besvares før 7-9";
          }
          else if (IsOpen(6)) {
            UpdateIndex = 7;
            pendingRow = 7;
            AnswerStr = "<i>Påstand</i> 7 skal besvares før 8-9";
          }
          else if (IsOpen(7)) {
            UpdateIndex = 8;
            pendingRow = 8;
            AnswerStr = "<i>Påstand</i> 8 skal besvares før 9";
          }
          else if (IsOpen(8)) {
            UpdateIndex = 9;
            pendingRow = 9;
            AnswerStr = "<i>Påstand</i> 9 skal besvares før 10 eller 11";
          }
          else lastQ = true; // all answers are known
        }

        // Row 10 is skipped unless an answer at indexes 2 to 8 is "no". Example: seven "yes"
        // answers add "#10#", so row 10 stays disabled and row 11 becomes the gate.
        if (firstAnswerYes) {
          anyNoAnswer = IsNo(2) || IsNo(3) || IsNo(4) || IsNo(5) || IsNo(6) || IsNo(7) || IsNo(8);

          if (!anyNoAnswer)
            rowStr += "#10#";
        }

        // lastQ lets the walk move on only after indexes 2 to 8 are all answered. Each later block
        // resets lastQ and sets it again only when its own questions are answered, so the blocks
        // run as a chain and stop at the first gap.
        if (pendingRow > 0) {
          test = IsDisabledAbove(pendingRow);
        }
        else if (lastQ) {
          lastQ = false;
          if (anyNoAnswer && IsOpen(9)) {
            UpdateIndex = 10;
            test = IsDisabledAbove(10);
            AnswerStr = "<i>Påstand</i> 10 skal besvares, pga. et nej i de forrige, før 11";
          }
          else if (!anyNoAnswer && !IsOpen(9)) {
            UpdateIndex = 10;
            test = IsDisabledAbove(11);
            AnswerStr = "";
          }
          else if (IsOpen(10)) {
            UpdateIndex = 11;
            test = IsDisabledAbove(11);
            AnswerStr = "<i>Påstand</i> 11 skal besvares før 12";
          }
          else if (IsOpen(11)) {
            UpdateIndex = 12;
            test = IsDisabledAbove(12);
            AnswerStr = "<i>Påstand</i> 12 skal besvares før 13";
          }
          else lastQ = true; // all answers are known
        }

        // A yes at index 11 skips row 13, while a no requires row 13 to be answered before the
        // walk continues. The next block repeats this pattern for index 13 and row 15.
        if (lastQ) {
          if (IsYes(11))
            rowStr += "#13#";
          lastQ = false;
          if (IsNo(11) && IsOpen(12)) {
            UpdateIndex = 13;
            test = IsDisabledAbove(13);
            AnswerStr = "<i>Påstand</i> 13 skal besvares, hvis nej i spg. 12";
          }
          else if (IsYes(11) && !IsOpen(12)) {
            UpdateIndex = 13;
            test = IsDisabledAbove(13);
            AnswerStr = "";
          }
          else if (IsOpen(13)) {
            UpdateIndex = 14;
            test = IsDisabledAbove(14);
            AnswerStr = "<i>Påstand</i> 14 skal besvares før 15";
          }
          else lastQ = true; // all answers are known
        }

        if (lastQ) {
          if (IsYes(13))
            rowStr += "#15#";
          lastQ = false;
          if (IsNo(13) && IsOpen(14)) {
            UpdateIndex = 15;
            test = IsDisabledAbove(15);
            AnswerStr = "<i>Påstand</i> 15 skal besvares, hvis nej i spg. 14";
          }
          else if (IsYes(13) && !IsOpen(14)) {
            UpdateIndex = 15;
            test = IsDisabledAbove(15);
            AnswerStr = "";
          }
          else if (IsOpen(15)) {
            UpdateIndex = 16;
            test = IsDisabledAbove(16);
            AnswerStr = "<i>Påstand</i> 16 skal besvares før 17";
          }
          else lastQ = true; // all answers are known
        }

        // In the last block, a no at index 15 skips rows 17 and 18 and leads to row 19. A yes
        // requires rows 17 and 18 in turn.
        if (lastQ) {
          if (IsNo(15))
            rowStr += "#17##18#";
          if (IsYes(15) && IsOpen(16)) {
            UpdateIndex = 17;
            test = IsDisabledAbove(17);
            AnswerStr = "<i>Påstand</i> 17 skal besvares, hvis ja i spg. 16";
          }
          else if (IsYes(15) && IsOpen(17)) {
            UpdateIndex = 18;
            test = IsDisabledAbove(18);
            AnswerStr = "<i>Påstand</i> 18 skal besvares, hvis ja i spg. 16";
          }
          else if (IsYes(15) && !IsOpen(17)) {
            UpdateIndex = 18;
            test = IsDisabledAbove(18);
            AnswerStr = "";
          }
          else if (IsNo(15)) {
            if (IsOpen(18)) {
              UpdateIndex = 19;
              test = IsDisabledAbove(19);
              AnswerStr = "<i>Påstand</i> 19 skal besvares, hvis nej i spg. 16";
            }
            else {
              UpdateIndex = 19;
              test = IsDisabledAbove(19);
              AnswerStr = "";
            }
          }
        }

        // Row 0 is never treated as a menu row. For any other row, the grid's "menu" cell decides.
        isMenuRow = ARow > 0 && MvUtilsUnit.TMvUtil.GetGridCellBoolValue(gridModel, "menu", ARow);
      }

      test = test || isMenuRow;
      return test;
    }

    /// <summary>
    /// Hidden from designer property lists; it only exposes GetLocalLanguage.
    /// </summary>
    [Browsable(false)]
    public string LocalLanguage => this.GetLocalLanguage();

    /// <summary>
    /// Forces the unit class's static constructor to run before this type is first used.
    /// </summary>
    static TChLiAnswer_InfoSysDan2() => RuntimeHelpers.RunClassConstructor(typeof(CheckListAnswer_InfoSystDan2Unit.Units.CheckListAnswer_InfoSystDan2Unit).TypeHandle);
  }
}
