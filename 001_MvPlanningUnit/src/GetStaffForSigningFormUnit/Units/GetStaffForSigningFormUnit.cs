/*
 * Makes a set of library and application units run their static initialization, in listed order,
 * before this unit's empty InitializeUnit hook. It has no constants or state. Unlike several
 * sibling units, none of the application units it lists request it back in the code shown here.
 */
namespace GetStaffForSigningFormUnit.Units
{
    using System.Runtime.CompilerServices;

    public sealed class GetStaffForSigningFormUnit
    {
        /// <summary>
        /// Runs once, on first access to InitializeUnit. An exception from any dependency surfaces
        /// as TypeInitializationException and leaves this type unusable.
        /// </summary>
        static GetStaffForSigningFormUnit()
        {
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
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.CheckLst).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(BaseAppStorageUnit.Units.BaseAppStorageUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Contnrs).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvModelUnit.Units.MvModelUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(MvUtilsUnit.Units.MvUtilsUnit).TypeHandle);
            // Each request returns at once if that unit is already initialized, so only the first
            // load follows this exact order.
            RuntimeHelpers.RunClassConstructor(typeof(MvAssignmentEntryUnit.Units.MvAssignmentEntryUnit).TypeHandle);
            RuntimeHelpers.RunClassConstructor(typeof(AuditStrings.Units.AuditStrings).TypeHandle);
            InitializeUnit();
        }

        /// <summary>
        /// An outside first call runs the static constructor, which calls this too, so code added
        /// here would run twice on that call.
        /// </summary>
        public static void InitializeUnit()
        {
        }
        
    }
}
