/*
 * Sets up the static state of the runtime, VCL and account-manager UI units on first access. It
 * also provides InitFrame, which docks a VCL frame inside a host control so that the frame fills
 * it.
 */
using System.Runtime.CompilerServices;
using Borland.Vcl;
using Borland.Delphi;

namespace AccountsManagerUIComponents
{
namespace Units
{
	public sealed class AccountsManagerUIComponents
	{
		static AccountsManagerUIComponents()
		{
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIComponents).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Classes).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Controls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ExtCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Messages).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsListFrameUnit.Units.AccountsListFrameUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIInterfaceUnit.Units.AccountsManagerUIInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Menus).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(DataProviderInterfaceUnit.Units.DataProviderInterfaceUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Forms).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.SysUtils).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(CYVEVIAMessagesUnit.Units.CYVEVIAMessagesUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AMConstantsUnit.Units.AMConstantsUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountAndBalanceFormUnit.Units.AccountAndBalanceFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(SelColsToShowFormUnit.Units.SelColsToShowFormUnit).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUIStrings.Units.AccountsManagerUIStrings).TypeHandle);
			RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerUITypes.Units.AccountsManagerUITypes).TypeHandle);
		}

		/// <summary>
		/// Gives Component the frame's designed rectangle before parenting, so the host adopts the
		/// frame's layout. alClient alignment then stretches the frame over the host's whole client
		/// area and follows later resizes. Aligning before copying the bounds would instead resize
		/// the frame to the host's old size. TabStop is cleared so the frame itself is not a Tab
		/// stop. Both arguments are dereferenced, so both must be non-null.
		/// </summary>
		internal static void InitFrame(TWinControl Component, TFrame Frame)
		{
			Component.BoundsRect = Frame.BoundsRect;
			Frame.Parent = Component;
			Frame.Align = TAlign.alClient;
			Frame.TabStop = false;
		}
	}
}
}
