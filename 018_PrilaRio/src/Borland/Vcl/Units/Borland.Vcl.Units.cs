/*
 * Forces the class constructors of this Windows unit class, the Delphi System unit and Types to
 * run, then calls Initialize, which does nothing.
 */
namespace Borland.Vcl.Units
{
	using Borland.Delphi;
	
	internal sealed class Windows
	{
		static Windows()
		{
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Windows).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Types).TypeHandle);
			Initialize();
        }
		
		internal static void Initialize()
		{
		}
	}
}
