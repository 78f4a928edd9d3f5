/*
 * Shows a modal module-information dialog for one document index, then frees the form.
 */
using Borland.Vcl;

namespace ModuleInfoUnit.Units {

public sealed class ModuleInfoUnit	// Class 
{

	public static void ShowModules(int DocIndexInAdbObj)
	{
		TModuleInformationForm ModuleInformationForm;
	
		ModuleInformationForm = new TModuleInformationForm(null);

		try{
			// Set before ShowModal so the dialog opens with this index.
			ModuleInformationForm.DocIndex = DocIndexInAdbObj;
			ModuleInformationForm.ShowModal();
		}
		finally{
			// In finally, so the form is freed even if ShowModal throws.
			ModuleInformationForm.Free();
		};

	}
	
}} // namespace ModuleInfoUnit.Units
