/*
 * Has no logic of its own: its static constructor initializes the VCL units and the storage,
 * model, view-control, navigation, style, app, logging, audit and multi-user units, in the listed
 * order, and then calls the empty init.
 */
#pragma warning disable 1591

namespace FormCheckListFrameUnit
{
	namespace Units
	{
		using System.Runtime.CompilerServices;
		using Borland.Delphi;
		using System.Windows.Forms;
		using Borland.Vcl.Units;
		using Borland.Vcl;
		
		public sealed class FormCheckListFrameUnit
		{
			
			#region FormCheckListFrameUnit static constructor
			
			/// <summary>
			/// Each RunClassConstructor call runs a type's static constructor only if it has not
			/// run yet, so listing a unit that another unit already initialized costs nothing; the
			/// order still matters for a unit reached here first.
			/// </summary>
			static FormCheckListFrameUnit()
			{
				// For this class itself the constructor is already in progress, so this call
				// returns without running it again.
				RuntimeHelpers.RunClassConstructor(typeof(FormCheckListFrameUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvModelViewControlsUnit.Units.MvModelViewControlsUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(MvNavigationTreeUnit.Units.MvNavigationTreeUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(ColorStyleUnit.Units.ColorStyleUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditAppUnit.Units.AuditAppUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(LogNetUnit.Units.LogNetUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(AuditBasicUnit.Units.AuditBasicUnit).TypeHandle);
				RuntimeHelpers.RunClassConstructor(typeof(ReMultiUser.Units.ReMultiUser).TypeHandle);
				// init comes after every dependency, so code placed in it can rely on all the
				// units above being initialized.
				init();
			}
			
			#endregion
			
			#region FormCheckListFrameUnit declarations
			
			#region FormCheckListFrameUnit init
			
			public static void init()
			{
				
			}
			#endregion
			#endregion
		}
	}
	#pragma warning restore 1591
}
#pragma warning restore 1591
