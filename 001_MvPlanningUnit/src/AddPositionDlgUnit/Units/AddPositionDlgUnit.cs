/*
 * Makes the runtime run the static constructors of the listed library and application units, in
 * the listed order, the first time this class is used. It does nothing else, so their static state
 * is ready by the time this constructor returns. The empty method cox exists so other code can
 * trigger that initialization.
 */
namespace AddPositionDlgUnit.Units
{
	using System.Runtime.CompilerServices;
	using Borland.Delphi;
	using Borland.Vcl;
	using Borland.Delphi.Units;
	using Borland.Vcl.Units;
	
	public sealed partial class AddPositionDlgUnit
	{
		#region Initialization
		/// <summary>
		/// Runs at most once per application domain. The runtime starts it before the first access
		/// to a static member or the first instance of the class.
		/// </summary>
		static AddPositionDlgUnit()
		{
			// This class's own constructor is already running on this thread, so this call returns
			// at once instead of recursing.
			RuntimeHelpers.RunClassConstructor(typeof(AddPositionDlgUnit).TypeHandle);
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
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.StdCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AuditStorageUnit.Units.AuditStorageUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			// Reached only after every listed constructor has returned. If any of them throws,
			// this constructor stops, and later uses of the class fail with
			// TypeInitializationException.
			cox();
		}
		
		/// <summary>
		/// Empty. Because the class declares an explicit static constructor, a call from other code
		/// first makes the runtime finish that constructor.
		/// </summary>
		public static void cox()
		{
		}
		#endregion
	}
}
