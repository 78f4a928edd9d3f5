// CheckListAnswer_InfoSystNorUnit (001): the unit class whose class constructor the unit's classes run first (the unit has no initialisation of its own).
namespace CheckListAnswer_InfoSystNorUnit.Units { [Borland.Delphi.TUnitName("CheckListAnswer_InfoSystNorUnit")] public class CheckListAnswer_InfoSystNorUnit { } }
