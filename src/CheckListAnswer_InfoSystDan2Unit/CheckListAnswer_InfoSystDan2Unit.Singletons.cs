// CheckListAnswer_InfoSystDan2Unit (001): the shared instances that the class references' class constructors set and other units name.
namespace CheckListAnswer_InfoSystDan2Unit { partial class TChLiAnswer_InfoSysDan2 { partial class jb { internal static jb bqd; } } }
