/*
 * Pairs a name with an owning component; the static constructor runs the CtlType unit's class
 * constructor before the struct is first used.
 */
using Borland.Delphi;
using Borland.Vcl;
using System.ComponentModel;
using System.Drawing.Design;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Windows.Forms.VisualStyles;
using System.Windows.Forms;


namespace CtlType
{
	[StructLayout(LayoutKind.Auto), TUnitNameAttribute("CtlType")]
	public struct TCtrlNameParam
	{
		public string Name;
		public Component Owner;
		static TCtrlNameParam()
		{
			RuntimeHelpers.RunClassConstructor(typeof(CtlType.Units.CtlType).TypeHandle);
		}
	}
}
