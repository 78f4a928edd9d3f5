/*
 * Initializes the text node, table node and style frame units through their class constructors;
 * Register then hands their three class entries to RegisterComponents in a single call.
 */
#pragma warning disable 1591

namespace DocumentGeneratorRegisterComponentsUI.Units
{
	using Borland.Delphi;
	using Borland.Vcl.Units;
	
	
	/// <summary>
	/// Registers the document generator's design-time components under the "CYVEVIA" palette page.
	/// </summary>
	public sealed class DocumentGeneratorRegisterComponentsUI
	{
		
		static DocumentGeneratorRegisterComponentsUI()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(DocumentGeneratorRegisterComponentsUI).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Classes).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DGDTextNodeUnit.Units.DGDTextNodeUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DGDTableNodeUnit.Units.DGDTableNodeUnit).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(global::DGDStyleFrameUnit.Units.DGDStyleFrameUnit).TypeHandle);
			DocumentGeneratorRegisterComponentsUI.Initialization();
		}
		
		/// <summary>
		/// Each read of a factory Instance field first runs that factory's static constructor,
		/// which assigns Instance, so each of the first two array entries is the instance built
		/// there; the third entry comes from TSelectDGDStyle's __ne8bbe8d4d6446632e866b2ac type.
		/// </summary>
		public static void Register()
		{
			global::Borland.Vcl.Units.Classes.RegisterComponents("CYVEVIA", new global::Borland.Delphi.__na21253d601aa31a4612b438b[] {global::DGDTextNodeUnit.TDGDTextNode.TDGDTextNodeFactory.Instance, global::DGDTableNodeUnit.TDGDTableNode.TDGDTableNodeFactory.Instance, global::DGDStyleFrameUnit.TSelectDGDStyle.__ne8bbe8d4d6446632e866b2ac.__nb235c1e93c71e7796b98d39c});
		}
		
		/// <summary>
		/// Empty; the class constructor still calls it last.
		/// </summary>
		public static void Initialization()
		{
		}
	}
}
