/*
 * Holds the names of the three extended balance fields and a static constructor that forces the
 * static constructors of the units this code depends on to run, in a fixed order. After that it
 * calls an empty Initialization hook.
 */
namespace AMUtilities_sveUnit.Units
{
    public sealed class AMUtilities_sveUnit
    {
        /// <summary>
        /// These values equal the literals used by the getters and setters in TAMUtilities_sve, so
        /// a rename has to change both places.
        /// </summary>
        public const string SruCode1FieldName = "SRUCode1";
        public const string SruCode2FieldName = "SRUCode2";
        public const string SruCode3FieldName = "SRUCode3";

        static AMUtilities_sveUnit()
        {
            // Each call forces the named type's static constructor to run, in the order listed,
            // before Initialization is reached.
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMUtilities_sveUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Delphi.Units.System).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsManagerInterfaceUnit.Units.AccountsManagerInterfaceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(Borland.Vcl.Units.Variants).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsDbUnit.Units.AccountsDbUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMTaDbQueryUnit.Units.AMTaDbQueryUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMBalanceUnit.Units.AMBalanceUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AccountsDBCacheUnit.Units.AccountsDBCacheUnit).TypeHandle);
            System.Runtime.CompilerServices.RuntimeHelpers.RunClassConstructor(typeof(AMBaseClassUnit.Units.AMBaseClassUnit).TypeHandle);
            // Runs only after all the listed units have been initialised; its body is empty.
            Initialization();
        }

        public static void Initialization()
        {
        }
    }
}
