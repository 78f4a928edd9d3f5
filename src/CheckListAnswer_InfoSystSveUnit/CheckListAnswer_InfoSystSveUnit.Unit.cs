// CheckListAnswer_InfoSystSveUnit (001): the unit class whose class constructor the unit's classes run first (the unit has no initialisation of its own).
namespace CheckListAnswer_InfoSystSveUnit.Units { [Borland.Delphi.TUnitName("CheckListAnswer_InfoSystSveUnit")] public class CheckListAnswer_InfoSystSveUnit { } }
