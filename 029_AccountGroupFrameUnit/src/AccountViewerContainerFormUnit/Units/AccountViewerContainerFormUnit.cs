/*
 * Owns a single shared reference to the account viewer container form. Its static constructor
 * first initializes the Windows, VCL form and dialog units, then the accounts manager, account
 * group frame and viewer container units, and then runs an empty initialization step.
 */
using System.Runtime.CompilerServices;
using Borland.Delphi;
using Borland.Delphi.Units;
using Borland.Vcl;
using Borland.Vcl.Units;

namespace AccountViewerContainerFormUnit.Units
{
	/// <remarks>
	///	Class originally defined in this file
	/// </remarks>
	public sealed class AccountViewerContainerFormUnit
	{
		/// <summary>
		/// The only ordering guarantee here is that every listed unit is initialized before
		/// Initialization runs.
		/// </summary>
		static AccountViewerContainerFormUnit()
		{
			// Dependencies
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Windows).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Graphics).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Dialogs).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountGroupFrameUnit.Units.AccountGroupFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountViewerContainerUnit.Units.AccountViewerContainerUnit).TypeHandle);
			Initialization();
		}
		
		public static void Initialization()
		{
			// Initialization
		}
		
		#region Variables
		/// <summary>
		/// Shared static form reference. Nothing here assigns it, so it stays null until other code
		/// stores a form instance in it.
		/// </summary>
		public static global::AccountViewerContainerFormUnit.TAccountViewerContainerForm AccountViewerContainerForm;
		#endregion
	}
}
