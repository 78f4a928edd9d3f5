/*
 * Static initialization for the row-to-address frame unit. On first touch, its constructor forces
 * type initializers in list order: the runtime System unit, the VCL units from Windows through
 * StdCtrls, and the address-frame interface and IxreVo units. ComCtrls follows, then the
 * visual-row, factory, row, account-address and NorteRen units. Finally it calls its own
 * initialization method, whose body is empty. The factory unit requests this unit in turn, so the
 * two form a cycle. The runtime breaks it by returning early from any initializer already running
 * on the same thread.
 */
namespace ARM_RowToAddressFrameUnit.Units
{
    using System.Drawing;
    using System.Runtime.CompilerServices;
    using System.Windows.Forms;
    using System.Drawing.Drawing2D;
    using Borland.Delphi;
    using Borland.Delphi.Units;
    using Borland.Vcl;
    using Borland.Vcl.Units;
    using AddressFrameInterfaceUnit.Units;
    using IxreVo.Units;
    using AccountVisualRows.Units;
    using CustomVisualRows.Units;
    using ARM_RowToAddressFactoryUnit.Units;
    using RowUnit.Units;
    using ARM_RowToAccountAddressUnit.Units;
    using NorteRen.Units;

    public sealed class ARM_RowToAddressFrameUnit
    {
        static ARM_RowToAddressFrameUnit()
        {
            // A request for this class's own initializer, which is already executing when this
            // line runs, so it returns without work.
            RuntimeHelpers.RunClassConstructor(typeof(ARM_RowToAddressFrameUnit).TypeHandle);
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
            RuntimeHelpers.RunClassConstructor(typeof(global::AddressFrameInterfaceUnit.Units.AddressFrameInterfaceUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::IxreVo.Units.IxreVo).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.ComCtrls).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::AccountVisualRows.Units.AccountVisualRows).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::CustomVisualRows.Units.CustomVisualRows).TypeHandle);
            // If this unit was touched first, the factory unit's initializer starts here, and its
            // request back for this unit returns immediately. The factory's own dependencies and
            // its finalization registration therefore complete before RowUnit and NorteRen are
            // reached below.
            RuntimeHelpers.RunClassConstructor(typeof(global::ARM_RowToAddressFactoryUnit.Units.ARM_RowToAddressFactoryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::RowUnit.Units.RowUnit).TypeHandle);
            // By this point the account-address unit has already been initialized or started
            // through the factory unit's initializer, since that initializer requests it before
            // this unit. This call therefore returns without work.
            RuntimeHelpers.RunClassConstructor(typeof(global::ARM_RowToAccountAddressUnit.Units.ARM_RowToAccountAddressUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(global::NorteRen.Units.NorteRen).TypeHandle);
            // Reached only after every request above has returned.
            RunRowToAddressFrameInitialization();
        }
        
        public static void RunRowToAddressFrameInitialization()
        {
        }
        
        private static class AccountIdAddressFrameReferences
        {
            private static TARM_RowToAccountIdAddressFrame TARM_RowToAccountIdAddressFrame;
        }
    }
}
