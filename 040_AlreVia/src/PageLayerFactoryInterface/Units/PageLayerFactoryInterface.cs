/*
 * Ensures that six units finish their static constructors in the listed order and then calls an
 * empty Initialize. FileArchiveInterface, from this same program, is one of the six. UnitTypes
 * only declares a private field of the page layer factory type.
 */
using Borland.Vcl;

using Borland.Vcl.Units;
using Vcl = Borland.Vcl.Units;

using Borland.Delphi.Units;
using Delphi = Borland.Delphi.Units;

namespace PageLayerFactoryInterface.Units
{
	#region Classes

	public sealed class PageLayerFactoryInterface
	{
		#region Entities

		private class UnitTypes 
		{

#region IPageLayerFactory

			private IPageLayerFactory IPageLayerFactory;

#endregion IPageLayerFactory

		}

		#endregion Entities

		#region Unit Initialization

		static PageLayerFactoryInterface()
		{
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.XmlIntf).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::PageLayerUnit.Units.PageLayerUnit).TypeHandle);
			// Running FileArchiveInterface's static constructor here also runs the nine units it
			// lists itself, so all of those are ready before the calls that follow.
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::FileArchiveInterface.Units.FileArchiveInterface).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::ReportTypesUnit.Units.ReportTypesUnit).TypeHandle);
			global::System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Vcl.Units.Classes).TypeHandle);
			Initialize();
		}

		public static void Initialize()
		{
		}

		#endregion Unit Initialization
	}

	#endregion Classes

}
