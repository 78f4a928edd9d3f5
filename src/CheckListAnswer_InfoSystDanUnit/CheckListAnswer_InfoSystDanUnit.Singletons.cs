// CheckListAnswer_InfoSystDanUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CheckListAnswer_InfoSystDanUnit { partial class TChLiAnswer_InfoSysDan { partial class iz { internal static iz bqb; } } }
