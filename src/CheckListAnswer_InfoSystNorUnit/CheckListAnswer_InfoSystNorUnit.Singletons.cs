// CheckListAnswer_InfoSystNorUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CheckListAnswer_InfoSystNorUnit { partial class TChLiAnswer_InfoSysNor { partial class iy { internal static iy bqa; } } }
