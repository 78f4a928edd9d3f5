/*
 * Declares a model type that adds nothing to its base model: the constructor passes the model
 * manager straight through, and the static constructor forces the unit's class constructor to run.
 */
namespace ImportControlModelUnit
{
	using Borland.Delphi;
	using System.Windows.Forms;
	using Borland.Vcl;
	
	
	[Borland.Delphi.TUnitNameAttribute("ImportControlModelUnit")]
	public class TImportControlModel : CYVEVIAModelUnit.TMEPModel
	{
		public TImportControlModel(DataModelTypes.IMEPModelManager ModelManager) : base(ModelManager)
		{
		}
		static TImportControlModel() => System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(ImportControlModelUnit.Units.ImportControlModelUnit).TypeHandle);
	}
}
