// DelphiUnityUnit: the program's type registry on the Unity container (NuGet Unity 5.11.10). 073 registers the
// implementations at start (IReports, IImageBuilder, IOfficeExport, IFactoryPrintNode_Command); the units
// resolve them by their interface.
using System;
using Unity;

namespace DelphiUnityUnit
{
	public class TDelphiUnity
	{
		static TDelphiUnity FInstance;
		readonly IUnityContainer FContainer = new UnityContainer();

		public static TDelphiUnity GetInstance() => FInstance ?? (FInstance = new TDelphiUnity());

		/// <summary>Each Resolve of From makes a new To.</summary>
		public void RegisterType(Type From, Type To) => FContainer.RegisterType(From, To);

		/// <summary>Every Resolve of From gives Instance.</summary>
		public void RegisterTypeAsSingelton(Type From, object Instance) => FContainer.RegisterInstance(From, Instance);

		public object Resolve(Type T) => FContainer.Resolve(T);
	}
}

namespace DelphiUnityUnit.Units
{
	public sealed class DelphiUnityUnit { }
}
