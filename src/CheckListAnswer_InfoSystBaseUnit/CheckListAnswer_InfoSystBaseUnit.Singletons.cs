// CheckListAnswer_InfoSystBaseUnit (001): the shared instances that the class references' class constructors set and other units name.
namespace CheckListAnswer_InfoSystBaseUnit { partial class TChLiAnswer_InfoSysBase { partial class iw { internal static iw bpy; } } }
