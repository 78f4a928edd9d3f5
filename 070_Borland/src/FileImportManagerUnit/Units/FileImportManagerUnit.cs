/*
 * Registers TFileImportManager with the VCL component palette under a fixed page name.
 */
namespace FileImportManagerUnit.Units
{
	#region Units

	public sealed class FileImportManagerUnit
	{
		#region Methods

		//#Name	:	FileImportManagerUnit.Register()
		public static void Register()
		{
			string page = "CYVEVIA";
			// RegisterComponents takes an array of classes, and here that array holds one class.
			Borland.Delphi.TClass[] componentClasses = new Borland.Delphi.TClass[1];
			componentClasses[0] = TFileImportManager.MetaTFileImportManager.Instance;
			Borland.Vcl.Units.Classes.RegisterComponents(page, componentClasses);
		}

		#endregion
	}

	#endregion
}
