using Borland.Vcl.Units;
using ContentManagerComponentUnit;
using ContentManagerViewComponentUnit;

namespace ContentManagerRegisterComponents.Units {

public sealed class ContentManagerRegisterComponents	// Class 
{

	public static void Register()
	{
		// Puts both components on the "CYVEVIA" palette page of the form designer.
		Classes.RegisterComponents("CYVEVIA", new object[] {
			TContentManagerViewComponent.@MetaTContentManagerViewComponent.@Instance,
			TContentManagerComponent.@MetaTContentManagerComponent.@Instance
		});
	}		

}} // namespace ContentManagerRegisterComponents.Units
