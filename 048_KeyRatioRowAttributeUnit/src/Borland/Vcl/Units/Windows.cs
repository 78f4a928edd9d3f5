/*
 * Static constructor calls InitializeWindowsUnit, whose body is empty, so loading this class runs
 * no setup.
 */
namespace Borland.Vcl.Units
{
	using Borland.Delphi;
	using Borland.Vcl;
	internal sealed class Windows
	{
		static Windows()
		{
			InitializeWindowsUnit();
		}
		internal static void InitializeWindowsUnit(){} 
	}
}
