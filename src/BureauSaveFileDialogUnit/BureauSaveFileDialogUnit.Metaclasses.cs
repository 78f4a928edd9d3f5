// BureauSaveFileDialogUnit: class references (metaclasses) of its classes under the names their callers use.
namespace BureauSaveFileDialogUnit { partial class TBureauSaveFileDialog { public new partial class ar : Borland.Vcl.TForm.__n5b1e0a34e8ae09a62a0eb5a3 { public ar() { FInstanceTypeHandle = typeof(TBureauSaveFileDialog).TypeHandle; } public static new readonly ar Instance = new ar(); } } }
