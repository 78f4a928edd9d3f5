// MvRoutineDescriptionUnit (001): the class references (metaclasses) that the conversion and class-registration units name and the
// first commit does not declare: the shared instances their class constructors assign, and Meta/MetaT* names for them.
namespace MvRoutineDescriptionUnit
{
  partial class TMvRoutineDescriptionConsiderModel { public partial class Meta : MvRoutineDescriptionUnit.TMvRoutineDescriptionModel.jf { public Meta() { FInstanceTypeHandle = typeof(TMvRoutineDescriptionConsiderModel).TypeHandle; } public override object __n44d8890f883820620ec58307(MvNavigationTreeUnit.TMvFormItemMd ItemMd) => new TMvRoutineDescriptionConsiderModel(ItemMd); public override object __n566f5a29dca06cb94da5635f(Borland.Vcl.IXMLNode ModelElement, string FileVersion, MvModelUnit.TMd.__n61fe8b8c67aa6043a72eb7fa Marker = 0) => new TMvRoutineDescriptionConsiderModel(ModelElement, FileVersion, Marker); public static readonly Meta Instance = new Meta(); } }
  partial class TMvRoutineDescriptionHeadModel { public static new class Meta { public static TMvRoutineDescriptionHeadModel.rk Instance => TMvRoutineDescriptionHeadModel.rk.byi; } partial class rk { public static rk byi; } }
  partial class TMvRoutineDescriptionModel { public static new class Meta { public static TMvRoutineDescriptionModel.jf Instance => TMvRoutineDescriptionModel.jf.bqh; } public static class TToCreate { public static jf bqh => jf.bqh; } partial class jf { public static jf bqh; } public static new class MetaTMvRoutineDescriptionModel { public static jf Instance => jf.bqh; } }
  partial class TMvRoutineDescription_Model { partial class je { public static je bqg; } }
}
