/*
 * Forces the IAkRegservice and Delphi System class constructors to run, then calls Initialize,
 * which is empty.
 */
namespace webservices.Units
{
    using Borland.Delphi;
    
    public sealed class IAkRegservice
	{
		static IAkRegservice()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(IAkRegservice).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			Initialize();
		}
		
		public static void Initialize()
		{
		}
	}
}
