// CheckListAnswer_InfoSystDanUnit (001): the unit class that the class constructors of its users run (Delphi unit initialisation order); the first commit does not hold it.
namespace CheckListAnswer_InfoSystDanUnit.Units { public static class CheckListAnswer_InfoSystDanUnit { } }
