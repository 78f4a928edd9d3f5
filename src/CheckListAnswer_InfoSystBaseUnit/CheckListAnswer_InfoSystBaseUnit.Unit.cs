// CheckListAnswer_InfoSystBaseUnit (001): the unit class whose class constructor the unit's classes run first (the unit has no initialisation of its own).
namespace CheckListAnswer_InfoSystBaseUnit.Units { [Borland.Delphi.TUnitName("CheckListAnswer_InfoSystBaseUnit")] public class CheckListAnswer_InfoSystBaseUnit { } }
