// 057: the typed form of TMEPStorageUnit.InsertModelManager that 027's PrivaRel.cs calls.
using Borland.Delphi;

namespace PelviZo
{
	public partial class TMEPStorageUnit
	{
		public T InsertModelManager<T>(TClass ModelManagerClass) => (T)InsertModelManager(ModelManagerClass);
	}
}
