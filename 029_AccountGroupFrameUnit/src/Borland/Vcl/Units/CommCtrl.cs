/*
 * Forces the listed dependency types to run their static initializers, in the order shown, before
 * each class calls its own empty UnitInit. Two classes, CommCtrl and ActiveX, follow the same
 * pattern with different dependency lists.
 */
using Borland.Vcl;
using Borland.Vcl.Units;
using Borland.Vcl.Design;
using Borland.Delphi;
using Borland.Delphi.Units;
using System.Drawing.Imaging;
using System.Security;
using System.Runtime.CompilerServices;

namespace Borland.Vcl.Units
{
	internal sealed class CommCtrl
	{
		/// <summary>
		/// RuntimeHelpers.RunClassConstructor runs a type's static constructor at most once, so
		/// repeated requests from several classes cost nothing extra. Types, Windows and the other
		/// units are ready before UnitInit runs.
		/// </summary>
		static CommCtrl()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CommCtrl).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ActiveX).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.WinUtils).TypeHandle);
			UnitInit();
		}
		
		/// <summary>
		/// Empty hook called last by the static constructor, once dependencies are initialized.
		/// </summary>
		internal static void UnitInit()
		{
		}
	}
}

namespace Borland.Vcl.Units
{
	internal sealed class ActiveX
	{
		/// <summary>
		/// Same pattern as CommCtrl, with a shorter dependency list that includes Windows and
		/// Types.
		/// </summary>
		static ActiveX()
		{
			RuntimeHelpers.RunClassConstructor(typeof(ActiveX).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Types).TypeHandle);
			UnitInit();
		}
		
		internal static void UnitInit()
		{
		}
	}
}
