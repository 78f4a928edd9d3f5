// CheckListAnswer_InfoSystSveUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CheckListAnswer_InfoSystSveUnit { partial class TChLiAnswer_InfoSysSve { partial class ix { internal static ix bpz; } } }
