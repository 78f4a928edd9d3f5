/*
 * Meta-class for TAkRegSystemManager: its static constructor stores a new meta-class object in
 * fmAkRegSystemManager and then runs the manager's type constructor, and
 * __n44d8890f883820620ec58307 returns a new manager built with the parameterless constructor.
 */
using System;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace DorviLio
{
	#region Classes
	
	[Borland.Delphi.TUnitNameAttribute("DorviLio")]
	public partial class TAkRegSystemManager
	{
		[CLSCompliant(false)]
		[ComVisible(false)]
		public partial class MetaAkRegSystemManager : Borland.Delphi.__na21253d601aa31a4612b438b
		{
			public MetaAkRegSystemManager()
			{
				// Initialization code for class meta-class's constructor
				unchecked {
					// Only the instance type is set; unlike the VelvoZo meta-classes, no
					// FClassParent is assigned.
					FInstanceTypeHandle = typeof(TAkRegSystemManager).TypeHandle;
				}
			}
			
			static MetaAkRegSystemManager()
			{
				// Initialization code for class's meta-class
				unchecked {
					fmAkRegSystemManager = new TAkRegSystemManager.MetaAkRegSystemManager();
					RuntimeHelpers.RunClassConstructor(typeof(TAkRegSystemManager).TypeHandle);
				}
			}
			
			public virtual Object __n44d8890f883820620ec58307()
			{
				unchecked {
					return new TAkRegSystemManager();
				}
			}
		}
	}
	#endregion
}
