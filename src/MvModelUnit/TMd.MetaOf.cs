// MvModelUnit: the class reference of a model class as a TMd.MetaClass (the class' own when it declares one), for the
// class reference names the country navigation trees use.
namespace MvModelUnit { partial class TMd { public static MetaClass MetaOf(System.Type t) => Borland.Delphi.TObjectHelper.GetMeta(t) as MetaClass ?? new MetaClass(t); } }
